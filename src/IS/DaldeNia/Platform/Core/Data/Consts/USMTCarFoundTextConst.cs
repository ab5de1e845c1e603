namespace IS.DaldeNia.Platform.Core.Data.Consts
{
    /// <summary>
    /// Notes a USMT row gets when its machine search found more than one car.
    /// </summary>
    public static class USMTCarFoundTextConst
    {
        public const string FoundMoreThanOne = "Найдено более одной машины";

        /// <summary>Several cars found by the short (registration) search.</summary>
        public const string FoundMoreThanOneShortFound = "Найдено более одной машины (краткий поиск)";
    }
}
