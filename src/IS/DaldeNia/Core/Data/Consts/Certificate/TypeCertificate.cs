namespace IS.DaldeNia.Core.Data.Consts.Certificate
{
    /// <summary>
    /// The kind of certificate a print is made for.
    /// </summary>
    public enum TypeCertificate
    {
        /// <summary>The main certificate (not a temporary one).</summary>
        Main = 1
    }
}
