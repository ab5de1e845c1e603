using System;
using System.Collections.Generic;

namespace IS.DaldeNia.Platform.Common
{
    /// <summary>
    /// Text of exceptions for the user.
    /// </summary>
    public static class ExceptionHelper
    {
        /// <summary>
        /// The message of the exception and of each inner exception, one a line.
        /// </summary>
        public static string GetFullMessage(this Exception ex)
        {
            var messages = new List<string>();
            for (var e = ex; e != null; e = e.InnerException)
            {
                messages.Add(e.Message);
            }
            return string.Join(Environment.NewLine, messages);
        }
    }
}
