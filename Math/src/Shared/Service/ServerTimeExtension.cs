using System;

namespace Math.Shared.Service
{
    public static class ServerTimeExtension
    {
        /// <summary>
        /// Unix time in seconds to local time. A millisecond value is out of range and throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static DateTime ServerTimeToLocal(this long seconds) => DateTimeOffset.FromUnixTimeSeconds(seconds).LocalDateTime;
    }
}
