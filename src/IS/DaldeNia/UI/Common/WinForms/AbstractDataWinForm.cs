using System;
using System.Collections.Generic;
using System.Windows.Forms;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinControls;

namespace IS.DaldeNia.UI.Common.WinForms
{
    /// <summary>
    /// A list form of rows of type T. Its view model is made by <see cref="CreateDataViewModel"/>, which
    /// also hands it to the form's grid and bar manager: by <see cref="Execute"/> (modal), or on loading
    /// when the form is shown as a child of the main window (with <see cref="DataFormExecuteType.Edit"/>).
    /// </summary>
    public class AbstractDataWinForm<T> : AbstractWinForm, IDataView<T>, IExecutableDataForm<T>, ISaveForm
    {
        protected IAbstractDataViewModel<T> _viewModel;

        /// <summary>The edit form of the records; none by default.</summary>
        public virtual IExecutableForm<T> EditForm
        {
            get { return null; }
        }

        /// <summary>The grids whose layout the form keeps.</summary>
        protected virtual List<DataGridControl> ListDataGridControls
        {
            get { return new List<DataGridControl>(); }
        }

        /// <summary>
        /// Opens the list modally; when it closes, <paramref name="after"/> gets the current row if the form
        /// was closed with OK, else null.
        /// </summary>
        public void Execute(DataFormExecuteType executeType, AfterExecuteAction<T> after, params object[] properties)
        {
            _viewModel = CreateDataViewModel(executeType, properties ?? new object[0]);
            DialogResult result = ShowDialog();
            if (after != null)
            {
                after(result == DialogResult.OK ? _viewModel.SelectedItem : default(T));
            }
        }

        /// <summary>Keeps the form's settings; this build keeps none.</summary>
        public virtual void SaveForm()
        {
        }

        /// <summary>Makes the view model and hands it to the form's grid and bar manager.</summary>
        protected virtual IAbstractDataViewModel<T> CreateDataViewModel(DataFormExecuteType executeType, object[] properties)
        {
            throw new NotSupportedException(GetType().Name + " не создаёт модель представления.");
        }

        protected override void OnLoad(EventArgs e)
        {
            if (_viewModel == null)
            {
                _viewModel = CreateDataViewModel(DataFormExecuteType.Edit, new object[0]);
            }
            base.OnLoad(e);
        }

        /// <summary>Keeps the settings and lets the view model go.</summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            SaveForm();
            if (_viewModel != null)
            {
                _viewModel.Dispose();
            }
            base.OnFormClosed(e);
        }
    }
}
