// The platform's WPF controls. The notification register's view model imports the namespace but uses none of its
// types, so it is declared here empty.
namespace IS.DaldeNia.UI.Common.Wpf.Controls
{
}
