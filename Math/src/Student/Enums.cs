using System;

namespace Math.Student
{
    public enum KeyboardButtonContent
    {
        Text,
        Image,
        Content
    }

    public enum MessageButton
    {
        /// <summary>
        /// ok按钮
        /// </summary>
        Ok,
        /// <summary>
        /// 确定和取消
        /// </summary>
        YesNo
    }

    /// <summary>
    /// 显示的消息类型
    /// </summary>
    public enum MessageContentType
    {
        /// <summary>
        /// 一般消息
        /// </summary>
        NormalText,
        /// <summary>
        /// 提交记录
        /// </summary>
        SubmitAnswer,
        /// <summary>
        /// 做作业
        /// </summary>
        DoHomeworkOrViewAnswer,

        /// <summary>
        /// 学生申请从班级退出
        /// </summary>
        AskForLogoff
    }

    /// <summary>
    /// The values are negative, which keeps them apart from zero and the positive numbers.
    /// </summary>
    enum PadType
    {
        Numbers = -1,
        Chinese = -2,
        Graphics = -3,
        English = -4
    }
}
