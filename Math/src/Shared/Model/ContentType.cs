/*
 * Three content kinds with implicit values: Text 0, Latex 1, Image 2.
 */
namespace Math.Shared.Model
{
    public enum ContentType
    {
        Text,
        Latex,
        Image
    }
}
