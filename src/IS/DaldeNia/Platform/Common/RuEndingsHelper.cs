namespace IS.DaldeNia.Platform.Common
{
    /// <summary>
    /// Russian word forms after a number ("1 лица", "2 лиц", "5 лиц").
    /// </summary>
    public static class RuEndingsHelper
    {
        /// <summary>
        /// "Лицо" in the genitive after a number: for 1, for 2-4, for 5 and more.
        /// </summary>
        public static readonly string[] personGenitiveEndings = { "лица", "лиц", "лиц" };

        /// <summary>
        /// The form of the word for the number: endings[0] for 1, 21 …; endings[1] for 2-4, 22-24 …; endings[2] for the
        /// rest (5-20, 11-14 …).
        /// </summary>
        public static string getNumEnding(int number, string[] endings)
        {
            int n = System.Math.Abs(number) % 100;
            if (n >= 11 && n <= 19)
            {
                return endings[2];
            }
            switch (n % 10)
            {
                case 1:
                    return endings[0];
                case 2:
                case 3:
                case 4:
                    return endings[1];
                default:
                    return endings[2];
            }
        }
    }
}
