// The person's operation journal (OperationDataControlViewModel, OperationBlankExcelManager) imports this namespace but uses
// none of its types, so it is declared here empty.
namespace IS.DaldeNia.UI.Registration.Models
{
}
