/*
 * Builds the edit form shared by the kinds of person. The constructor fixes the window title.
 * CreateViewModel makes a PersonEditViewModel and marks the title when it edits a new version.
 * AddEditors lays out the subclass's own fields first, then the common ones. AddEditors depends on
 * CreateViewModel having made that view model, since it casts to it and takes the activity and
 * region lists from it.
 */
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.NSI.ViewModels;

namespace IS.DaldeNia.UI.NSI.WinForms
{
    /// <summary>
    /// Edit form of a person (T): the fields of its kind (<see cref="AddPersonEditors"/>), then the phone, the kind of
    /// activity and the address in a second column.
    /// </summary>
    public abstract class PersonEditWinForm<T> : FieldsEditWinForm<T>
        where T : Person, new()
    {
        /// <summary>
        /// Kept apart from Text so the new-version title is always built from the plain title, and
        /// the suffix cannot stack on a second call.
        /// </summary>
        private readonly string _title;

        protected PersonEditWinForm(string title)
        {
            _title = title;
            Text = title;
        }

        /// <summary>Adds the editors of the fields of this kind of person.</summary>
        protected abstract void AddPersonEditors(PersonEditViewModel<T> viewModel);

        protected override IAbstractEditViewModel<T> CreateViewModel(ExecuteType executeType, T item, object[] properties)
        {
            var viewModel = new PersonEditViewModel<T>(executeType, item, this);
            if (viewModel.IsNewVersion)
            {
                Text = _title + " — новая версия";
            }
            return viewModel;
        }

        protected override void AddEditors(IAbstractEditViewModel<T> viewModel)
        {
            // This cast holds only because CreateViewModel returns a PersonEditViewModel; an
            // override returning another view model type would fail here.
            var personViewModel = (PersonEditViewModel<T>)viewModel;
            AddPersonEditors(personViewModel);
            AddText("ИНН", "Inn");
            AddText("Телефон", "PhoneNumber");
            AddLookUp("Вид деятельности", "ActivityType_Id", personViewModel.ActivityTypes, "Name", "Id");
            // Every editor added after this goes in the second column: the region lookup and the
            // parts of the address.
            NextColumn();
            AddLookUp("Регион", "Region_Id", personViewModel.Regions, "Name", "Id");
            AddText("Индекс", "ZipCode");
            AddText("Район", "RegionDistrict");
            AddText("Город", "City");
            AddText("Район города", "CityDistrict");
            AddText("Сельское поселение", "RuralSettlement");
            AddText("Населённый пункт", "Village");
            AddText("Улица", "Street");
            AddText("Дом", "HouseNumber");
            AddText("Корпус", "Building");
            AddText("Квартира (офис)", "ApartmentNumber");
            AddText("ОКТМО", "OkatoCode");
        }
    }
}
