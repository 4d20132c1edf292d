namespace Math.Shared.Interface
{
    /// <summary>
    /// 消息管理类
    /// </summary>
    public interface IMessagingManager
    {

        /// <summary>
        /// 消息的观察
        /// </summary>
        IMessageObserver MessageObserver { get; set; }

        /// <summary>
        /// 初始化
        /// </summary>
        void Init();

        /// <summary>
        /// 释放消息服务器
        /// </summary>
        void Release();

        /// <summary>
        /// 自动登录即时通讯系统
        /// </summary>
        void Login(IRequestCallback callback);

        /// <summary>
        /// 退出即时通讯系统
        /// </summary>

        void Logout();

        /// <summary>
        /// 设定推送通知
        /// </summary>
        /// <param name="enable"></param>
        void SetPushNotificationEnable(bool enable);

        /// <summary>
        /// 修改头像
        /// </summary>
        /// <param name="avatarPath"></param>
        /// <param name="callback"></param>
        void UpdateAvatar(string avatarPath, IRequestCallback callback);

        /// <summary>
        /// 修改名称
        /// </summary>
        /// <param name="name"></param>
        /// <param name="callback"></param>
        void UpdateUserName(string name, IRequestCallback callback);

        /// <summary>
        /// 退出应用程序
        /// </summary>
        void BackApplication();

        /// <summary>
        /// 请求通知权限
        /// </summary>
        void RequestEnableNotify();
    }
}
