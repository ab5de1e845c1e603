// The portal (EPGU) module's common classes. The notification register's view model imports the namespace but uses
// none of its types, so it is declared here empty.
namespace IS.DaldeNia.UI.EPGU.Common
{
}
