namespace Math.Shared.Model
{
    public enum SessionType
    {
        /// <summary>
        /// P2P is 0 and Team is 1. The notification kinds are numbered from 10001.
        /// </summary>
        P2P,
        Team,
    
        /// <summary>
        /// 系统通知
        /// </summary>
        SystemNotify = 10001,
    
        /// <summary>
        /// 申请管理员
        /// </summary>
        RequestAdmin = 10002
    }
}
