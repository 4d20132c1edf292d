/*
 * A keyboard key that draws a rounded box holding either a text label or a cached image, and
 * raises Tapped when it is used. It works in one of three modes. In plain mode the touch callbacks
 * swap the pressed and normal look directly, and Tapped fires on release. In radio or check mode a
 * RadioBehavior holds the checked state, and its Checked and Unchecked handlers set the look and
 * raise Tapped. EnableRadio and EnableCheck switch between these modes, and the two never stay
 * enabled together.
 */
using FFImageLoading.Forms;
using Math.Shared.Effect;
using Math.Shared.Interface;
using Math.Shared.Service;
using System;
using Xamarin.Forms;
using XFShapeView;

namespace Math.Student
{
    public class KeyboardButton : ShapeView, IAnimatableTouch
    {
        /// <summary>
        /// Stays null until ContentType is set to Image, so every image branch below depends on
        /// that having happened first.
        /// </summary>
        CachedImage image;
        private Label label;

        /// <summary>
        /// Shared by all keys and read only in the constructor, so changing it affects only keys
        /// created afterwards.
        /// </summary>
        internal static Color TextColor = Color.FromHex("#f5ae1f");
        /// <summary>
        /// Starting value of each key's PressBackColor, which can be overridden per key.
        /// </summary>
        internal static Color PressBackColorDefault = Color.FromRgb(43, 181, 218);
        /// <summary>
        /// Created and attached only while radio or check mode is on, and null otherwise; IsChecked
        /// and the touch handlers rely on the mode flags to avoid touching it when it is null.
        /// </summary>
        private RadioBehavior _radioBehavior;
        private bool _enableRadio;
        private bool _enableCheck;
        private bool isFunction = false;

        public event EventHandler Tapped;

        public string TextValue
        {
            get => label.Text;
            set
            {
                if (string.Equals(TextValue, value, StringComparison.Ordinal))
                    return;
                label.Text = value;
                OnPropertyChanged();
            }
        }

        public bool IsFunction
        {
            get => isFunction;
            set
            {
                if (isFunction == value)
                    return;
                isFunction = value;
                OnPropertyChanged();
            }
        }

        private KeyboardButtonContent _contentType;
        public KeyboardButtonContent ContentType
        {
            get => _contentType;
            set
            {
                if (_contentType == value)
                    return;
                _contentType = value;
                OnPropertyChanged();

                // Switching to Image replaces the label with a new image showing the current
                // NormalImage, so the text and font properties stop being visible. Setting any
                // other value changes only the stored field.
                if (value == KeyboardButtonContent.Image)
                {
                    image = new CachedImage
                    {
                        Source = NormalImage,
                        HorizontalOptions = LayoutOptions.Center,
                        VerticalOptions = LayoutOptions.Center,
                    };
                    Content = image;
                }
            }
        }
        string pressImage;
        public string PressImage
        {
            get => pressImage;
            set
            {
                if (string.Equals(pressImage, value, StringComparison.Ordinal))
                    return;
                pressImage = value;
                OnPropertyChanged();
            }
        }

        string _normalImage;
        public string NormalImage
        {
            get => _normalImage;
            set
            {
                if (string.Equals(_normalImage, value, StringComparison.Ordinal))
                    return;

                _normalImage = value;
                OnPropertyChanged();
                // Keeps a live image in step; before ContentType becomes Image the value is only
                // stored and picked up when the image is created.
                if (image != null)
                    image.Source = value;
            }
        }

        double scaleFactor;
        public double ScaleFactor
        {
            get => scaleFactor;
            set
            {
                if (scaleFactor == value)
                    return;
                scaleFactor = value;
                OnPropertyChanged();
            }
        }

        public double FontSize
        {
            get => label.FontSize;
            set
            {
                if (FontSize == value)
                    return;
                label.FontSize = value;
                OnPropertyChanged();
            }
        }

        public FontAttributes FontAttributes
        {
            get => label.FontAttributes;
            set
            {
                if (FontAttributes == value)
                    return;

                label.FontAttributes = value;
                OnPropertyChanged();
            }
        }

        public string FontFamily
        {
            get => label.FontFamily;
            set
            {
                if (string.Equals(FontFamily, value, StringComparison.Ordinal))
                    return;
                label.FontFamily = value;
                OnPropertyChanged();
            }
        }

        Color normalBackColor = Color.White;
        public Color NormalBackColor
        {
            get => normalBackColor;
            set
            {
                if (normalBackColor == value)
                    return;
                normalBackColor = value;
                OnPropertyChanged();
            }
        }

        Color pressBackColor = PressBackColorDefault;
        public Color PressBackColor
        {
            get => pressBackColor;
            set
            {
                if (pressBackColor == value)
                    return;
                pressBackColor = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The mode check short-circuits first, so a key in neither mode reports false without
        /// reading the behavior, which is null then.
        /// </summary>
        public bool IsChecked => (_enableCheck || _enableRadio) && _radioBehavior.IsChecked;

        public KeyboardButton() : base()
        {
            label = new Label()
            {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                TextColor = TextColor,
            };
            pressImage = "";
            _normalImage = "";
            scaleFactor = 1;

            ShapeType = ShapeType.Box;
            CornerRadius = 10;
            // Keeps the drawn color in step with the initial NormalBackColor.
            Color = NormalBackColor; // こうしとかないとスペースが薄黒くなる
            Effects.Add(new AnimatableButtonEffect());

            // A tablet starts at 18 and any other device at 14; setting FontSize later overrides
            // this.
            this.FontSize = Device.Idiom == TargetIdiom.Tablet ? 18 : 14;

            Content = label;
        }

        /// <summary>
        /// Leaving check mode first detaches the old behavior, so the behavior created next uses
        /// the new group name. If radio mode is already on, the existing behavior is reused and
        /// keeps its original group.
        /// </summary>
        public void EnableRadio(bool set, string group = "")
        {
            if (_enableCheck)
            {
                SetRadioBehavior(false);
                _enableCheck = false;
            }
            _enableRadio = set;
            SetRadioBehavior(set, group);
        }

        /// <summary>
        /// The tag is passed as the behavior's group name, and the steps mirror EnableRadio with
        /// the two modes swapped.
        /// </summary>
        public void EnableCheck(bool checkable, string tag)
        {
            if (_enableRadio)
            {
                SetRadioBehavior(false);
                _enableRadio = false;
            }
            _enableCheck = checkable;
            SetRadioBehavior(checkable, tag);
        }

        public void SetCap(bool upper)
        {
            if (ContentType == KeyboardButtonContent.Image)
                return;
            // Rewrites the label text in place, so the original casing is lost and calling it
            // again with the other flag flips the whole text. Image keys are skipped.
            label.Text = upper ? label.Text.ToUpper() : label.Text.ToLower();
        }

        /// <summary>
        /// In radio mode a press only ever checks the key; unchecking is left to the behavior. In
        /// check mode each press flips the state. The visual change then comes from the Checked or
        /// Unchecked handler and not from here.
        /// </summary>
        public void TouchesBegan()
        {
            if (_enableRadio)
            {
                _radioBehavior.IsChecked = true;
            }
            else if (_enableCheck)
            {
                _radioBehavior.IsChecked = !_radioBehavior.IsChecked;
            }
            else if (ContentType == KeyboardButtonContent.Image)
                image.Source = PressImage;
            else
            {
                Color = PressBackColor;
            }
        }

        /// <summary>
        /// Toggle modes return early because their look and Tapped event come from the behavior
        /// handlers. In plain mode the look is restored and then Tapped fires, with the sender
        /// passed in.
        /// </summary>
        public void TouchesEnded(Element sender)
        {
            if (_enableRadio || _enableCheck)
                return;
            if (ContentType == KeyboardButtonContent.Image)
                image.Source = NormalImage;
            else
            {
                Color = NormalBackColor;
            }
            Tapped?.Invoke(sender, null);
        }

        /// <summary>
        /// Same restore as TouchesEnded but without Tapped, so a cancelled touch never counts as a
        /// tap.
        /// </summary>
        public void TouchesCancelled()
        {
            if (_enableRadio || _enableCheck)
                return;
            if (ContentType == KeyboardButtonContent.Image)
                image.Source = NormalImage;
            else
            {
                Color = NormalBackColor;
            }
        }

        /// <summary>
        /// Removing before adding keeps the same behavior from being attached twice when the mode
        /// is re-enabled. Turning off unhooks both handlers before dropping the reference.
        /// </summary>
        private void SetRadioBehavior(bool set, string group = "")
        {
            if (set)
            {
                if (_radioBehavior == null)
                {
                    _radioBehavior = new RadioBehavior { GroupName = group };
                    _radioBehavior.Checked += _radioBehavior_Checked;
                    _radioBehavior.Unchecked += _radioBehavior_Unchecked;
                }
                Behaviors.Remove(_radioBehavior);
                Behaviors.Add(_radioBehavior);
            }
            else
            {
                if (_radioBehavior != null)
                {
                    _radioBehavior.Checked -= _radioBehavior_Checked;
                    _radioBehavior.Unchecked -= _radioBehavior_Unchecked;
                    Behaviors.Remove(_radioBehavior);
                }
                _radioBehavior = null;
            }
        }

        /// <summary>
        /// Raises Tapped only in check mode, so releasing a radio key through its group gives no
        /// event while unchecking a check key does.
        /// </summary>
        void _radioBehavior_Unchecked(object sender, object e)
        {
            if (ContentType == KeyboardButtonContent.Image)
                image.Source = NormalImage;
            else
            {
                Color = NormalBackColor;
            }
            if (_enableCheck)
            {
                Tapped?.Invoke(sender, null);
            }
        }

        /// <summary>
        /// Raised in both radio and check mode, with the button as sender.
        /// </summary>
        void _radioBehavior_Checked(object sender, object e)
        {
            if (ContentType == KeyboardButtonContent.Image)
                image.Source = PressImage;
            else
            {
                Color = PressBackColor;
            }
            Tapped?.Invoke(sender, null);
        }
    }
}
