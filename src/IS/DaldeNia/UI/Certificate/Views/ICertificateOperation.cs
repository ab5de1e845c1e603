using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Certificate.Views
{
    /// <summary>
    /// The list of the person's certificates or temporary certificates.
    /// </summary>
    public interface ICertificateOperation : IOperationDataView<CommonCertificateOperation>
    {
    }
}
