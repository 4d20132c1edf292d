/*
 * Shows a number typed from an on-screen keypad as plain text, a repeating decimal (dots above
 * digits) or a fraction, and keeps a LaTeX-style string in the bindable Result. Keypad calls
 * (AddText, RemoveEnd, SetMathSymbol, Clear) edit the labels according to _inputType, call
 * RecognizeLayout to build or tear down the extra layout, then ResetResult rebuilds Result from
 * the labels. A Result set from outside goes the other way: ResultChanging parses the markup back
 * into labels, and _internalUpdating keeps ResetResult's own writes from being parsed again. Focus
 * is kept in step with the RadioBehavior at Behaviors[0] in both directions.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Xamarin.Forms;
using Math.Shared.Interface;
using Math.Shared.Service;

namespace Math.Shared.Control
{
    /// <summary>
    /// 自定义数字框
    /// </summary>
    public class CustomInputEntry : Grid, ITextEditable
    {
        private List<object> _contents = new List<object>();

        /// <summary>
        /// Outer labels bound to Prefix and Suffix; they sit in the outer grid's columns 0 and 2
        /// around the value grid.
        /// </summary>
        private Label _prefixLabel;
        private Label _suffixLabel;

        /// <summary>
        /// Decides which label keystrokes go to; Normal means only _normarlLabel is shown and the
        /// upper and lower labels are null.
        /// </summary>
        private InputContent _inputType = InputContent.Normal;

        /// <summary>
        /// Middle column of the outer grid: _normarlLabel in column 0, plus a column 1 only in
        /// repeating or fraction mode.
        /// </summary>
        private Grid _totalGrid;
        private Label _normarlLabel;

        /// <summary>
        /// In repeating mode the upper label holds one dot per digit in the lower label; in
        /// fraction mode upper is the numerator and lower the denominator.
        /// </summary>
        private Label _lowerLabel;
        private Label _upperLabel;

        /// <summary>
        /// True only while ResetResult writes Result, so ResultChanging does not re-parse a value
        /// the control built itself.
        /// </summary>
        private bool _internalUpdating = false;

        /// <summary>
        /// 焦点改变事件
        /// </summary>
        public event EventHandler<bool> FocusChanged;

        /// <summary>
        /// 结果值
        /// </summary>
        public string Result
        {
            get { return (string)GetValue(ResultProperty); }
            set
            {
                // Equal values are skipped, so no property change is raised when nothing changed.
                if (string.Equals(Result, value)) return;
                SetValue(ResultProperty, value);
                OnPropertyChanged(nameof(Result));
            }
        }
        
        /// <summary>
        /// 提供弹性对指定字符串进行格式化，方便数值的显示
        /// </summary>
        /// <param name="bindable"></param>
        /// <param name="oldValue"></param>
        /// <param name="newValue"></param>
        private static void ResultChanging(BindableObject bindable, object oldValue, object newValue)
        {
            // A null value leaves the labels as they are.
            if (newValue == null) return;

            CustomInputEntry entry = bindable as CustomInputEntry;
            if (entry._internalUpdating)
                return;

            string value = newValue.ToString();

            // A value from outside replaces what is shown: the layout of the old value is torn
            // down first, so each branch below builds its own from plain mode.
            entry._inputType = InputContent.Normal;
            entry.RecognizeLayout();

            // Example: "0.1\dot{2}\dot{3}" gives pos 3, main label "0.1", remainder "2}3}" after
            // removing "\dot{", split into "2" and "3", so lower becomes "23" and upper "..".
            int pos = value.IndexOf("\\dot");
            if (pos >= 0)
            {
                // The type was just reset to Normal, so this branch always builds a fresh
                // repeating layout.
                if (entry._inputType == InputContent.Normal)
                {
                    entry._inputType = InputContent.Repeating;
                    entry.SetRepeatingLayout();
                }

                entry._normarlLabel.Text = value.Substring(0, pos);

                // Removes the non-repeating part by its length, then the "\dot{" openers, leaving
                // digits separated by "}".
                value = value.Remove(0, entry._normarlLabel.Text.Length).Replace("\\dot{", "");

                var lowerTexts = value.Split(new char[] { '}' }, StringSplitOptions.RemoveEmptyEntries);

                // The labels are new and empty, so they hold only this value's digits.
                foreach (var lower in lowerTexts)
                {
                    entry._lowerLabel.Text += lower;
                    entry._upperLabel.Text += ".";
                }

                return;
            }

            // Example: "1\frac{2}{3}" gives main label "1", remainder "2}3}" after both replaces,
            // so upper (numerator) is "2" and lower (denominator) "3"; the mode is Molecule, so
            // further keys go to the numerator. If both markers occur, the \dot branch wins.
            pos = value.IndexOf("\\frac");
            if (pos >= 0)
            {
                if (entry._inputType == InputContent.Normal)
                {
                    entry._inputType = InputContent.Molecule;
                    entry.SetFractionLayout();
                }

                entry._normarlLabel.Text = value.Substring(0, pos);
                value = value.Remove(0, entry._normarlLabel.Text.Length).Replace("\\frac{", "").Replace("{", "");

                var texts = value.Split(new char[] { '}' }, StringSplitOptions.RemoveEmptyEntries);
                // A missing numerator or denominator part leaves that label empty.
                if (texts.Length > 0)
                    entry._upperLabel.Text = texts[0];

                if (texts.Length > 1)
                    entry._lowerLabel.Text = texts[1];

                return;
            }


            // Plain values need only the main label; the layout above has already gone.
            entry._normarlLabel.Text = value;
        }

        /// <summary>
        /// TwoWay by default with "" as default; the changing callback runs before the new value is
        /// stored.
        /// </summary>
        public static readonly BindableProperty ResultProperty =
            BindableProperty.Create(nameof(Result), typeof(string), typeof(CustomInputEntry), "", BindingMode.TwoWay, propertyChanging: ResultChanging);

        /// <summary>
        /// 前缀描述
        /// </summary>
        public string Prefix
        {
            get { return (string)GetValue(PrefixProperty); }
            set
            {
                if (string.Equals(Prefix, value)) return;
                SetValue(PrefixProperty, value);
                OnPropertyChanged(nameof(Prefix));
            }
        }
        /// <summary>
        /// Shown through the one-way binding set on _prefixLabel in the constructor.
        /// </summary>
        public static readonly BindableProperty PrefixProperty =
            BindableProperty.Create(nameof(Prefix), typeof(string), typeof(CustomInputEntry), "", BindingMode.OneWay);

        /// <summary>
        /// 后缀描述
        /// </summary>
        public string Suffix
        {
            get { return (string)GetValue(SuffixProperty); }
            set
            {
                if (string.Equals(Suffix, value)) return;
                SetValue(SuffixProperty, value);
                OnPropertyChanged(nameof(Suffix));
            }
        }
        /// <summary>
        /// Shown through the one-way binding set on _suffixLabel in the constructor.
        /// </summary>
        public static readonly BindableProperty SuffixProperty =
            BindableProperty.Create(nameof(Suffix), typeof(string), typeof(CustomInputEntry), "", BindingMode.OneWay);
        
        /// <summary>
        /// 标志位，响应回调事件
        /// </summary>
        public int Flag
        {
            get { return (int)GetValue(FlagProperty); }
            set
            {
                if (Flag == value) return;
                SetValue(FlagProperty, value);
                OnPropertyChanged(nameof(Flag));
            }
        }
        public static readonly BindableProperty FlagProperty =
            BindableProperty.Create(nameof(Flag), typeof(int), typeof(CustomInputEntry), 0, BindingMode.OneWay);

        /// <summary>
        /// 聚焦时的色值
        /// </summary>
        public Color FocusColor
        {
            get { return _focusedColor; }
            set
            {
                // A new focus color applies at once if the control is focused.
                if (_focusedColor == value) return;
                _focusedColor = value;
                OnPropertyChanged(nameof(FocusColor));
                if (IsOnFocused)
                    BackgroundColor = _focusedColor;
            }
        }

        /// <summary>
        /// 非聚焦时的色值
        /// </summary>
        public Color UnfocusColor
        {
            get { return _unfocusedColor; }
            set
            {
                // A new unfocused color applies at once if the control is not focused.
                if (_unfocusedColor == value) return;
                _unfocusedColor = value;
                OnPropertyChanged(nameof(UnfocusColor));
                if (!IsOnFocused)
                    BackgroundColor = _unfocusedColor;
            }
        }
        /// <summary>
        /// Backing fields for the two colors; not bindable properties.
        /// </summary>
        private Color _focusedColor = Color.LightGreen;
        private Color _unfocusedColor = Color.Transparent;

        /// <summary>
        /// 是否可编辑
        /// </summary>
        public bool Editable
        {
            get { return (bool)GetValue(EditableProperty); }
            set
            {
                if (Editable == value) return;
                SetValue(EditableProperty, value);
                OnPropertyChanged(nameof(Editable));
            }
        }
        /// <summary>
        /// When false, SetFocus does nothing, so neither taps nor calls change focus.
        /// </summary>
        public static readonly BindableProperty EditableProperty =
            BindableProperty.Create(nameof(Editable), typeof(bool), typeof(CustomInputEntry), true, BindingMode.OneWay);

        /// <summary>
        /// 是否是聚焦状态
        /// </summary>
        public bool IsOnFocused
        {
            get { return (bool)GetValue(IsOnFocusedProperty); }
            set
            {
                if (IsOnFocused == value) return;
                SetValue(IsOnFocusedProperty, value);
                OnPropertyChanged(nameof(IsOnFocused));
            }
        }
        public static readonly BindableProperty IsOnFocusedProperty =
            BindableProperty.Create(nameof(IsOnFocused), typeof(bool), typeof(CustomInputEntry), false, BindingMode.OneWay, propertyChanged: OnIsOnFocusedChanged);

        /// <summary>
        /// Pushes the new focus state into the behavior; relies on the constructor having added
        /// RadioBehavior as the first behavior.
        /// </summary>
        private static void OnIsOnFocusedChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var input = (CustomInputEntry)bindable;
            var behavior = input.Behaviors[0] as RadioBehavior;
            behavior.IsChecked = (bool)newValue;
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public CustomInputEntry()
        {
            this.VerticalOptions = LayoutOptions.Center;
            this.HorizontalOptions = LayoutOptions.Center;

            // Three auto-width columns: prefix, value grid, suffix.
            ColumnDefinitions.Add(new ColumnDefinition() { Width = GridLength.Auto });
            ColumnDefinitions.Add(new ColumnDefinition() { Width = GridLength.Auto });
            ColumnDefinitions.Add(new ColumnDefinition() { Width = GridLength.Auto });

            _prefixLabel = AddLable();
            _prefixLabel.HorizontalOptions = LayoutOptions.End;
            _prefixLabel.SetBinding(Label.TextProperty, new Binding(nameof(Prefix), BindingMode.OneWay, source: this));

            _suffixLabel = AddLable();
            _suffixLabel.HorizontalOptions = LayoutOptions.Start;
            _suffixLabel.SetBinding(Label.TextProperty, new Binding(nameof(Suffix), BindingMode.OneWay, source: this));

            Children.Add(_prefixLabel, 0, 0);
            Children.Add(_suffixLabel, 2, 0);

            // Zero spacing keeps the dots and fraction parts tight against the main digits.
            _totalGrid = new Grid
            {
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                ColumnSpacing = 0,
                RowSpacing = 0
            };
            Children.Add(_totalGrid, 1, 0);

            _totalGrid.RowDefinitions.Add(new RowDefinition() { Height = GridLength.Auto });
            _totalGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = GridLength.Auto });

            _normarlLabel = AddLable(Device.Idiom == TargetIdiom.Phone);
            _totalGrid.Children.Add(_normarlLabel);
            Grid.SetColumn(_normarlLabel, 0);

            // Checking or unchecking the behavior goes through SetFocus, which updates IsOnFocused
            // and the background.
            var behavior = new RadioBehavior();
            behavior.Checked += RadioBehavior_Checked;
            behavior.Unchecked += RadioBehavior_Unchecked;
            Behaviors.Add(behavior);
            // Starts in the unfocused color, matching IsOnFocused's default of false.
            BackgroundColor = UnfocusColor;
        }



        /// <summary>
        /// 获取用户输入的文本
        /// </summary>
        /// <returns></returns>
        public string GetTextValue()
        {
            // Returns the markup string, e.g. "1\frac{2}{3}", not the text of any one label.
            return Result;
        }

        /// <summary>
        /// 键盘输入添加文本
        /// </summary>
        /// <param name="text"></param>
        public void AddText(string text)
        {
            // Routes the key by mode; in Repeating each digit also adds a dot above it, so upper
            // and lower always grow together, e.g. "7" onto "2" gives lower "27" and upper "..",
            // which RemoveEnd relies on.
            switch (_inputType)
            {
                case InputContent.Normal:
                    _normarlLabel.Text += text;
                    break;
                case InputContent.Repeating:
                    _upperLabel.Text += ".";
                    _lowerLabel.Text += text;
                    break;
                case InputContent.Denominator: //分母
                    _lowerLabel.Text += text;
                    break;
                case InputContent.Molecule: //分子
                    _upperLabel.Text += text;
                    break;
            }

            ResetResult();
        }

        /// <summary>
        /// 清除当前文本
        /// </summary>
        public void Clear()
        {
            // Labels are emptied before RecognizeLayout drops the extra layout, and Result becomes
            // the empty main text.
            _inputType = InputContent.Normal;
            _normarlLabel.Text = string.Empty;
            if (_upperLabel != null)
                _upperLabel.Text = string.Empty;
            if (_lowerLabel != null)
                _lowerLabel.Text = string.Empty;

            RecognizeLayout();
            ResetResult();
        }

        /// <summary>
        /// 移除最后一个字符
        /// </summary>
        public void RemoveEnd()
        {
            // Deletes from the part being edited and steps back a mode when that part is empty, so
            // repeated presses unwind the entry.
            switch (_inputType)
            {
                case InputContent.Normal: //普通输入
                    string preText = _normarlLabel.Text;
                    _normarlLabel.Text = preText.Length > 0 ? preText.Remove(preText.Length - 1) : preText;
                    break;
                case InputContent.Repeating: //重复小数
                    string text = _upperLabel.Text;
                    // Removes one dot and its digit together; with no dots left it removes the
                    // last main character, e.g. the "." added by SetMathSymbol, and returns to
                    // plain mode.
                    if (text.Length > 0)
                    {
                        text = text.Remove(text.Length - 1);
                        _upperLabel.Text = text;
                        _lowerLabel.Text = _lowerLabel.Text.Remove(_lowerLabel.Text.Length - 1);
                    }
                    else
                    {
                        text = _normarlLabel.Text;
                        _normarlLabel.Text = text.Remove(text.Length - 1);
                        _inputType = InputContent.Normal;
                    }
                    break;
                case InputContent.Denominator: //分母
                    string denominator = _lowerLabel.Text;
                    if (denominator.Length > 0)
                    {
                        denominator = denominator.Remove(denominator.Length - 1);
                        _lowerLabel.Text = denominator;
                    }
                    else
                    {
                        _inputType = InputContent.Normal;
                    }
                    break;
                // An empty numerator moves deletion into the denominator (switching to
                // Denominator); with both empty the mode falls back to Normal.
                case InputContent.Molecule: //分子
                    string molecule = _upperLabel.Text;
                    if (molecule.Length > 0)
                    {
                        molecule = molecule.Remove(molecule.Length - 1);
                        _upperLabel.Text = molecule;
                    }
                    else
                    {
                        molecule = _lowerLabel.Text;
                        if (molecule.Length > 0)
                        {
                            _lowerLabel.Text = molecule.Remove(molecule.Length - 1);
                            _inputType = InputContent.Denominator;
                        }
                        else
                        {
                            _inputType = InputContent.Normal;
                        }
                    }
                    break;
            }

            // Removes the extra layout once the mode is back to Normal, then rebuilds Result for
            // the new state.
            RecognizeLayout();
            ResetResult();
        }

        /// <summary>
        /// 添加特殊符号
        /// </summary>
        /// <param name="content"></param>
        public void SetMathSymbol(InputContent content)
        {
            // From Normal any symbol is accepted; Repeating and Molecule accept nothing more;
            // Denominator accepts only Molecule or Normal, e.g. Repeating after a fraction is
            // ignored.
            if (_inputType != InputContent.Normal && (_inputType == InputContent.Repeating || _inputType == InputContent.Molecule || content == InputContent.Repeating || _inputType == content))
                return;

            switch (content)
            {
                case InputContent.Repeating: //重复
                    // Ensures a decimal point before the repeating part: empty becomes "0.", "12"
                    // becomes "12.", "1.5" stays.
                    if (_normarlLabel.Text.Length == 0)
                        _normarlLabel.Text = "0.";
                    else if (!_normarlLabel.Text.Contains("."))
                        _normarlLabel.Text += ".";

                    if (_lowerLabel == null)
                        SetRepeatingLayout();
                    break;
                case InputContent.Denominator:
                    if (_lowerLabel == null)
                        SetFractionLayout();
                    break;
                case InputContent.Molecule: //分子
                    if (_lowerLabel == null)
                        SetFractionLayout();
                    //Super Bug,这里 _inputtype不能是分母，不然会出错
                    if (_inputType != InputContent.Denominator && !string.IsNullOrEmpty(_normarlLabel.Text))
                    {
                        _lowerLabel.Text = _normarlLabel.Text;
                        _normarlLabel.Text = string.Empty;
                    }

                    break;
            }

            // The mode is set after the layout exists, so ResetResult reads the new labels.
            _inputType = content;
            ResetResult();
        }

        /// <summary>
        /// 设置输入框焦点
        /// </summary>
        /// <param name="focus"></param>
        public void SetFocus(bool focus)
        {
            if (!Editable)
                return;
            // Set first so the behavior is updated before the color changes and FocusChanged is
            // raised.
            IsOnFocused = focus;
            if (focus)
            {
                BackgroundColor = FocusColor;
                FocusChanged?.Invoke(this, true);
            }
            else
            {
                BackgroundColor = UnfocusColor;
                FocusChanged?.Invoke(this, false);
            }
        }

        private void RadioBehavior_Unchecked(object sender, object e)
        {
            SetFocus(false);
        }

        private void RadioBehavior_Checked(object sender, object e)
        {
            SetFocus(true);
        }

        #region 内部处理
        /// <summary>
        /// 设置分子分母布局
        /// </summary>
        /// <returns></returns>
        private void SetFractionLayout()
        {
            // Adds column 1 with a three-row grid: numerator in row 0, a 1-unit black line in row
            // 1, denominator in row 2; the main label stays in column 0 as the whole-number part.
            _totalGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = GridLength.Auto });
            var innerLayout = new Grid() { RowSpacing = 0 };
            _totalGrid.Children.Add(innerLayout, 1, 0);
            innerLayout.RowDefinitions.Add(new RowDefinition() { Height = GridLength.Star });
            innerLayout.RowDefinitions.Add(new RowDefinition() { Height = GridLength.Auto });
            innerLayout.RowDefinitions.Add(new RowDefinition() { Height = GridLength.Star });
            innerLayout.Children.Add(new BoxView
            {
                HeightRequest = 1, //分隔线
                Color = Color.Black,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Center
            }, 0, 1);

            _lowerLabel = AddLable();
            innerLayout.Children.Add(_lowerLabel, 0, 2);
            _upperLabel = AddLable();
            innerLayout.Children.Add(_upperLabel, 0, 0);
        }

        /// <summary>
        /// 使用重复小数布局
        /// </summary>
        private void SetRepeatingLayout()
        {
            // Adds column 1 and inserts a row above, so the main label and the repeating digits
            // share row 1 with dots in row 0 above them; two rows is how RecognizeLayout tells
            // this layout from a fraction.
            _totalGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = GridLength.Auto });
            _totalGrid.RowDefinitions.Insert(0, new RowDefinition() { Height = GridLength.Auto });

            _upperLabel = AddLable();
            _upperLabel.VerticalOptions = LayoutOptions.End;
            _upperLabel.VerticalTextAlignment = TextAlignment.End;
            _totalGrid.Children.Add(_upperLabel, 1, 0);

            _lowerLabel = AddLable(Device.Idiom == TargetIdiom.Phone);
            _lowerLabel.VerticalOptions = LayoutOptions.Start;
            _lowerLabel.VerticalTextAlignment = TextAlignment.Start;
            _totalGrid.Children.Add(_lowerLabel, 1, 1);

            _normarlLabel.SetValue(Grid.RowProperty, 1);
        }

        private Label AddLable(bool isSmall = true)
        {
            // Shared style for every label: bold black size 16, centered, no wrapping.
            return new Label()
            {
                VerticalOptions = LayoutOptions.Center,
                TextColor = Color.Black,
                FontAttributes = FontAttributes.Bold,
                LineBreakMode = LineBreakMode.NoWrap,
                FontSize = 16,
                HorizontalTextAlignment = TextAlignment.Center,
                Text = string.Empty
            };
        }

        /// <summary>
        /// More than one child in _totalGrid means an extra layout exists; exactly one means only
        /// the main label, so a layout is built for the current mode.
        /// </summary>
        private void RecognizeLayout()
        {
            switch (_inputType)
            {
                case InputContent.Normal: //使用普通布局
                    if (_totalGrid.Children.Count > 1)
                    {
                        _upperLabel = null;
                        _lowerLabel = null;

                        if (_totalGrid.RowDefinitions.Count > 1)
                        {
                            // Removes every child but the main label; index-- offsets the shift
                            // after RemoveAt so no child is skipped.
                            for (int index = 0; index < _totalGrid.Children.Count; index++)
                            {
                                if (_totalGrid.Children[index] != _normarlLabel)
                                {
                                    _totalGrid.Children.RemoveAt(index);
                                    index--;
                                }
                            }

                            // Drops the extra column and the inserted top row, then puts the main
                            // label back in row 0.
                            _totalGrid.ColumnDefinitions.RemoveAt(1);
                            _totalGrid.RowDefinitions.RemoveAt(0);
                            _normarlLabel.SetValue(Grid.RowProperty, 0);
                        }
                        else
                        {
                            // In fraction layout child 1 is the inner grid holding the line and
                            // both labels.
                            var layout = _totalGrid.Children[1] as Grid;
                            layout.Children.Clear();
                            _totalGrid.Children.Remove(layout);
                            _totalGrid.ColumnDefinitions.RemoveAt(1);
                        }
                    }
                    break;

                case InputContent.Repeating: //使用重复小数
                    if (_totalGrid.Children.Count == 1)
                        SetRepeatingLayout();
                    break;
                case InputContent.Denominator:
                case InputContent.Molecule:
                    if (_totalGrid.Children.Count == 1)
                        SetFractionLayout();
                    break;
            }
        }

        private void ResetResult()
        {
            _internalUpdating = true;
            switch (_inputType)
            {
                case InputContent.Normal: //普通文本
                    Result = _normarlLabel.Text;
                    break;
                case InputContent.Repeating: //重复小数
                    // Example: main "0.1" and lower "23" give "0.1\dot{2}\dot{3}"; doubled braces
                    // in the format produce literal braces.
                    var builder = new StringBuilder(_normarlLabel.Text);
                    var lowerText = _lowerLabel.Text;
                    for (int i = 0; i < lowerText.Length; i++)
                    {
                        char item = lowerText[i];
                        builder.AppendFormat("\\dot{{{0}}}", item);
                    }
                    Result = builder.ToString();
                    break;
                case InputContent.Denominator:
                case InputContent.Molecule:
                    // Example: main "1", upper "2", lower "3" give "1\frac{2}{3}"; Denominator and
                    // Molecule build the same string.
                    Result = _normarlLabel.Text + string.Format("\\frac{{{0}}}{{{1}}}", _upperLabel.Text, _lowerLabel.Text);
                    break;
            }
            _internalUpdating = false;
        }
        #endregion
    }
}
