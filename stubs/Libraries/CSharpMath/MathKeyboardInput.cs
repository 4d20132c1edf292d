// Stands in for CSharpMath.Editor's key names and caret shapes: the keys of the formula keyboard.
namespace CSharpMath.Editor
{
    public enum MathKeyboardInput
    {
        Left, Right, Backspace, Fraction, Power,
        D0, D1, D2, D3, D4, D5, D6, D7, D8, D9, Decimal,
        Plus, Minus, Multiply, Divide, Equals, NotEquals, GreaterThan, LessThan, GreaterOrEquals, LessOrEquals,
        LeftRoundBracket, RightRoundBracket, Comma, Ratio_, Angle, Percentage, SmallPi,
        A, B, C, D, E, F, G, I, J, K, N, O, X, Y, Z,
        SmallA, SmallB, SmallC, SmallD, SmallE, SmallF, SmallG, SmallI, SmallJ, SmallK, SmallN, SmallO, SmallX, SmallY, SmallZ,
    }

    public enum CaretShape
    {
        IBeam,
        UpArrow,
    }
}
