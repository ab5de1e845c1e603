namespace IS.DaldeNia.UI.Certificate.Views
{
    /// <summary>
    /// The person card as its certificate lists see it.
    /// </summary>
    public interface IPersonViewModel
    {
        /// <summary>Reads the person's certificate state again and renews the certificate tab's caption.</summary>
        void UpdateTabLabel();
    }
}
