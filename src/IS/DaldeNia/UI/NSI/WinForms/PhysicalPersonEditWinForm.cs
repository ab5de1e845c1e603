using System.Collections.Generic;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.NSI.ViewModels;

namespace IS.DaldeNia.UI.NSI.WinForms
{
    /// <summary>
    /// Edit form of a physical person: name, sex, birth, identity document and OGRNIP, with the common fields.
    /// </summary>
    public class PhysicalPersonEditWinForm : PersonEditWinForm<PhysicalPerson>
    {
        private static readonly List<KeyValuePair<bool, string>> _sexes = new List<KeyValuePair<bool, string>>
        {
            new KeyValuePair<bool, string>(true, "Мужской"),
            new KeyValuePair<bool, string>(false, "Женский")
        };

        public PhysicalPersonEditWinForm()
            : base("Физическое лицо")
        {
        }

        protected override void AddPersonEditors(PersonEditViewModel<PhysicalPerson> viewModel)
        {
            AddText("Фамилия", "Surname");
            AddText("Имя", "Firstname");
            AddText("Отчество", "Middlename");
            AddLookUp("Пол", "Sex", _sexes, "Value", "Key");
            AddDate("Дата рождения", "BirthDate");
            AddText("Место рождения", "Birthplace");
            AddLookUp("Документ", "IdentityDocumentType_Id", viewModel.IdentityDocumentTypes, "Name", "Id");
            AddText("Серия и номер", "IdentityDocumentNumber");
            AddText("Кем выдан", "IdentityDocumentIssued");
            AddDate("Дата выдачи", "IdentityDocumentIssueDate");
            AddText("ОГРНИП", "Ogrnip");
        }
    }
}
