using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.UI.Common.WinForms;

namespace IS.DaldeNia.UI.Operation.USMT
{
    /// <summary>
    /// Base of the list of certificates issued in other regions; the list form itself is in
    /// USMT/USMTCommonCertificateOperationDataWinForm.Designer.cs.
    /// </summary>
    public class FakeUSMTCommonCertificateOperationDataWinForm : AbstractDataWinForm<USMTCommonCertificateOperationView>
    {
    }
}
