/*
 * Lets the user tick persons in a grid and write one chosen OKATO code, or an empty string, into
 * each ticked person's record in one pass. CreateDataViewModel builds a PersonFillOkatoViewModel
 * and points the grid, bar manager and both lookups at it, and most handlers dereference
 * _viewModel, so they rely on it having run first. Choosing an inspectorate reloads the OKATO list
 * and filters the grid by that inspectorate's code. The tick column writes straight into
 * PersonView.IsChecked. btnFillOkato_Click counts those flags and asks for confirmation, then
 * FillOKATO sends one update per ticked row and refreshes the view model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.Core;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinControls;
using IS.DaldeNia.UI.NSI.Forms;
using IS.DaldeNia.UI.Operation.SMEV;
using IS.DaldeNia.UI.Operation.ViewModels;
using IS.DaldeNia.UI.Registration.Views;
using IS.DaldeNia.UI.Stealing.WinForms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;

namespace IS.DaldeNia.UI.Operation.WinControls
{
    /// <summary>
    /// Класс "Форма массового заполнения ОКТМО"
    /// </summary>
    public partial class PersonFillOkatoWinForm : FakePersonDataWinForm, IPersonDataView
    {
        /// <summary>
        /// Модель представления
        /// </summary>
        private PersonFillOkatoViewModel _viewModel;

        public PersonFillOkatoWinForm()
        {
            InitializeComponent();
            // A main installation starts with no inspectorate, so the grid is unfiltered. Any
            // other installation is pinned to its own inspectorate, and the lookup is disabled so
            // it can't be switched. These EditValue assignments fire
            // cbInspection_EditValueChanged, but _viewModel is still null here, so that handler
            // does nothing yet.
            if (Platform.DAL.Common.Current.IsMain)
            {
                cbInspection.EditValue = null;
            }
            else
            {
                cbInspection.EditValue = Platform.DAL.Common.Current.Inspectorate.Code;
                cbInspection.Enabled = false;
            }
        }

        /// <summary>
        /// gcData is handed to the base form as the only grid it manages.
        /// </summary>
        protected override List<DataGridControl> ListDataGridControls => new List<DataGridControl> { gcData };

        /// <summary>
        /// Runs the base save first and then lets the view model store the inspectorate code. The
        /// null check covers a save made before CreateDataViewModel has built a view model.
        /// </summary>
        public override void SaveForm()
        {
            base.SaveForm();
            if (_viewModel != null)
            {
                _viewModel.SaveInspectorateCode();
            }
        }

        /// <summary>
        /// Builds the view model and rebinds every data source to it. executeType goes to the view
        /// model and properties is ignored. _viewModel is replaced on each call, so the grid and
        /// lookups point at the latest instance.
        /// </summary>
        protected override IAbstractDataViewModel<PersonView> CreateDataViewModel(DataFormExecuteType executeType, object[] properties)
        {
            _viewModel = new PersonFillOkatoViewModel(executeType, this);
            personDataViewModelBindingSource.DataSource = _viewModel;
            inspectorateBindingSource.DataSource = _viewModel.InspectorateList;
            okatoBindingSource.DataSource = _viewModel.OkatoCodeCollection;
            gcData.ViewModel = _viewModel;
            bmData.ViewModel = _viewModel;
            return _viewModel;
        }

        /// <summary>
        /// Each IPersonDataView member here creates a new form on every access, so callers never
        /// share an instance.
        /// </summary>
        IExecutableDataForm<SMEVQuestion> IPersonDataView.SMEVQuestionDataForm => new SMEVQuestionDataWinForm();

        IExecutableForm<GuardControl> IPersonDataView.SetGuardControl(PersonView personView)
        {
            // When no person is passed, the grid's selected person is used.
            return new GuardControlEditWinForm(personView ?? _viewModel.SelectedItem);
        }

        IExecutableForm<PhysicalPerson> IPersonDataView.PhysicalPersonEditForm => new NSI.WinForms.PhysicalPersonEditWinForm();

        IExecutableForm<JuridicalPerson> IPersonDataView.JuridicalPersonEditForm => new NSI.WinForms.JuridicalPersonEditWinForm();

        IExecutableForm<Platform.Core.Data.PaymentDocument> IPersonDataView.PrintPaymentPP => new NSI.WinForms.PaymentDocumentPrintEditWinForm();

        /// <summary>
        /// Both payment print members return the same form type.
        /// </summary>
        IExecutableForm<Platform.Core.Data.PaymentDocument> IPersonDataView.PrintPaymentKV => new NSI.WinForms.PaymentDocumentPrintEditWinForm();

        IExecutableDataForm IPersonDataView.LoadFromExcelPhysicalPerson => new LoadFromExcelPhysicalPerson.LoadFromExcelPhysicalPersonWinForm();

        IExecutableForm<PersonView> IPersonDataView.PersonOperationForm => new PersonOperationWinForm();

        IExecutableDataForm<GuardControl> IPersonDataView.LoadFormGeneralNotesForGControl => new GuardControlGeneralNoteEditWinForm();

        private void PersonDataWinForm_Shown(object sender, EventArgs e)
        {

        }

        private void edPersonSearch_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // The typed text is trimmed and its quotes are doubled so the filter literal stays
            // well formed: typing a'b gives Contains([Name], 'a''b'). Empty text clears the Name
            // filter.
            if (!string.IsNullOrEmpty(((DevExpress.XtraEditors.TextEdit)sender).Text))
                colName2.FilterInfo = new DevExpress.XtraGrid.Columns.ColumnFilterInfo(string.Format("Contains([Name], '{0}')", ((DevExpress.XtraEditors.TextEdit)sender).Text.Trim().Replace("'", "''")));
            else
                colName2.FilterInfo = new DevExpress.XtraGrid.Columns.ColumnFilterInfo();
        }

        private void gvData_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
            // Negative handles have no PersonView behind them, so only data rows are coloured.
            // When both flags are set, the constraint colour wins.
            if (e.RowHandle > -1)
            {
                PersonView person = (PersonView)gvData.GetRow(e.RowHandle);
                if (person != null)
                {
                    if (person.IsInConstraint == true)
                    {
                        e.Appearance.BackColor = Options.ConstraintColor;
                    }
                    else if (person.IsDeprivation == true)
                    {
                        e.Appearance.BackColor = Options.DeprivationColor;
                    }
                }
            }
        }

        private void edPersonSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                gvData.Focus();
            }
            else if (e.KeyCode == Keys.Return)
            {
                // Return opens the operation form for the view model's current selection, and Tab
                // only moves focus into the grid.
                _viewModel.OpenPersonOperation();
            }
        }

        private void ChangeGroupPerson()
        {
            _viewModel.ChangePersonGroup();
        }

        private void SetGibddDeprivation()
        {
            var personView = _viewModel.SelectedItem;
            // Only physical persons are offered the deprivation form. For anyone else, or when the
            // answer is No, nothing happens.
            if (personView.IsPhysical && ShowMessage("Добавить в лишение по материалам ГИБДД?", System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Warning) == System.Windows.MessageBoxResult.Yes)
            {
                new Stealing.WinForms.GibddDeprivationEditWinForm(personView).Execute(ExecuteType.Add);
            }
        }

        private void SMEVQuestion()
        {
            _viewModel.SMEVQuestion();
        }

        private void splitterControl1_SplitterMoved(object sender, SplitterEventArgs e)
        {

        }

        /// <summary>
        /// type 2 shows the contact, representative and registration columns. type 1 shows the
        /// attraction, certificate and encumbrance columns. Any other value leaves both sets
        /// hidden.
        /// </summary>
        private void ChangeVisibleColumn(int type)
        {
            // Every optional column is hidden first, so switching from 1 to 2 doesn't leave type-1
            // columns on screen.
            colArchivedAttractionCount.Visible = false;
            colCertificateSerieNumber.Visible = false;
            colIsInConstraint.Visible = false;
            colIsInLeasing.Visible = false;
            colIsInMortgage.Visible = false;
            colRegisteredAttractionCount.Visible = false;
            colTempCertificateSerieNumber.Visible = false;
            colTempRegistrationCount.Visible = false;
            colTimeResolutionSerieNumber.Visible = false;
            colIsDeprivation.Visible = false;

            colEmail.Visible = false;
            colFax.Visible = false;
            colCitizenship.Visible = false;
            colSexText.Visible = false;
            colCreatedInspectorateCode.Visible = false;
            colRuralSettlement.Visible = false;
            colFactualAdres.Visible = false;
            colBirthplace.Visible = false;
            colEmpoweredFullName.Visible = false;
            colEmpoweredIdentityDocument.Visible = false;
            colEmpoweredIdentityDocumentIssuedate.Visible = false;
            colEmpoweredIdentityDocumentIssued.Visible = false;
            colRegistrationPlace.Visible = false;
            colRegistrationDate.Visible = false;
            colEmpoweredAuthorityDocumentNumber.Visible = false;
            colEmpoweredAuthorityDocumentType.Visible = false;
            colEmpoweredAuthorityDocumentBeginDate.Visible = false;
            colEmpoweredAuthorityDocumentEndDate.Visible = false;

            if (type == 2)
            {
                colEmail.Visible = true;
                colFax.Visible = true;
                colCitizenship.Visible = true;
                colSexText.Visible = true;
                colCreatedInspectorateCode.Visible = true;
                colRuralSettlement.Visible = true;
                colFactualAdres.Visible = true;
                colBirthplace.Visible = true;
                colEmpoweredFullName.Visible = true;
                colEmpoweredIdentityDocument.Visible = true;
                colEmpoweredIdentityDocumentIssuedate.Visible = true;
                colEmpoweredIdentityDocumentIssued.Visible = true;
                colRegistrationPlace.Visible = true;
                colRegistrationDate.Visible = true;
                colEmpoweredAuthorityDocumentNumber.Visible = true;
                colEmpoweredAuthorityDocumentType.Visible = true;
                colEmpoweredAuthorityDocumentBeginDate.Visible = true;
                colEmpoweredAuthorityDocumentEndDate.Visible = true;
            }
            else if (type == 1)
            {
                colArchivedAttractionCount.Visible = true;
                colCertificateSerieNumber.Visible = true;
                colIsInConstraint.Visible = true;
                colIsInLeasing.Visible = true;
                colIsInMortgage.Visible = true;
                colRegisteredAttractionCount.Visible = true;
                colTempCertificateSerieNumber.Visible = true;
                colTempRegistrationCount.Visible = true;
                colTimeResolutionSerieNumber.Visible = true;
                colIsDeprivation.Visible = true;
            }
        }

        private void ceIsFullInformation_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void cbInspectorate_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The Glyph button is the "Все" button, and clearing the selection means no
            // inspectorate.
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph)
                _viewModel.SelectedInspectorate = null;
        }

        private void PersonDataWinForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Works like the close handler further down: the form is hidden instead of closed.
            Hide();

            e.Cancel = true;
        }

        private void tlPersonGroup_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            // The group filter is picked by the node's display text. "Физические лица" keeps
            // PersonGroup_Id 1, "Юридические лица" keeps 2, and any other node clears the filter.
            var clickedText = e.Node.GetDisplayText(0);
            if (clickedText == "Физические лица")
            {
                colPersonGroup_Id.FilterInfo = new ColumnFilterInfo("[PersonGroup_Id] = '1'");
            }
            else if (clickedText == "Юридические лица")
            {
                colPersonGroup_Id.FilterInfo = new ColumnFilterInfo("[PersonGroup_Id] = '2'");
            }
            else
            {
                colPersonGroup_Id.FilterInfo = new ColumnFilterInfo();
            }
        }

        private void btnShowPersonLightFull_Click(object sender, EventArgs e)
        {

        }

        private void rbOwner_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Copies the tick into the PersonView while the cell is still being edited, so IsChecked
        /// is already current for the counts in btnFillOkato_Click. Only the IsChecked column and
        /// non-null values are handled, and nothing is written while the collection has no current
        /// item.
        /// </summary>
        private void gvData_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            if (e.Column.FieldName == "IsChecked")
            {
                if (e.Value != null)
                {
                    if (_viewModel.DataCollection.CurrentItem != null)
                    {
                        var person = gvData.GetRow(e.RowHandle) as PersonView;
                        if (person != null)
                        {
                            person.IsChecked = (bool)(e.Value);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the list in on-screen order, after filtering and sorting, by mapping each visible
        /// index to its row handle. Any row that isn't a PersonView is added as null.
        /// </summary>
        public List<PersonView> VisibleRows
        {
            get
            {
                List<PersonView> list = new List<PersonView>();
                for (int i = 0; i < gvData.RowCount; i++)
                {
                    PersonView row = gvData.GetRow(gvData.GetVisibleRowHandle(i)) as PersonView;
                    list.Add(row);
                }
                return list;
            }
        }

        public void UpdateDataTable()
        {
            // Redraws the grid from its current source without asking the view model to reload.
            gcData.RefreshDataSource();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            _viewModel.Refresh();
        }

        /// <summary>
        /// Closing hides the form and cancels, so the instance and its ticks, filters and
        /// selections survive until it is shown again.
        /// </summary>
        private void PersonFillOkatoWinForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            Hide();

            e.Cancel = true;
        }

        private void cbInspection_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The "Все" button clears the inspectorate. cbInspection_EditValueChanged then drops
            // the grid filter and reloads the OKATO list for no inspectorate.
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph)
                cbInspection.EditValue = null;
        }

        private void button1_Click(object sender, EventArgs e)
        {

        }

        private void FillOKATO()
        {
            // entityCount is the ticked total and serves as the progress denominator. The loop
            // only reaches the division for ticked rows, so a zero count never gets that far.
            var entityCount = (_viewModel.DataCollection.SourceCollection as List<PersonView>).Where(x => x.IsChecked == true).Count();
            var currentCount = 0;
            MdiManager.ShowProgress();
            // This one unit of work carries every update command of the run.
            var UOW = new UnitOfWork(false);
            try
            {
                foreach (var item in _viewModel.DataCollection.SourceCollection as List<PersonView>)
                {
                    if (item.IsChecked == true)
                    {
                        // The chosen code is passed as {0}, or an empty string when no code is
                        // selected, and the person's Id as {1}. Every ticked row receives the same
                        // code.
                        UOW.ExecuteCommand("update dbo.PersonSet set OkatoCode = {0} where id = {1} ",
                        cbOKATO.EditValue == null ? string.Empty : (cbOKATO.GetSelectedDataRow() as Platform.Core.Data.OKATO).Code, item.Id); 
                        // Progress is the share of ticked rows done so far. With 8 ticked, the
                        // third update gives 3 / 8 * 100 = 37.5, which the cast turns into 37.
                        MdiManager.SetProgress((int)((float)(++currentCount) / (float)entityCount * 100));
                    }
                }
                // The reported count is recounted from the IsChecked flags, not from the commands
                // that ran.
                MdiManager.ShowMessage(string.Format("Операция выполнена успешно. Изменено {0} строк",
                    (_viewModel.DataCollection.SourceCollection as List<PersonView>).Where(x => x.IsChecked == true).Count()),
                    null, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Information);
            }
            catch (Exception ex)
            {
                // On any exception the loop stops at that row and only the exception's message is
                // shown.
                MdiManager.ShowMessage(string.Format("Ошибка выполнения операции: {0}", ex.Message));
            }
            // Hiding the progress and refreshing the view model run on both the success and the
            // error path.
            MdiManager.HideProgress();
            _viewModel.Refresh();
        }

        private void btnFillOkato_Click(object sender, EventArgs e)
        {
            string message = "";
            // filledOkatoCount counts ticked persons whose current code would be overwritten. It is joined into
            // the text directly, while {0} is left for the total ticked count below.
            int filledOkatoCount = (_viewModel.DataCollection.SourceCollection as List<PersonView>).Where(x => x.IsChecked == true && !string.IsNullOrEmpty(x.OKATOCode)).Count();
            // The wording depends on whether a code is chosen and whether any ticked person
            // already has one. With no code chosen, the operation clears the codes.
            if (cbOKATO.EditValue != null)
            {
                if (filledOkatoCount > 0)
                {
                    message = "Отмечено {0} записей. Количество лиц с заполненным ОКТМО: " + filledOkatoCount + ". Данная операция изменит ОКТМО у всех выбранных лиц. Вы действительно хотите продолжить?";
                }
                else
                {
                    message = "Отмечено {0} записей. Вы действительно хотите запустить операцию присвоения ОКТМО выбранным лицам?";
                }
            }
            else
            {
                message = "Отмечено {0} записей, но не выбран код ОКТМО. Данная операция удалит ОКТМО у выбранных лиц. Вы действительно хотите продолжить?";
            }
            // FillOKATO runs only after a Yes. {0} is the ticked total: with 5 ticked, 2 of them
            // already coded, the text begins "Отмечено 5 записей" and names 2 as already filled.
            if (MdiManager.ShowMessage(string.Format(message, (_viewModel.DataCollection.SourceCollection as List<PersonView>).Where(x => x.IsChecked == true).Count()),
                    null, System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Warning) == System.Windows.MessageBoxResult.Yes)
            {
                FillOKATO();
            }
        }

        private void cbInspection_EditValueChanged(object sender, EventArgs e)
        {
            if(_viewModel != null)
            {
                // A null EditValue, from the "Все" button or a main installation's start, means no
                // inspectorate. Null is then passed for the id and the grid filter is cleared.
                var selected = (sender as DevExpress.XtraEditors.LookUpEdit).EditValue == null ? null : (sender as DevExpress.XtraEditors.LookUpEdit).GetSelectedDataRow() as Platform.Core.Data.Inspectorate;
                _viewModel.UpdateOkatoCodeCollection(selected?.Id);
                // Both data sources are reassigned so the OKATO lookup shows the collection the
                // view model holds after the update.
                okatoBindingSource.DataSource = _viewModel.OkatoCodeCollection;
                cbOKATO.Properties.DataSource = okatoBindingSource;
                if(selected != null)
                {
                    // The grid is limited to the chosen inspectorate's code, with any quotes in
                    // the code doubled inside the literal.
                    colInspectorateCode.FilterInfo = new ColumnFilterInfo(string.Format("[InspectorateCode] = '{0}'", Convert.ToString((cbInspection.GetSelectedDataRow() as Platform.Core.Data.Inspectorate).Code).Replace("'", "''")));
                }
                else
                {
                    colInspectorateCode.ClearFilter();
                }
                // AllowFilter is set back to false after every change, as in the designer, so this
                // filter can't be changed from the column header.
                colInspectorateCode.OptionsFilter.AllowFilter = false;
                
            }
        }
    }
}
