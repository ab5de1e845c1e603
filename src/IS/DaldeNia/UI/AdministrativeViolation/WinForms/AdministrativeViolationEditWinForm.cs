namespace IS.DaldeNia.UI.AdministrativeViolation.WinForms
{
    /// <summary>
    /// Edit form of an administrative violation. Not written yet: the portal certificate statement is
    /// given a factory of it and nothing opens it so far.
    /// </summary>
    public class AdministrativeViolationEditWinForm
    {
    }
}
