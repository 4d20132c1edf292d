namespace Math.Shared.Model
{
    /// <summary>
    /// 扫码的操作类型
    /// </summary>
    public enum CodeOperationType
    {
        /// <summary>
        /// 无操作
        /// </summary>
        None,
        /// <summary>
        /// 桌面登录
        /// </summary>
        DesktopLogin = 10,
        /// <summary>
        /// 老师扫学生作业题目，查看答案 带答案
        /// </summary>
        TeacherViewAnswer = 20,
        /// <summary>
        /// 老师扫学生题目列表 带答案
        /// </summary>
        TeacherViewListAnswer = 21,
        /// <summary>
        /// 学生添加课堂作业 无答案
        /// </summary>
        StudentDoHomework = 30,
        /// <summary>
        /// 学生添加课堂作业 带答案
        /// </summary>
        StudentDoHomeworkWithAnswer = 31,
        /// <summary>
        /// 学生扫老师微信名片 带答案
        /// </summary>
        StudentOneTitleWithAnswer = 40,
        /// <summary>
        /// 学生扫老师微信 无答案
        /// </summary>
        StudentOneTitle,
        /// <summary>
        /// 学生扫礼品
        /// </summary>
        StudentGift = 50,

        /// <summary>
        /// 每日一练
        /// </summary>
        StudentDailyExercise = 60,

        /// <summary>
        /// Video is 11, which falls between DesktopLogin (10) and the teacher codes (20).
        /// StudentOneTitle follows StudentOneTitleWithAnswer and so is 41. Parsed numbers must
        /// match these values exactly.
        /// </summary>
        Video = 11
    }
}
