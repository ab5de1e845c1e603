namespace IS.DaldeNia.UI.AdministrativeViolation.WinForms
{
    /// <summary>
    /// Edit form of an administrative violation. Not written yet: the portal certificate statement (issue 9) is
    /// given a factory of it and nothing opens it so far.
    /// </summary>
    public class AdministrativeViolationEditWinForm
    {
    }
}
