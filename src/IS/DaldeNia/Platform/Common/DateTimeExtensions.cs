using System;

namespace IS.DaldeNia.Platform.Common
{
    /// <summary>
    /// Bounds of the day of a moment, for date ranges that take whole days.
    /// </summary>
    public static class DateTimeExtensions
    {
        /// <summary>The first moment of the day (midnight).</summary>
        public static DateTime StartOfDay(this DateTime date)
        {
            return date.Date;
        }

        /// <summary>The last moment of the day (23:59:59.999).</summary>
        public static DateTime EndOfDay(this DateTime date)
        {
            return date.Date.AddDays(1).AddMilliseconds(-1);
        }
    }
}
