/*
 * Async Zxing permission request and check, plus the app's version name.
 */
using System;
using System.Threading.Tasks;

namespace Math.Shared.Interfaces
{
    public interface INativeFunctions
    {
        Task<bool> RequestZxingPermission();
        Task<bool> GetZxingPermission();

        string AppVersionName();
    }
}
