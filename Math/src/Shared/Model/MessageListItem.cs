/*
 * Represents one conversation row in the user's locally stored message list. sqlite-net maps it to
 * a table keyed by SessionId, and DbHelper reads rows back by ToUserId and AppType. Every setter
 * writes only when the value differs and then raises PropertyChanged, so bound views update in
 * place. DisplayTime is not stored: it is derived from FromTime, and FromTime's setter announces
 * it as changed too. A new item starts as unread, with an empty avatar, sender name and outline.
 */
using Math.Shared.Interface;
using Math.Shared.Model;
using Math.Shared.Service;
using Newtonsoft.Json;
using SQLite;
using System;
using System.ComponentModel;
using System.Linq;

namespace Math.Shared.Model
{
    /// <summary>
    /// 每个用户本地存储的消息列表
    /// </summary>
    public class MessageListItem : INotifyPropertyChanged
    {
        private string _sessionId;
        private SessionType _messageType;
        private long _fromTime;
        private string _toUserId;
        private bool _isTop;
        private string _attachData;
        private int _appType;
        private bool _isUnread = true;
        private string _avatar = string.Empty;
        private string _fromName = string.Empty;
        private string _outline = string.Empty;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// 会话ID，如果本用户是会话的Receiver，则是SenderId，如果本用户是会话发言人，那么就是ReceiverId，如果会话是群组则是GroupId
        /// </summary>
        [PrimaryKey]
        public string SessionId
        {
            get { return _sessionId; }
            set
            {
                // Ordinal comparison, so ids that differ only in letter case count as a change.
                if (string.Equals(_sessionId, value, StringComparison.Ordinal)) return;
                _sessionId = value;
                OnPropertyChanged(nameof(SessionId));
            }
        }

        /// <summary>
        /// Last item has been unread from this user?
        /// </summary>
        public bool IsUnread
        {
            get { return _isUnread; }
            set
            {
                if (_isUnread == value) return;
                _isUnread = value;
                OnPropertyChanged(nameof(IsUnread));
            }
        }

        /// <summary>
        /// Avatar
        /// </summary>
        public string Avatar
        {
            get { return _avatar; }
            set
            {
                if (string.Equals(_avatar, value, StringComparison.Ordinal)) return;
                _avatar = value;
                OnPropertyChanged(nameof(Avatar));
            }
        }

        /// <summary>
        /// 对方名字
        /// </summary>
        public string FromName
        {
            get { return _fromName; }
            set
            {
                if (string.Equals(_fromName, value, StringComparison.Ordinal)) return;
                _fromName = value;
                OnPropertyChanged(nameof(FromName));
            }
        }

        /// <summary>
        /// 会话类型
        /// </summary>
        public SessionType MessageType
        {
            get { return _messageType; }
            set
            {
                if (_messageType == value) return;
                _messageType = value;
                OnPropertyChanged(nameof(MessageType));
            }
        }

        /// <summary>
        /// 消息时间
        /// </summary>
        public long FromTime
        {
            get { return _fromTime; }
            set
            {
                if (_fromTime == value) return;
                _fromTime = value;
                // DisplayTime has no setter, so this is the only notice bound views get that the
                // shown time changed.
                OnPropertyChanged(nameof(DisplayTime));
                OnPropertyChanged(nameof(FromTime));
            }
        }

        /// <summary>
        /// 概要
        /// </summary>
        public string Outline
        {
            get { return _outline; }
            set
            {
                if (string.Equals(_outline, value, StringComparison.Ordinal)) return;
                _outline = value;
                OnPropertyChanged(nameof(Outline));
            }
        }

        /// <summary>
        /// Together with AppType, this selects the rows that DbHelper.GetUserMessageList returns
        /// for a user.
        /// </summary>
        public string ToUserId
        {
            get { return _toUserId; }
            set
            {
                if (string.Equals(_toUserId, value, StringComparison.Ordinal)) return;
                _toUserId = value;
                OnPropertyChanged(nameof(ToUserId));
            }
        }

        public bool IsTop
        {
            get { return _isTop; }
            set
            {
                if (_isTop == value) return;
                _isTop = value;
                OnPropertyChanged(nameof(IsTop));
            }
        }

        /// <summary>
        /// Ignore keeps this computed text out of the table.
        /// </summary>
        [IgnoreAttribute]
        public string DisplayTime
        {
            get
            {
                // Integer division by 1000 drops the last three digits before ServerTimeToLocal
                // converts the value, so 1700000000123 becomes 1700000000.
                var time = (FromTime / 1000).ServerTimeToLocal();
                var now = DateTime.Now;
                // Comparisons use dates only, against DateTime.Now read once per call; a time from
                // today shows the clock time, such as "14:05".
                if (time.Date == now.Date)
                    return time.ToString("HH:mm");
                // Any time on the day before today shows "昨天"; a time on a later date shows as a
                // date.
                if (time.Date == now.Date.AddDays(-1))
                    return "昨天";
                // Older dates in the current year use MM月dd日; dates in a different year add the
                // yyyy年 prefix.
                if (now.Year != time.Year)
                    return time.ToString("yyyy年MM月dd日");
                else
                    return time.ToString("MM月dd日");
            }
        }

        public string AttachData
        {
            get { return _attachData; }
            set
            {
                if (string.Equals(_attachData, value, StringComparison.Ordinal)) return;
                _attachData = value;
                OnPropertyChanged(nameof(AttachData));
            }
        }

        public int AppType
        {
            get { return _appType; }
            set
            {
                if (_appType == value) return;
                _appType = value;
                OnPropertyChanged(nameof(AppType));
            }
        }

        protected void OnPropertyChanged(string propertyName)
        {
            // The null-conditional invoke means changes made before any handler subscribes raise
            // nothing.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
