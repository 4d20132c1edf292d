namespace Math.Shared.Model.DB
{
    /// <summary>
    /// The numbering starts at 1, so a default of 0 is not a defined type.
    /// </summary>
    public enum ServerMessageType
    {
        /// <summary>
        /// 系统通知
        /// </summary>
        System = 1,
        /// <summary>
        /// 用户自定义
        /// </summary>
        User = 2
    }
}
