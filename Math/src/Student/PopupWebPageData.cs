namespace Math.Student
{
    /// <summary>
    /// 阅读网页内容的数据
    /// </summary>
    public struct PopupWebPageData
    {
        /// <summary>
        /// Agreement together with AskForAgree makes closing ask for confirmation before the popup
        /// is dismissed.
        /// </summary>
        public PopupWebPageType Type { set; get; }

        /// <summary>
        /// 是否用需要同意
        /// </summary>
        public bool AskForAgree { set; get; }

        /// <summary>
        /// 显示的URL地址
        /// </summary>
        public string[] Urls { set; get; }

        /// <summary>
        /// 最后的结果
        /// </summary>
        public bool Result { set; get; }

        /// <summary>
        /// Result always starts false; only the agree command sets it to true before the data is
        /// handed back.
        /// </summary>
        public PopupWebPageData(PopupWebPageType type, bool askForAgree, string[] urls)
        {
            Type = type;
            AskForAgree = askForAgree;
            Urls = urls;
            Result = false;
        }
    }

    public enum PopupWebPageType
    {
        /// <summary>
        /// 使用协议
        /// </summary>
        Agreement,
        /// <summary>
        /// 普通网页
        /// </summary>
        NormalWeb,
    }
}
