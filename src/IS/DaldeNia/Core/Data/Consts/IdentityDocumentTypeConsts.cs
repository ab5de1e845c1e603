namespace IS.DaldeNia.Core.Data.Consts
{
    /// <summary>
    /// Ids of the identity document types the code tells apart.
    /// </summary>
    public static class IdentityDocumentTypeConsts
    {
        /// <summary>Passport of a citizen of the Russian Federation.</summary>
        public const long PassportRF = 1;
    }
}
