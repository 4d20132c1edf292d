using System;
using System.Collections.Generic;

namespace Math.Shared.Model
{
    /// <summary>
    /// 消息定义
    /// </summary>
    public class Message : MessageAttach
    {
        /// <summary>
        /// 消息的客户端唯一标识，不能为空，且应不重复
        /// </summary>
        public string Uuid { get; set; }

        /// <summary>
        /// 消息所属的会话ID, 不能为空
        /// </summary>
        public string SessionId { get; set; }

        /// <summary>
        /// 消息类型
        /// </summary>
        public MessageType MsgType { get; set; }

        /// <summary>
        /// 消息所附属的推送相关配置
        /// </summary>
        public IDictionary<string, string> RemoteExtention { get; set; }

        /// <summary>
        /// A separate attachment. The message's own Type, Msg, Title and other attachment fields
        /// come from the base class.
        /// </summary>
        public MessageAttach SystemAttach { get; set; }
    }

    /// <summary>
    /// Base of Message, so every message carries these fields directly.
    /// </summary>
    public class MessageAttach
    {
        /// <summary>
        /// 消息类型。
        /// </summary>
        public ImMessageType Type { get; set; }

        /// <summary>
        /// 消息子类型，只有系统通知才有
        /// </summary>
        public ImMessageSubType SubType { get; set; }

        /// <summary>
        /// 消息数据部分。
        /// </summary>
        public string Data { get; set; }

        /// <summary>
        /// 消息文本
        /// </summary>
        public string Msg { get; set; }

        /// <summary>
        /// 消息标题
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// 消息创建的时间！在时钟正常的情况下应该是越来越大的
        /// </summary>
        public long Time { get; set; }
    }
}
