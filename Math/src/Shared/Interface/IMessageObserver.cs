using Math.Shared.Model;

namespace Math.Shared.Interface
{
    /// <summary>
    /// 消息观察者接口,可以观察接收到的消息
    /// </summary>
    public interface IMessageObserver
    {

        /// <summary>
        /// 接收到的消息类型
        /// </summary>
        MessageType MessageType { get; set; }

        /// <summary>
        /// 服务器收到消息
        /// </summary>
        /// <param name="message"></param>
        void OnMessageReceived(Message message);

        /// <summary>
        /// 接收到系统通知消息
        /// </summary>
        /// <param name="attach"></param>
        void OnSysNotificationReceived(MessageAttach attach);
    }

}
