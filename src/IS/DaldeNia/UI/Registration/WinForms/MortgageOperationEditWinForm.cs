/*
 * Edits a pledge's date and note through the platform's field form.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.NSI.ViewModels;
using IS.DaldeNia.UI.NSI.WinForms;

namespace IS.DaldeNia.UI.Registration.WinForms
{
    /// <summary>
    /// The pledge (mortgage) of machines in its plainest edit form: its date and note.
    /// </summary>
    public class MortgageOperationEditWinForm : FieldsEditWinForm<MortgageOperation>
    {
        protected override IAbstractEditViewModel<MortgageOperation> CreateViewModel(ExecuteType executeType, MortgageOperation item, object[] properties)
        {
            Text = "Залог";
            // The null initializer means a new pledge gets no default values here; the kind of
            // opening and the item pass straight to the view model, and the properties are unused.
            return new FieldsEditViewModel<MortgageOperation>(executeType, item, this, null);
        }

        protected override void AddEditors(IAbstractEditViewModel<MortgageOperation> viewModel)
        {
            AddDate("Дата", "OperationDate");
            AddText("Примечание", "Note");
        }
    }
}
