using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.NSI.ViewModels;
using IS.DaldeNia.UI.NSI.WinForms;

namespace IS.DaldeNia.UI.Stealing.WinForms
{
    /// <summary>
    /// Dialog of the note shared by several persons put under guard control: OK hands back a record holding the note
    /// (not saved), Cancel hands back null, which cancels the batch.
    /// </summary>
    public class GuardControlGeneralNoteEditWinForm : FieldsEditWinForm<GuardControl>, IExecutableDataForm<GuardControl>
    {
        public void Execute(DataFormExecuteType executeType, AfterExecuteAction<GuardControl> after, params object[] properties)
        {
            GuardControl result = null;
            Execute(ExecuteType.Create, null, x => result = x);
            if (after != null)
            {
                after(result);
            }
        }

        protected override IAbstractEditViewModel<GuardControl> CreateViewModel(ExecuteType executeType, GuardControl item, object[] properties)
        {
            Text = "Общее примечание сторожевого контроля";
            return new FieldsEditViewModel<GuardControl>(executeType, item, this, null, false);
        }

        protected override void AddEditors(IAbstractEditViewModel<GuardControl> viewModel)
        {
            AddText("Примечание", "Note");
        }
    }
}
