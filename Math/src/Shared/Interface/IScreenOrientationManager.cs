namespace Math.Shared.Interface
{
    /// <summary>
    /// 应用的方向管理器
    /// </summary>
    public interface IScreenOrientationManager
    {
        /// <summary>
        /// 是否锁定屏幕的方向
        /// </summary>
        bool LockScreenOrientation { get; set; }

        /// <summary>
        /// 强制横屏模式
        /// </summary>
        void ForceLandscape();

        /// <summary>
        /// 强制竖屏模式
        /// </summary>
        void ForcePortrait();

        /// <summary>
        /// 强制设定为前一个屏幕方向
        /// </summary>
        void ForcePreScreenOrientation();

        /// <summary>
        /// 强制为未知方向
        /// </summary>
        void ForceUnknownOrientation();

        /// <summary>
        /// 强制指定屏幕方向
        /// </summary>
        /// <param name="ori"></param>
        void ForceOrientation(object ori);
    }
}
