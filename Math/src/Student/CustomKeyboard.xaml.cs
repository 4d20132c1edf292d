/*
 * An on-screen keyboard view that writes key text into whichever TitleView is set as CurrentEntry
 * and raises KeyPressed with a numeric key code for each press. The constructor walks the layout
 * and wires each non-function KeyboardButton to CommonTap, which reads the key code from the
 * button's StyleId. The other handlers raise fixed KEY_ codes, switch which of four pads is
 * visible, or change how later keys produce text. When CurrentEntry is null, keys still raise
 * KeyPressed but no text is written.
 */
using System;
using Xamarin.Forms;
using Math.Shared.Control;


namespace Math.Student
{
    public partial class CustomKeyboard : ContentView
    {
        /// <summary>
        /// Set by the repeating toggle; while true, keys with codes 31 to 40 wrap their text in
        /// \dot{...}.
        /// </summary>
        private bool _isRepeating = false;
        /// <summary>
        /// Fixed codes sent through KeyPressed by the function handlers; character keys instead
        /// report the number in their StyleId.
        /// </summary>
        public const int KEY_SPACE = 1001;
        public const int KEY_HIDE = 1111;
        public const int KEY_ENTER = 1002;
        public const int KEY_BACKSPACE = -1;


        TitleView _currentEntry;  
        public TitleView CurrentEntry
        {
            get => _currentEntry;
            set
            {
                // Reassigning the same entry raises no PropertyChanged.
                if (Equals(_currentEntry, value))
                    return;
                _currentEntry = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The argument is either the tapped key's StyleId number or one of the KEY_ constants.
        /// </summary>
        public event EventHandler<int> KeyPressed;

        public CustomKeyboard()
        {
            InitializeComponent();
            SetupButtonEvent(container);

            // The four type buttons share one radio group name.
            _typeNum.EnableRadio(true, "KeyboardButtonType");
            _typeHans.EnableRadio(true, "KeyboardButtonType");
            _typeEng.EnableRadio(true, "KeyboardButtonType");
            _typeGrap.EnableRadio(true, "KeyboardButtonType");
            _typeNum.TouchesBegan();


            //大写
            _cap.EnableCheck(true, "keyboardCap");
            _cap.TouchesBegan();


            _repeating.EnableCheck(true, "keyboardRepeating");

        }

        /// <summary>
        /// Recursion descends only through Grid children, so buttons inside any other layout type
        /// are never wired.
        /// </summary>
        private void SetupButtonEvent(View view)
        {
            if (view is Grid grid)
            {
                foreach (View child in grid.Children)
                {
                    SetupButtonEvent(child);
                }
            }
            else if (view is KeyboardButton button)
            {
                // Function buttons are skipped so they do not also insert their text through
                // CommonTap.
                if (!button.IsFunction)
                {
                    button.Tapped += CommonTap;
                }
            }
        }

        private void CommonTap(object sender, EventArgs e)
        {
            // StyleId must parse as an integer or int.Parse throws.
            var keyCode = int.Parse((sender as KeyboardButton).StyleId);
            var txt = (sender as KeyboardButton).TextValue;
            // Example: with repeating on, a key with code 33 and text "3" inserts \dot{3}.
            if(_isRepeating&&keyCode >= 31 &&keyCode <= 40)
            {
                txt = "\\dot{" + txt + "}";
            }
            // Text is added before KeyPressed fires, so subscribers see the updated entry.
            CurrentEntry?.AddText(txt);
            KeyPressed?.Invoke(this, keyCode);
        }



        /// <summary>
        /// 删除
        /// </summary>
        private void Back_Clicked(object sender, EventArgs args)
        {
            CurrentEntry?.ClearText();
            KeyPressed?.Invoke(this, KEY_BACKSPACE);
        }
        /// <summary>
        /// 空格
        /// </summary>
        private void Space_Clicked(object sender, EventArgs args)
        {
            CurrentEntry?.AddText(" ");
            KeyPressed?.Invoke(this, KEY_SPACE);
        }

        /// <summary>
        /// 隐藏键盘
        /// </summary>
        private void QueRen_Tapped(object sender, EventArgs e)
        {
            KeyPressed?.Invoke(this, KEY_HIDE);
        }

        /// <summary>
        /// 切换
        /// </summary>
        private void Switch_Tapped(object sender, EventArgs e)
        {
            // The switch button's StyleId is cast to PadType; a value matching no case leaves
            // every pad's visibility unchanged.
            switch ((PadType)int.Parse((sender as KeyboardButton).StyleId))
            { 
                case PadType.Numbers://数
                    _hans.IsVisible = false;
                    _graph.IsVisible = false;
                    _en.IsVisible = false;
                    _nums.IsVisible = true;
                    break;
                case PadType.Chinese://汉
                    _nums.IsVisible = false;
                    _graph.IsVisible = false;
                    _en.IsVisible = false;
                    _hans.IsVisible = true;
                    break;
                case PadType.Graphics://符
                    _hans.IsVisible = false;
                    _nums.IsVisible = false;
                    _en.IsVisible = false;
                    _graph.IsVisible = true;
                    break;
                case PadType.English://英
                    _hans.IsVisible = false;
                    _nums.IsVisible = false;
                    _graph.IsVisible = false;
                    _en.IsVisible = true;
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// 不会
        /// </summary>
        private void Pass_Tapped(object sender, EventArgs e)
        {
            // Content is replaced with the pass marker, then KEY_ENTER is raised, the same code
            // the confirm button sends.
            if(CurrentEntry!=null)
                CurrentEntry.Content = "(不会)";
            KeyPressed?.Invoke(this, KEY_ENTER);
        }

        /// <summary>
        /// 确认按钮的事件
        /// </summary>
        private void Enter_Clicked(object sender, EventArgs e)
        {
            KeyPressed?.Invoke(this, KEY_ENTER);
        }

        /// <summary>
        /// 大写
        /// </summary>
        private void Caps_Tapped(object sender, EventArgs e)
        {
           var isCap= _cap.IsChecked;
            // Every direct child of _en is cast to KeyboardButton; only keys with a positive
            // numeric StyleId change case.
            foreach (KeyboardButton keyboardButton in _en.Children)
            {
                if (int.TryParse(keyboardButton.StyleId, out int id) && id > 0)
                {
                    keyboardButton.SetCap(isCap);
                }

            }
        }
        /// <summary>
        /// 循环小数
        /// </summary>
        private void Repeating_Clicked(object sender, EventArgs e)
        {
            // Only the flag is stored; it takes effect on later CommonTap calls.
            _isRepeating = _repeating.IsChecked;
        }

        /// <summary>
        /// Raised with no arguments by Other_Tapped.
        /// </summary>
        public event Action InputExtendRequest;
        private void Other_Tapped(object sender, EventArgs e)
        {
            InputExtendRequest?.Invoke();
        }

    }
}
