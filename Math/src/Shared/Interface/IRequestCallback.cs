namespace Math.Shared.Interface
{
    /// <summary>
    /// 请求结果回调
    /// </summary>
    public interface IRequestCallback
    {
        /// <summary>
        /// 成功的响应
        /// </summary>
        /// <param name="obj"></param>
        void OnSuccess(object obj);

        /// <summary>
        /// 失败
        /// </summary>
        /// <param name="code"></param>
        void OnFailed(int code);

        /// <summary>
        /// 连接异常
        /// </summary>
        /// <param name="ex"></param>
        void OnException(string ex);
    }
}
