// The platform's form interfaces. The notification forms import the namespace but use none of its types, so it is
// declared here empty.
namespace IS.DaldeNia.UI.Common.Interfaces
{
}
