/*
 * Builds the edit form of an operation from the editors the base form lays out. CreateViewModel
 * makes the view model and points the shared binding source at it. CreateEditViewModel then stacks
 * further rows below the base layout. Which rows appear depends on the view model's flags: the
 * count, the no-fee box, engine power, the special document, the fee labels and the statement
 * button. The vertical position in _top only grows as rows are added, and the form is finally
 * resized to fit it.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Utils;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.EPGU.WinForms;
using IS.DaldeNia.UI.NSI.WinForms;
using IS.DaldeNia.UI.Operation.ViewModels;
using IS.DaldeNia.UI.Operation.Views;

namespace IS.DaldeNia.UI.Operation.WinForms
{
    /// <summary>
    /// The edit form of an ordinary operation of the journal: date and note of the operation, then what the view model
    /// shows of its fees (the list, the sums, the count of identical operations, "не взимать плату", the exam flags), and the
    /// button that opens the portal statement the operation was made from.
    /// </summary>
    public class OperationEditWinForm : FieldsEditWinForm<Platform.Core.Data.Operation>, IOperationEditViewForEPGU
    {
        /// <summary>
        /// Set in CreateViewModel and read throughout CreateEditViewModel, so the base call there
        /// must have created it first.
        /// </summary>
        private OperationEditViewModel _operationViewModel;
        private readonly BindingSource _viewModelBindingSource = new BindingSource();
        /// <summary>
        /// The y position of the next added row; each helper places its controls here and then
        /// advances it.
        /// </summary>
        private int _top;

        public IExecutableForm<EPGUEducationLicenseStatement> EPGUEducationLicenseStatementEditForm { get { return new EPGUEducationLicenseStatementEditWinForm(); } }

        public IExecutableForm<EPGUPretentionComission> EPGUPretentionComissionEditForm { get { return new EPGUPretentionComissionEditWinForm(null); } }

        public IExecutableForm<EPGUTechnicalEstimation> EPGUTechnicalEstimationEditForm { get { return new EPGUTechnicalEstimationEditWinForm(null, null, null); } }

        public IExecutableForm<EPGUCarRegistrationStatement> EPGUCarRegistrationStatementEditForm { get { return new EPGUCarRegistrationStatementEditWinForm(null, null, null, null, null); } }

        protected override IAbstractEditViewModel<Platform.Core.Data.Operation> CreateViewModel(ExecuteType executeType,
            Platform.Core.Data.Operation item, object[] properties)
        {
            // A null properties array becomes an empty one, so the view model always receives an
            // array.
            _operationViewModel = new OperationEditViewModel(executeType, item, properties ?? new object[0], this);
            // AddEditor and AddLabel bind to this source by member name, so it must point at the
            // view model before they run.
            _viewModelBindingSource.DataSource = _operationViewModel;
            Text = "Операция";
            return _operationViewModel;
        }

        protected override void AddEditors(IAbstractEditViewModel<Platform.Core.Data.Operation> viewModel)
        {
            AddDate("Дата операции", "OperationDate");
            AddText("Примечание", "Note");
        }

        protected override IAbstractEditViewModel<Platform.Core.Data.Operation> CreateEditViewModel(ExecuteType executeType,
            Platform.Core.Data.Operation item, object[] properties)
        {
            var viewModel = base.CreateEditViewModel(executeType, item, properties);
            // Added rows start 40 pixels above the bottom edge the base call left, so this line
            // must come after base.CreateEditViewModel.
            _top = ClientSize.Height - 40;
            bool readOnly = viewModel.IsReadOnly;
            // The count editor is added only when the flag is exactly Always; any other visibility
            // value leaves it out.
            if (_operationViewModel.VisibleSpinEdit == LayoutVisibility.Always)
            {
                AddEditor("Количество операций", new TextEdit(), "NumberOperations", readOnly);
            }
            if (_operationViewModel.IsCheckBoxIsNotPaymentShow)
            {
                // The box shows and sets the operation's IsNotPayment; the view model's flag, which zeroes the fees, follows it.
                var notPayment = new CheckEdit();
                notPayment.EditValueChanged += (sender, e) => _operationViewModel.IsNotPayment = notPayment.Checked;
                AddEditor("Не взимать плату", notPayment, "IsNotPayment", readOnly, viewModel.Model);
            }
            if (_operationViewModel.IsShowEnginePower)
            {
                AddEditor("Мощность двигателя", new TextEdit(), "EnginePower", readOnly);
            }
            if (_operationViewModel.IsSpecialDocumentVisible)
            {
                // The text is fixed when the form is built (member is null), so a later change to
                // the special document does not update it.
                AddLabel("Специальный документ", _operationViewModel.SpecialDocument.HasSpecialDocument ? "есть" : "нет", null);
            }
            // These five labels have no fixed text; each label's binding to the named view model
            // member fills it.
            AddLabel("Платные действия", null, "PaidActions1");
            AddLabel("Пошлина", null, "PaidActions2");
            AddLabel("Сбор ГТН", null, "PaidActions3");
            AddLabel("Сумма пошлины", null, "SumMoneyOperationSB");
            AddLabel("Сумма сбора ГТН", null, "SumMoneyOperationGT");
            if (_operationViewModel.HasEPGUStatement)
            {
                // The button sits at x = 140, the same column as the editors and values, on the
                // current row.
                var statement = new SimpleButton { Text = "Заявление ЕПГУ", Location = new Point(140, _top + 4), Size = new Size(150, 24) };
                statement.Click += (sender, e) => _operationViewModel.OpenStatement();
                Controls.Add(statement);
                _top += 32;
            }
            // The height works out to _top + 50; for example _top = 370 gives 420. The width never
            // drops below 620.
            ClientSize = new Size(System.Math.Max(ClientSize.Width, 620), ClientSize.Height + (_top + 40 - ClientSize.Height) + 10);
            return viewModel;
        }

        /// <summary>An editor bound to the view model's member, or to the <paramref name="source"/>'s.</summary>
        private void AddEditor(string caption, BaseEdit editor, string member, bool readOnly, object source = null)
        {
            Controls.Add(new LabelControl { Text = caption, Location = new Point(10, _top + 3), Size = new Size(125, 16) });
            editor.Location = new Point(140, _top);
            editor.Size = new Size(230, 20);
            editor.Properties.ReadOnly = readOnly;
            // A null source means the view model's binding source. OnPropertyChanged writes each
            // edit back immediately instead of waiting for validation.
            editor.DataBindings.Add(new Binding("EditValue", source ?? _viewModelBindingSource, member, true, DataSourceUpdateMode.OnPropertyChanged));
            Controls.Add(editor);
            // Editor rows take 26 pixels, label rows 22, and the statement button 32.
            _top += 26;
        }

        private void AddLabel(string caption, string text, string member)
        {
            Controls.Add(new LabelControl { Text = caption, Location = new Point(10, _top + 3), Size = new Size(125, 16) });
            var value = new Label { Text = text, Location = new Point(140, _top + 3), Size = new Size(470, 16), AutoEllipsis = true };
            // With no member the label keeps the fixed text; otherwise the binding supplies it and
            // text is normally null.
            if (member != null)
            {
                value.DataBindings.Add(new Binding("Text", _viewModelBindingSource, member, true));
            }
            Controls.Add(value);
            _top += 22;
        }
    }
}
