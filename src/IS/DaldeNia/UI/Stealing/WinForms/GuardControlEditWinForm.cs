using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.NSI.ViewModels;
using IS.DaldeNia.UI.NSI.WinForms;

namespace IS.DaldeNia.UI.Stealing.WinForms
{
    /// <summary>
    /// Edit form that puts a person under guard control: the person's name, INN and birth date (as the register
    /// fills them) with a note, saved in the user's inspectorate.
    /// </summary>
    public class GuardControlEditWinForm : FieldsEditWinForm<GuardControl>
    {
        private readonly PersonView _person;

        public GuardControlEditWinForm(PersonView person)
        {
            _person = person;
        }

        protected override IAbstractEditViewModel<GuardControl> CreateViewModel(ExecuteType executeType, GuardControl item, object[] properties)
        {
            Text = "Сторожевой контроль";
            return new FieldsEditViewModel<GuardControl>(executeType, item, this, x =>
            {
                x.IsPhysicalPerson = _person.IsPhysical;
                x.Name = _person.Name;
                x.INN = _person.IsPhysical ? null : _person.Inn;
                x.BirthDate = _person.BirthDate;
                x.Inspectorate_Id = Current.Inspectorate_Id;
            });
        }

        protected override void AddEditors(IAbstractEditViewModel<GuardControl> viewModel)
        {
            AddText("Наименование", "Name").Properties.ReadOnly = true;
            AddText("ИНН", "INN").Properties.ReadOnly = true;
            AddDate("Дата рождения", "BirthDate").Properties.ReadOnly = true;
            AddText("Примечание", "Note");
        }
    }
}
