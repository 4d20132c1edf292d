namespace Math.Shared
{
    /// <summary>
    /// The codes resemble HTTP statuses but do not follow them. ErrorVersion is 201 and Offline is
    /// negative, so checking "code == Success" is the only reliable test for success.
    /// </summary>
    public enum RequestResultCode
    {
        /// <summary>
        /// 请求成功返回数据
        /// </summary>
        Success = 200,
    
        /// <summary>
        /// 账户被停用
        /// </summary>
        AccountStop = 301,
    
        /// <summary>
        /// 用户名或密码不正确
        /// </summary>
        Unauthorized = 401,
    
        /// <summary>
        /// 手机号未注册
        /// </summary>
        NotFound = 404,
    
        /// <summary>
        /// 应用版本不正确
        /// </summary>
        ErrorVersion = 201,
    
        /// <summary>
        /// 参数错误
        /// </summary>
        ErrorParam = 414,
    
        /// <summary>
        /// 服务器端的数据库不可访问
        /// </summary>
        ErrorServer = 500,
    
        /// <summary>
        /// 云信IM访问不正常
        /// </summary>
        ErrorIm = 503,
    
        /// <summary>
        /// 请求需要确认
        /// </summary>
        NeeConfirm = 801,
        /// <summary>
        /// 登录状态异常
        /// </summary>
        ErrorLoginState = -100,
        /// <summary>
        /// 离线
        /// </summary>
        Offline = -200
    }
}
