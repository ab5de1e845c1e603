// The platform's query classes. The notification forms import the namespace but use none of its types, so it is
// declared here empty.
namespace IS.DaldeNia.Platform.DAL.Query
{
}
