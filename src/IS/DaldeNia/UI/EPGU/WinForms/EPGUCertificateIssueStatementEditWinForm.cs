using IS.DaldeNia.Core.Data;
using System;
using IS.DaldeNia.UI.AdministrativeViolation.WinForms;
using IS.DaldeNia.UI.Certificate.WinForms;
using IS.DaldeNia.UI.Stealing.WinForms;

namespace IS.DaldeNia.UI.EPGU.WinForms
{
    /// <summary>
    /// Edit form of a portal statement "Удостоверения" for a person. The forms of other modules
    /// the constructor takes (may be null) are not used by this plain form.
    /// </summary>
    public class EPGUCertificateIssueStatementEditWinForm : EPGUStatementEditWinForm<EPGUStatement>
    {
        public EPGUCertificateIssueStatementEditWinForm(Func<AdministrativeViolationEditWinForm> administrativeViolationForm, Func<CommonCertificateIssueEditWinForm> certificateForm,
            Func<GibddDeprivationEditWinForm> gibddDeprivationForm)
            : base("Удостоверения")
        {
        }
    }
}
