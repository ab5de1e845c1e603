using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Common.Delegates;

namespace IS.DaldeNia.UI.EPGU.WinForms
{
    /// <summary>
    /// Edit form of a portal statement "Техосмотр" for a person. The forms of other modules
    /// the constructor takes (may be null) are not used by this plain form.
    /// </summary>
    public class EPGUCarCheckupStatementEditWinForm : EPGUStatementEditWinForm<EPGUStatement>
    {
        public EPGUCarCheckupStatementEditWinForm(OpenInsuranceCompanyFormDelegate insuranceCompany, OpenPrintDeclarationOnMoreCarWinFormDelegate printDeclaration,
            OpenCheckupRegisteredCarOperationEditWinFormDelegate checkupRegistered, OpenCheckupOnGroupCarDataWinFormDelegate checkupOnGroup,
            OpenCheckupOtherInspectorateEditWinFormDelegate checkupOther, OpenActCheckupOnMoreCarEditWinFormDelegate actCheckup,
            OpenCarInfoFormDelegate carInfo, OpenStealingFormDelegate stealing, OpenStealingSpecialDocumentFormDelegate stealingSpecialDocument,
            OpenRegisterCheckupOperationDataWinFormDelegate registerCheckup, OpenRegisterCheckupOtherInspectorateDataWinFormDelegate registerCheckupOther)
            : base("Техосмотр")
        {
        }
    }
}
