/*
 * Observable message record read from and written to JSON. Each setter skips equal values, stores
 * the new one and raises PropertyChanged, so bound views refresh only on real changes. String
 * properties compare ordinally, so a change of case alone still notifies. SendTime holds the
 * server timestamp, and LocalTime derives a local DateTime from it on every read, which is why the
 * SendTime setter announces both names. IsRead is local state kept out of JSON.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using  Math.Shared.Service;

namespace Math.Shared.Model.DB
{
    public class ServerCommonMessage : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private int _id;
        public int Id
        {
            get { return _id; }
            set
            {
                if (_id == value)
                    return;

                _id = value;
                RaisePropertyChanged(nameof(Id));
            }
        }

        private string _title;
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Title
        {
            get { return _title; }
            set
            {
                if (string.Equals(_title, value, StringComparison.Ordinal))
                    return;

                _title = value;
                RaisePropertyChanged(nameof(Title));
            }
        }

        private string _content;

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Content
        {
            get { return _content; }
            set
            {
                if (string.Equals(_content, value, StringComparison.Ordinal))
                    return;

                _content = value;
                RaisePropertyChanged(nameof(Content));
            }
        }

        private ServerMessageType _type;
        /// <summary>
        /// This has no JsonProperty, so the JSON key "type" matches by name; by default Newtonsoft
        /// reads an enum from its number or name and writes it as its number.
        /// </summary>
        public ServerMessageType Type
        {
            get { return _type; }
            set
            {
                if (_type == value)
                    return;

                _type = value;
                RaisePropertyChanged(nameof(Type));
            }
        }

        private string _fromUser;
        [JsonProperty(PropertyName = "from_user", NullValueHandling = NullValueHandling.Ignore)]
        public string FromUser
        {
            get { return _fromUser; }
            set
            {
                if (string.Equals(_fromUser, value, StringComparison.Ordinal))
                    return;

                _fromUser = value;
                RaisePropertyChanged(nameof(FromUser));
            }
        }

        private string _toUser;
        [JsonProperty(PropertyName = "to_user", NullValueHandling = NullValueHandling.Ignore)]
        public string ToUser
        {
            get { return _toUser; }
            set
            {
                if (string.Equals(_toUser, value, StringComparison.Ordinal))
                    return;

                _toUser = value;
                RaisePropertyChanged(nameof(ToUser));
            }
        }

        private long _sendTime; // Server time
        [JsonProperty(PropertyName = "send_time")]
        public long SendTime
        {
            get { return _sendTime; }
            set
            {
                if (_sendTime == value)
                    return;

                _sendTime = value;
                // LocalTime has no backing field, so it never notifies on its own; raising it here
                // keeps a binding on LocalTime current when SendTime changes.
                RaisePropertyChanged(nameof(LocalTime));
                RaisePropertyChanged(nameof(SendTime));
            }
        }

        private bool _isRead;
        [JsonIgnore]
        public bool IsRead
        {
            get { return _isRead; }
            set
            {
                if (_isRead == value)
                    return;

                _isRead = value;
                RaisePropertyChanged(nameof(IsRead));
            }
        }

        /// <summary>
        /// This is get-only and not marked JsonIgnore, so Newtonsoft writes it when serializing and
        /// skips it when reading.
        /// </summary>
        public DateTime LocalTime
        {
            get { return SendTime.ServerTimeToLocal(); }
        }

        private object _attachData;
        public object AttachData
        {
            get { return _attachData; }
            set
            {
                // object.Equals falls back to reference equality unless the stored type overrides
                // Equals, so assigning a new instance with the same content still notifies.
                if (Equals(_attachData, value))
                    return;

                _attachData = value;
                RaisePropertyChanged(nameof(AttachData));
            }
        }

        /// <summary>
        /// Raises the event synchronously on the calling thread; names passed here must match
        /// property names for bindings to react.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
