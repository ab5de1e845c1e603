using System;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.NSI.WinForms;
using IS.DaldeNia.UI.Operation.ViewModels;

namespace IS.DaldeNia.UI.Operation.EditWinForms
{
    /// <summary>
    /// The edit form of a block of blanks of a waybill: the form of blank, the stock block the numbers come from, the
    /// numbers, the price and a note. Opened by the waybill form with the waybill and its view model as properties 0 and 1.
    /// </summary>
    public class TradingSpecialDocumentBlockEditWinForm : FieldsEditWinForm<TradingSpecialDocumentBlock>
    {
        private TradingSpecialDocumentBlockEditViewModel _blockViewModel;

        protected override IAbstractEditViewModel<TradingSpecialDocumentBlock> CreateViewModel(ExecuteType executeType,
            TradingSpecialDocumentBlock item, object[] properties)
        {
            _blockViewModel = new TradingSpecialDocumentBlockEditViewModel(executeType, item, properties, this,
                (TradingOrganizationIssueWaybill)properties[0], (ValidationViewModel)properties[1]);
            Text = "Блок бланков";
            return _blockViewModel;
        }

        protected override void AddEditors(IAbstractEditViewModel<TradingSpecialDocumentBlock> viewModel)
        {
            AddText("Бланк", "Subtype.Name").Properties.ReadOnly = true;
            LookUpEdit stock = AddLookUp("Блок на складе", "Serie", _blockViewModel.SpecilaDocumentBlockCollection, "Caption", null);
            stock.DataBindings.Clear();
            stock.DataBindings.Add(new Binding("EditValue", _blockViewModel, "SelectedBlock", true, DataSourceUpdateMode.OnPropertyChanged));
            stock.EditValueChanged += (sender, e) =>
            {
                var block = stock.EditValue as SpecialDocumentBlock;
                viewModel.Model.Serie = block == null ? null : block.Serie;
            };
            Whole(AddText("С номера", "StartNumber"));
            Whole(AddText("По номер", "EndNumber"));
            AddText("Цена бланка", "Price").Properties.ReadOnly = true;
            AddText("Примечание", "Note");
        }

        /// <summary>A whole number typed as text; text that is not one leaves the field empty.</summary>
        private static void Whole(TextEdit editor)
        {
            editor.DataBindings[0].Parse += (sender, e) =>
            {
                int value;
                e.Value = int.TryParse(Convert.ToString(e.Value), NumberStyles.Integer, CultureInfo.CurrentCulture, out value)
                    ? (object)value : null;
            };
        }
    }
}
