using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Common.Delegates;

namespace IS.DaldeNia.UI.EPGU.WinForms
{
    /// <summary>
    /// Edit form of a portal statement "Регистрация СМ" for a person. The forms of other modules
    /// the constructor takes (may be null) are not used by this plain form.
    /// </summary>
    public class EPGUCarRegistrationStatementEditWinForm : EPGUStatementEditWinForm<EPGUCarRegistrationStatement>
    {
        public EPGUCarRegistrationStatementEditWinForm(OpenInsuranceCompanyFormDelegate insuranceCompany, OpenLeasingCompanyFormDelegate leasingCompany,
            OpenCarInfoFormDelegate carInfo, OpenStealingFormDelegate stealing, OpenStealingSpecialDocumentFormDelegate stealingSpecialDocument)
            : base("Регистрация СМ")
        {
        }
    }
}
