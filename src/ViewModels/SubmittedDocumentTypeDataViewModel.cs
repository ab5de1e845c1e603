/*
 * Manages the SubmittedDocumentType list. Add and Edit open the edit form, and their callbacks
 * reload Client before the saved row is refreshed by id. Delete removes the selected row, reloads
 * and refreshes. If any step throws, the exception message appears in a box and the list is not
 * refreshed.
 */
using System;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.ViewModels.Controls;
using System.Windows;
using IS.DaldeNia.DAL.Operation;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.UI.Operation.ViewModels
{
    public class SubmittedDocumentTypeDataViewModel : AbstractDataViewModel<SubmittedDocumentType, SubmittedDocumentTypeDAO,
                                                     IDataView<SubmittedDocumentType>>
    {
        #region ctor

        public SubmittedDocumentTypeDataViewModel(DataFormExecuteType executeType, IDataView<SubmittedDocumentType> view)
            : base(executeType, view)
        {
        }

        #endregion

        protected override void Add()
        {
            // Opens an empty form. The callback runs with the saved item.
            _view.EditForm.Execute(ExecuteType.New, null, item =>
            {
                this.Client.Load();
                RefreshCollectionById(item);
            }, EditFormProperties);
        }

        protected override void Edit()
        {
            // Passes only the Id, since the edit model reloads the full record from the database
            // in ReloadAndFill.
            _view.EditForm.Execute(ExecuteType.Open, new SubmittedDocumentType() { Id = SelectedItem.Id }, item =>
            {
                this.Client.Load();
                RefreshCollectionById(item);
            });
        }

        protected override void Delete()
        {
            try
            {
                this.Client.DeleteAndCommit(SelectedItem);
                // Client is reloaded before RefreshCollection so the refresh works from the
                // current server state.
                this.Client.Load();

                RefreshCollection();
            }
            catch (Exception ex)
            {
                _view.ShowMessage(ex.Message, MessageBoxButton.OK, MessageBoxImage.Exclamation);
            }
        }
    }
}
