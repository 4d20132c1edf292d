namespace Math.Shared.Model
{
    public enum MessageType
    {
        /// <summary>
        /// Each value is stated explicitly. There are gaps after 7 and after 10, and All (101) sits
        /// above Custom.
        /// </summary>
        Unknown = -1,
        Text = 0,
        Image = 1,

        /// <summary>
        /// 音频消息
        /// </summary>
        Audio = 2,
        Video = 3,

        /// <summary>
        /// 定位
        /// </summary>
        Location = 4,

        /// <summary>
        /// 系统通知
        /// </summary>
        Notification = 5,

        /// <summary>
        /// 文件类型
        /// </summary>
        File = 6,
        AvChat = 7,
        Tip = 10,

        /// <summary>
        /// 系统服务
        /// </summary>
        System = 99,

        /// <summary>
        /// 自定义类型
        /// </summary>
        Custom = 100,

        /// <summary>
        /// 所有消息
        /// </summary>
        All = 101
    }
}
