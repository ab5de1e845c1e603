// The namespace of the table commands. Files of this module import it (the portal and SMS message lists) but use
// none of its types, so it is declared here empty.
namespace IS.DaldeNia.UI.Common.ViewModels.Commands.TableCommands
{
}
