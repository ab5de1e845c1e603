// The USMT deregistration list (USMTCarDeregistrationOperationViewModel) imports this namespace but uses none of its
// types, so it is declared here empty.
namespace IS.DaldeNia.UI.Payment.WinForms
{
}
