using Math.Shared.Model;

namespace Math.Shared.Interface
{
    /// <summary>
    /// 支付管理类
    /// </summary>
    public interface IZhiFuManager
    {

        /// <summary>
        /// 支付
        /// </summary>
        /// <param name="data"></param>
        /// <param name="platform"></param>
        /// <param name="callback"></param>
        void OnPay(string data, ZhiFuPlatform platform, IZhifuCallback callback);
    }
}
