namespace IS.DaldeNia.Platform.Common.Parsers
{
    /// <summary>
    /// Shortens strings for captions.
    /// </summary>
    public static class StringParser
    {
        /// <summary>
        /// A text longer than <paramref name="maxLength"/> keeps its first <paramref name="head"/> and last
        /// <paramref name="tail"/> characters with "…" between them.
        /// </summary>
        public static string CatMiddleString(string text, int maxLength, int head, int tail)
        {
            if (text == null || text.Length <= maxLength)
            {
                return text;
            }
            return text.Substring(0, head) + "…" + text.Substring(text.Length - tail);
        }
    }
}
