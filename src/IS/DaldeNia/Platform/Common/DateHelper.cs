using System;
using System.Globalization;

namespace IS.DaldeNia.Platform.Common
{
    /// <summary>
    /// Dates typed by people or read from files.
    /// </summary>
    public static class DateHelper
    {
        private static readonly CultureInfo Russian = new CultureInfo("ru-RU");

        /// <summary>
        /// Reads a date written the Russian way (dd.MM.yyyy, a time may follow); gives false and null for empty or wrong
        /// text (31.02.1980, "abc").
        /// </summary>
        public static bool TryParse(string text, out DateTime? date)
        {
            DateTime value;
            if (!string.IsNullOrWhiteSpace(text) && DateTime.TryParse(text.Trim(), Russian, DateTimeStyles.None, out value))
            {
                date = value;
                return true;
            }
            date = null;
            return false;
        }
    }
}
