namespace Math.Shared.Model
{
    /// <summary>
    /// 支付的平台
    /// </summary>
    public enum ZhiFuPlatform
    {
        /// <summary>
        /// None is 0, so a platform that was never set reads as None.
        /// </summary>
        None,
        /// <summary>
        /// 支付宝
        /// </summary>
        Alipay,
        /// <summary>
        /// 微信
        /// </summary>
        WechatPay,
        /// <summary>
        /// IOs内购
        /// </summary>
        iOSIap
    }
}
