/*
 * Handles server-side system notifications. Account stop, account activation and class upgrade all
 * refresh the login info, and common messages are passed on through the global data's notify
 * event. Ordinary messages are ignored, and MessageType is left at All.
 */
using System;
using Math.Shared;
using Math.Shared.Interface;
using Math.Shared.Model;

namespace Math.Student
{
    public class ServerMessageObserver : IMessageObserver
    {
        public MessageType MessageType { get; set; } = MessageType.All;

        public void OnMessageReceived(Message message)
        {
        }

        public void OnSysNotificationReceived(MessageAttach attach)
        {
            // Notifications of any other type are dropped before their subtype is looked at.
            if (attach.Type != ImMessageType.Server) return;

            switch (attach.SubType)
            {
                // These three subtypes fall through to the same login refresh.
                case ImMessageSubType.AccountStop:
                case ImMessageSubType.AccountActive:
                case ImMessageSubType.ClassUpgrade:
                    LoginInfo.Update();
                    break;
                // Any subtype not listed here falls out of the switch and does nothing.
                case ImMessageSubType.CommonMessage:
                    GlobalData.Current.RaiseNotifyMessageComming(attach);
                    break;
            }
        }
    }
}
