using System.Windows.Forms;
using DataGridView = IS.DaldeNia.UI.Common.WinControls.DataGridView;
using DevExpress.XtraBars;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinControls;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.Operation.LoadFromStealing;
using IS.DaldeNia.UI.Operation.ViewModels;
using IS.DaldeNia.UI.Operation.WinControls;
using IS.DaldeNia.UI.Registration.Views;
using IS.DaldeNia.UI.Registration.WinForms;

namespace IS.DaldeNia.UI.Operation.WinForms
{
    /// <summary>
    /// The stolen-vehicle register, or the list of machines with a discarded PSM/SVR: its rows come only from the
    /// load dialog (<see cref="LoadFromStealingWinForm"/>).
    /// </summary>
    public class StealingRegisterDataWinForm : AbstractDataWinForm<CarView>, ICarDataView
    {
        private readonly bool _discardPsmSvr;
        private readonly DataBarManager _bmData;
        private readonly DataGridControl _gcData;

        /// <param name="discardPsmSvr">true for the discarded PSM/SVR list, false for the stolen-vehicle register.</param>
        public StealingRegisterDataWinForm(bool discardPsmSvr)
        {
            _discardPsmSvr = discardPsmSvr;
            components = new System.ComponentModel.Container();
            _bmData = new DataBarManager(components);
            Bar bar = new Bar { BarName = "Tools", DockStyle = BarDockStyle.Top, Text = "Tools" };
            BarDockControl barDockControlTop = new BarDockControl { Dock = DockStyle.Top, Size = new System.Drawing.Size(800, 25) };
            _bmData.Bars.Add(bar);
            _bmData.DockControls.Add(barDockControlTop);
            _bmData.Form = this;
            DataGridView gvData = new DataGridView { Name = "gvData" };
            _gcData = new DataGridControl { Dock = DockStyle.Fill, MainView = gvData, Name = "gcData" };
            gvData.GridControl = _gcData;
            gvData.OptionsBehavior.Editable = false;
            gvData.OptionsView.ShowGroupPanel = false;
            string[] fields = { "Mark", "Марка", "FactoryNumber", "Заводской номер", "RegistrationNumber", "Гос. номер", "RegistrationDate", "Дата регистрации", "IsActive", "Зарегистрирована" };
            gvData.AddColumns(fields);
            ClientSize = new System.Drawing.Size(800, 500);
            Controls.Add(_gcData);
            Controls.Add(barDockControlTop);
            Text = discardPsmSvr ? "Выбракованные ПСМ/СВР" : "Реестр угнанных ТС";
        }

        /// <summary>The list's view model (made when the form is first shown).</summary>
        public StealingRegisterDataViewModel DataViewModel
        {
            get { return (StealingRegisterDataViewModel)_viewModel; }
        }

        public override IExecutableForm<CarView> EditForm
        {
            get { return new CarEditWinForm(); }
        }

        public IExecutableForm<PersonView> PersonOperationEditForm
        {
            get { return new PersonOperationWinForm(); }
        }

        /// <summary>
        /// Shows the list (a new one if <paramref name="form"/> is gone) in the main window and opens the load dialog
        /// over it; cancelling the dialog leaves the rows as they were. Returns the list shown.
        /// </summary>
        public static StealingRegisterDataWinForm ShowAndLoad(StealingRegisterDataWinForm form, bool discardPsmSvr)
        {
            if (form == null || form.IsDisposed)
            {
                form = new StealingRegisterDataWinForm(discardPsmSvr);
            }
            MdiManager.ShowChild(form);
            form.Activate();
            form.OpenLoadDialog();
            return form;
        }

        /// <summary>Opens the load dialog set for this list.</summary>
        public void OpenLoadDialog()
        {
            using (LoadFromStealingWinForm dialog = new LoadFromStealingWinForm())
            {
                dialog._viewModel.LoadStealingRegisterOrPsm = !_discardPsmSvr;
                dialog._viewModel.LoadStealing = DataViewModel;
                dialog._viewModel.LoadStealingPsmSvr = DataViewModel as StealingRegisterDiscardPsmSvrDataViewModel;
                dialog.Execute();
            }
        }

        protected override IAbstractDataViewModel<CarView> CreateDataViewModel(DataFormExecuteType executeType, object[] properties)
        {
            StealingRegisterDataViewModel viewModel = _discardPsmSvr
                ? new StealingRegisterDiscardPsmSvrDataViewModel(this)
                : new StealingRegisterDataViewModel(this);
            _gcData.ViewModel = viewModel;
            _bmData.ViewModel = viewModel;
            return viewModel;
        }
    }
}
