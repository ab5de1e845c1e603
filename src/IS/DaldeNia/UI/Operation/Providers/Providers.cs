// The namespace of the module's providers. The notification form (WinForms/NotificationEditWinForm.cs) imports it
// but uses none of its types, so it is declared here empty.
namespace IS.DaldeNia.UI.Operation.Providers
{
}
