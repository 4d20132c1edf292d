/*
 * Receives a payment result string together with the platform it came from.
 */
using Math.Shared.Model;

namespace Math.Shared.Interface
{
    /// <summary>
    /// 支付的结果
    /// </summary>
    public interface IZhifuCallback
    {

        void OnResult(string result, ZhiFuPlatform platform);
    }
}
