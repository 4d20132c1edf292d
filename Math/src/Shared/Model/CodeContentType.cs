using System;

namespace Math.Shared.Model
{
    /// <summary>
    /// 显示的二维码内容类型
    /// </summary>
    public enum CodeContentType
    {
        /// <summary>
        /// Video is 1, Image 2, then PPT 3 and PDF 4. None is 0.
        /// </summary>
        Video = 1, //我的视频
        None = 0,
        Image = 2,
        PPT,
        PDF
    }
}
