// Stands in for CSharpMath.Rendering's MathKeyboard: edits a formula key by key (caret, fractions, powers) and gives it as LaTeX.
using System;
using System.Collections.Generic;
using System.Linq;
using CSharpMath.Display;
using CSharpMath.Editor;
using CSharpMath.Structures;

namespace CSharpMath.Display
{
    /// <summary>A laid-out formula, ready to draw.</summary>
    public interface IDisplay
    {
        string LaTeX { get; }
    }
}

namespace CSharpMath.Rendering.FrontEnd
{
    public interface ICanvas
    {
    }

    public class MathKeyboard
    {
        // An atom is plain LaTeX text, a fraction (numerator and denominator rows) or a superscript row.
        class Atom
        {
            public string Text;
            public Row Numerator, Denominator, Superscript;
        }

        class Row : List<Atom>
        {
            public Atom Owner;
            public Row Outer;
        }

        class FormulaDisplay : IDisplay
        {
            public string LaTeX { get; set; }
        }

        static readonly Dictionary<MathKeyboardInput, string> Symbols = new Dictionary<MathKeyboardInput, string>
        {
            { MathKeyboardInput.Decimal, "." }, { MathKeyboardInput.Plus, "+" }, { MathKeyboardInput.Minus, "-" },
            { MathKeyboardInput.Multiply, @"\times " }, { MathKeyboardInput.Divide, @"\div " }, { MathKeyboardInput.Equals, "=" },
            { MathKeyboardInput.NotEquals, @"\neq " }, { MathKeyboardInput.GreaterThan, ">" }, { MathKeyboardInput.LessThan, "<" },
            { MathKeyboardInput.GreaterOrEquals, @"\geq " }, { MathKeyboardInput.LessOrEquals, @"\leq " },
            { MathKeyboardInput.LeftRoundBracket, "(" }, { MathKeyboardInput.RightRoundBracket, ")" }, { MathKeyboardInput.Comma, "," },
            { MathKeyboardInput.Ratio_, ":" }, { MathKeyboardInput.Angle, @"\angle " }, { MathKeyboardInput.Percentage, @"\%" },
            { MathKeyboardInput.SmallPi, @"\pi " },
        };

        readonly Row _root = new Row();
        Row _row;
        int _index;

        /// <summary>
        /// Both arguments are ignored in this stub: no font size is set and no caret blink timer
        /// runs, so RedrawRequested comes only after a key press.
        /// </summary>
        public MathKeyboard(float fontSize = 20, double blinkMilliseconds = 800)
        {
            _row = _root;
        }

        public event EventHandler RedrawRequested;

        /// <summary>
        /// Holds only the LaTeX in this stub; CSharpMath's Display is a typeset formula with glyphs
        /// and positions that can be drawn.
        /// </summary>
        public IDisplay Display => new FormulaDisplay { LaTeX = LaTeX };

        public string LaTeX => Write(_root);

        /// <summary>
        /// Draws nothing in this stub; CSharpMath's keyboard draws the caret on the canvas in the
        /// given color and shape.
        /// </summary>
        public void DrawCaret(ICanvas canvas, Color color, CaretShape shape)
        {
        }

        public void KeyPress(MathKeyboardInput input)
        {
            switch (input)
            {
                case MathKeyboardInput.Left:
                    MoveLeft();
                    break;
                case MathKeyboardInput.Right:
                    MoveRight();
                    break;
                case MathKeyboardInput.Backspace:
                    // At the start of a box the caret leaves it; the next press deletes the whole box.
                    if (_index > 0)
                        _row.RemoveAt(--_index);
                    else if (_row.Outer != null)
                        Leave(true);
                    break;
                case MathKeyboardInput.Fraction:
                    var fraction = Insert(new Atom());
                    fraction.Numerator = NewRow(fraction);
                    fraction.Denominator = NewRow(fraction);
                    Enter(fraction.Numerator, true);
                    break;
                case MathKeyboardInput.Power:
                    var power = Insert(new Atom());
                    power.Superscript = NewRow(power);
                    Enter(power.Superscript, true);
                    break;
                default:
                    Insert(new Atom { Text = TextOf(input) });
                    break;
            }
            RedrawRequested?.Invoke(this, EventArgs.Empty);
        }

        static string TextOf(MathKeyboardInput input)
        {
            var name = input.ToString();
            if (name.Length == 1)
                return name;
            if (name.Length == 2 && name[0] == 'D')
                return name.Substring(1);
            if (name.Length == 6 && name.StartsWith("Small"))
                return name.Substring(5).ToLowerInvariant();
            return Symbols[input];
        }

        static string Write(Row row)
        {
            // An empty box shows as a placeholder square.
            if (row.Count == 0 && row.Owner != null)
                return @"\square ";
            return string.Concat(row.Select(a =>
                a.Text ?? (a.Superscript != null ? "^{" + Write(a.Superscript) + "}"
                                                  : @"\frac{" + Write(a.Numerator) + "}{" + Write(a.Denominator) + "}")));
        }

        Atom Insert(Atom atom)
        {
            _row.Insert(_index++, atom);
            return atom;
        }

        Row NewRow(Atom owner) => new Row { Owner = owner, Outer = _row };

        void Enter(Row row, bool atStart)
        {
            _row = row;
            _index = atStart ? 0 : row.Count;
        }

        void Leave(bool after)
        {
            var owner = _row.Owner;
            _row = _row.Outer;
            _index = _row.IndexOf(owner) + (after ? 1 : 0);
        }

        void MoveLeft()
        {
            if (_index > 0)
            {
                var atom = _row[_index - 1];
                if (atom.Text != null)
                    _index--;
                else
                    Enter(atom.Denominator ?? atom.Superscript, false);
            }
            else if (_row.Outer != null)
            {
                if (_row == _row.Owner.Denominator)
                    Enter(_row.Owner.Numerator, false);
                else
                    Leave(false);
            }
        }

        void MoveRight()
        {
            if (_index < _row.Count)
            {
                var atom = _row[_index];
                if (atom.Text != null)
                    _index++;
                else
                    Enter(atom.Numerator ?? atom.Superscript, true);
            }
            else if (_row.Outer != null)
            {
                if (_row == _row.Owner.Numerator)
                    Enter(_row.Owner.Denominator, true);
                else
                    Leave(true);
            }
        }
    }
}
