/*
 * Exposes one get-only static byte array, marked so debuggers step over it.
 */
namespace CSharpMath.Rendering {
  [System.Diagnostics.DebuggerNonUserCode]
  static class Resources
  {
    public static byte[] PingFangHei { get; }
  }
}
