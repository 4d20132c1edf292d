using System;

namespace Math.Shared.Interface
{
    /// <summary>
    /// 文本可编辑的内容
    /// </summary>
    interface ITextEditable
    {
        /// <summary>
        /// 添加文本
        /// </summary>
        /// <param name="text"></param>
        void AddText(string text);

        /// <summary>
        /// 清除内容
        /// </summary>
        void Clear();

        /// <summary>
        /// 移除文本
        /// </summary>
        void RemoveEnd();
    }
}
