/*
 * Flattens a code item's JSON answer into one display row per blank for a popup list, and opens a
 * picture page when a blank with ContentType "2" is tapped. Init deserializes the answer into
 * titles, numbers each title and stores the picture file name in Tag, which ShowAnswerCommand
 * later uses to build the image address. ClosedCommand dismisses the popup.
 */
using System.Collections.Generic;
using System.Windows.Input;
using FreshMvvm;
using Math.Shared;
using Math.Shared.Model;
using Math.Shared.Service;
using Newtonsoft.Json;

namespace Math.Student {
    public class MultiBlanksAnswerListPageViewModel : FreshBasePageModel {
        private MessageInitData _initData;

        private List<AnswerItemForDisplay> _items;
        public List<AnswerItemForDisplay> Items {
            get { return _items; }
            set {
                if(Equals(Items, value))
                    return;
                _items = value;
                RaisePropertyChanged();
            }
        }

        public override void Init(object initData) {
            base.Init(initData);

            // initData must be a CodeDataItem whose Answer text is a JSON array of titles; with
            // any other object the 'as' cast gives null and the member access throws.
            var titleList = JsonConvert.DeserializeObject<List<AnswerTitleItem>>((initData as CodeDataItem).Answer.ToString());
            var items = new List<AnswerItemForDisplay>();

            var counter = 0;
            foreach(var item in titleList) {
                // Only the first blank of each title carries the number; two titles with 2 and 1
                // blanks give Ids "1.", "", "2.".
                var id = (++counter).ToString() + ".";
                foreach(var blank in item.Blanks) {
                    if(blank.ContentType == "2") {
                        // Moves the picture name into Tag before Content is replaced with the
                        // placeholder; this changes the deserialized blank itself.
                        blank.Tag = blank.Content;
                        blank.Content = "(点击查看)";
                    }
                    items.Add(new AnswerItemForDisplay {
                        Id = id,
                        RightAnswer = blank
                    });
                    id = string.Empty;
                }
            }
            Items = items;
        }

        public ICommand ClosedCommand {
            get {
                return new FreshAwaitCommand(async (obj, tcs) => {
                    // The cast only succeeds when the core methods are popup-capable; otherwise it
                    // yields null and the await throws.
                    await (CoreMethods as PopupablePageModelCoreMethods).PopPopupPageModel();
                    tcs.SetResult(true);
                });
            }
        }
        public ICommand ShowAnswerCommand {
            get {
                return new FreshAwaitCommand(async (obj, tcs) => {
                    // obj is the tapped blank; non-picture blanks or a null parameter just
                    // complete the command.
                    var item = obj as AnswerBlankItem;
                    if(item != null && item.ContentType == "2") {
                        await CoreMethods.PushPageModel<DisplayPicturePageViewModel>(GlobalData.Current.AnswerImageUrl + item.Tag, true, false);
                    }
                    tcs.SetResult(true);
                });
            }
        }
    }
}
