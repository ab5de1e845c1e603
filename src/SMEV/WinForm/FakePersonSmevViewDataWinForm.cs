/*
 * A data form over PersonSmevView that adds nothing to its base; the constructor is empty.
 */
using IS.DaldeNia.Core.Data.Domain.NSI.Person.Views;
using IS.DaldeNia.UI.Common.WinForms;

namespace IS.DaldeNia.UI.Operation.SMEV.WinForm
{
    public class FakePersonSmevViewDataWinForm : AbstractDataWinForm<PersonSmevView>
    {
        public FakePersonSmevViewDataWinForm()
        {
        }
    }
}
