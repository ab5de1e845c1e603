using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Common.Delegates;

namespace IS.DaldeNia.UI.EPGU.WinForms
{
    /// <summary>
    /// Edit form of a portal statement "Участие в комиссиях по рассм. претензий" for a person. The forms of other modules
    /// the constructor takes (may be null) are not used by this plain form.
    /// </summary>
    public class EPGUPretentionComissionEditWinForm : EPGUStatementEditWinForm<EPGUPretentionComission>
    {
        public EPGUPretentionComissionEditWinForm(OpenInsuranceCompanyFormDelegate insuranceCompany)
            : base("Участие в комиссиях по рассм. претензий")
        {
        }
    }
}
