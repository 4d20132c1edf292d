using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Math.Shared;
using Math.Shared.Model;
using Newtonsoft.Json;
using Xamarin.Forms;

namespace Math.Student
{
    /// <summary>
    /// What the signed-in student's screens share: name, head image, points, the picture address
    /// of answers and the list of system notices (kept in DbHelper's MessageListItem table).
    /// </summary>
    public class GlobalData : INotifyPropertyChanged
    {
        /// <summary>
        /// Bound with x:Static, so it exists before any page and is only replaced by Init, before
        /// the home screen is built.
        /// </summary>
        public static GlobalData Current { get; private set; } = new GlobalData();

        public event PropertyChangedEventHandler PropertyChanged;

        private string _currentHeadImage;
        public string CurrentHeadImage
        {
            get => _currentHeadImage;
            set { _currentHeadImage = value; OnPropertyChanged(); }
        }

        private string _currentUserName;
        public string CurrentUserName
        {
            get => _currentUserName;
            set { _currentUserName = value; OnPropertyChanged(); }
        }

        private int _newMessageCount;
        public int NewMessageCount
        {
            get => _newMessageCount;
            set { _newMessageCount = value; OnPropertyChanged(); }
        }

        public int Points { get; set; }

        /// <summary>
        /// Picture answers are file names (Tag) appended to this address.
        /// </summary>
        public string AnswerImageUrl { get; set; }

        public ObservableCollection<MessageListItem> MessageList { get; } = new ObservableCollection<MessageListItem>();

        private static int AppType => (int)LoginInfo.RoleType;

        /// <summary>
        /// A fresh instance for the user who just signed in.
        /// </summary>
        public static void Init()
        {
            Current = new GlobalData();
        }

        public static async void UpdatePoints()
        {
            var result = await RestService.SendRequest(new Dictionary<string, string> { { "ope", "0" } }, "student", "info");
            if (result.Code == RequestResultCode.Success)
                Current.Points = JsonConvert.DeserializeObject<StudentInfo>(result.Data.ToString()).Points;
        }

        public static void UpdateAnswerImageUrl()
        {
            Current.AnswerImageUrl = CommonConstant.URL_SERVER_DOMAIN + "images/";
        }

        /// <summary>
        /// The signed-in user's notices, newest first.
        /// </summary>
        public async void LoadMessageData()
        {
            var items = await DbHelper.DB.GetUserMessageList(MathApp.LoginInfo.Id, AppType);
            MessageList.Clear();
            foreach (var item in items.OrderByDescending(x => x.FromTime))
                MessageList.Add(item);
            UpdateCount();
        }

        /// <summary>
        /// A server notice from IM (any thread): put it at the top of the list as unread.
        /// </summary>
        public void RaiseNotifyMessageComming(MessageAttach attach)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                var sessionId = string.IsNullOrEmpty(attach.Data) ? attach.Time.ToString() : attach.Data;
                var item = Find(sessionId);
                if (item != null)
                    MessageList.Remove(item);
                else
                    item = new MessageListItem { SessionId = sessionId, MessageType = SessionType.SystemNotify, ToUserId = MathApp.LoginInfo.Id, AppType = AppType };
                item.FromName = attach.Title;
                item.Outline = attach.Msg;
                item.FromTime = attach.Time;
                item.AttachData = attach.Data;
                item.IsUnread = true;
                MessageList.Insert(0, item);
                DbHelper.DB.InsertOrUpdate(item);
                UpdateCount();
            });
        }

        public void RaiseReadMessage(string sessionId)
        {
            var item = Find(sessionId);
            if (item == null) return;
            item.IsUnread = false;
            DbHelper.DB.InsertOrUpdate(item);
            UpdateCount();
        }

        public void RaiseSessionRemoved(string sessionId)
        {
            var item = Find(sessionId);
            if (item == null) return;
            MessageList.Remove(item);
            DbHelper.DB.DeleteData(item);
            UpdateCount();
        }

        private MessageListItem Find(string sessionId) => MessageList.FirstOrDefault(x => x.SessionId == sessionId);

        private void UpdateCount()
        {
            NewMessageCount = MessageList.Count(x => x.IsUnread);
        }

        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
