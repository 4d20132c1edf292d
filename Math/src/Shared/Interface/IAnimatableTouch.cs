using System;
using Xamarin.Forms;

namespace Math.Shared.Interface
{
    /// <summary>
    /// For controls that scale while touched and restore their size when the touch ends or is
    /// cancelled.
    /// </summary>
    public interface IAnimatableTouch
    {
        /// <summary>
        /// 获取或设定伸缩效果的比例
        /// </summary>
        double ScaleFactor { get; set; }

        /// <summary>
        /// 开始点击事件
        /// </summary>
        void TouchesBegan();

        /// <summary>
        /// 点击结束事件
        /// </summary>
        /// <param name="sender"></param>
        void TouchesEnded(Element sender);

        /// <summary>
        /// 点击取消
        /// </summary>
        void TouchesCancelled();
    }
}
