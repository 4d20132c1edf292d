/*
 * Input modes: Normal is zero, and the three special kinds start at 100.
 */
namespace Math.Shared.Control
{
    public enum InputContent
    {
        Normal = 0,
        Repeating = 100,
        Denominator = 101,
        Molecule = 102
    }
}
