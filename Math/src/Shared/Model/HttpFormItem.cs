/*
 * Describes one field of a multipart form: either a text Key/Value pair, or a file when
 * FileContent holds data.
 */
using System;
using System.IO;

namespace Math.Shared.Model
{
    public class HttpFormItem
    {
        /// <summary>
        /// 字段名称，必须有
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        /// 字段值，必须有
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// 判断此条记录是否是文件而不是普通文本字段
        /// </summary>
        public bool IsFile
        {
            get
            {
                // Null or zero-length content means a text field. Content without a non-blank
                // FileName throws here, so reading IsFile also validates the item.
                if (FileContent == null || FileContent.Length == 0)
                    return false;
                if (FileContent != null && FileContent.Length > 0 && string.IsNullOrWhiteSpace(FileName))
                    throw new Exception("上传文件时 FileName 属性值不能为空");
                return true;
            }
        }

        /// <summary>
        /// 如果是文件，则此字段不能为空
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// 如果是文件，则此字段不能为空
        /// </summary>
        public Stream FileContent { get; set; }
    }
}
