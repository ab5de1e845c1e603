using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.NSI.ViewModels;

namespace IS.DaldeNia.UI.NSI.WinForms
{
    /// <summary>
    /// Edit form of a juridical person: name, OGRN and KPP, with the common fields.
    /// </summary>
    public class JuridicalPersonEditWinForm : PersonEditWinForm<JuridicalPerson>
    {
        public JuridicalPersonEditWinForm()
            : base("Юридическое лицо")
        {
        }

        protected override void AddPersonEditors(PersonEditViewModel<JuridicalPerson> viewModel)
        {
            AddText("Наименование", "Fullname");
            AddText("ОГРН", "Ogrn");
            AddText("КПП", "Kpp");
        }
    }
}
