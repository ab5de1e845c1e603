// The operation module's query classes. The notification form imports the namespace but uses none of its types, so
// it is declared here empty.
namespace IS.DaldeNia.DAL.Operation.Query
{
}
