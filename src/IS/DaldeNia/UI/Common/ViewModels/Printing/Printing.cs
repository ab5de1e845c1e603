// The medical certificate operation's view model (MedicalCertificateOperationEditViewModel) imports this namespace but uses none of its types, so it is declared here empty.
namespace IS.DaldeNia.UI.Common.ViewModels.Printing
{
}
