/*
 * Subtypes start at 101, and ClassAdminResult jumps to 108, skipping 107, so later members run 109
 * to 112.
 */
namespace Math.Shared.Model
{
    /// <summary>
    /// 消息的类型
    /// </summary>
    public enum ImMessageSubType
    {
        Homework = 101,
        HintStudent,
        AccountStop,
        AccountActive,
        StudentReport,
        ClassAdmin,
        ClassAdminResult = 108,
        PurchaseResult,
        CommonMessage,
        ClassUpgrade,

        ClassStudentUpdate
    }
}
