namespace IS.DaldeNia.UI.NSI.Forms
{
    /// <summary>
    /// View model of the list of selected persons; the mass OKTMO fill form's designer names it only as the type of
    /// an unused binding source.
    /// </summary>
    public class SelectedPersonDataViewModel
    {
    }
}
