using System;
using System.Collections.ObjectModel;
using IS.DaldeNia.UI.Common.ViewModels.Controls;

namespace IS.DaldeNia.UI.Common.ViewModels
{
    /// <summary>
    /// A list view model as the grid and the toolbar see it. The toolbar is built on the first read
    /// of <see cref="Bars"/> and the list is loaded on the first read of <see cref="DataCollection"/>
    /// (unless the view model has loaded it already), both through this interface, so both happen
    /// after the view model's constructor has finished.
    /// </summary>
    public interface IAbstractDataViewModel : IDisposable
    {
        ObservableCollection<BarModel> Bars { get; }

        RangeListCollectionView DataCollection { get; }

        /// <summary>Raised after the toolbar has been built again; the bar manager refills itself.</summary>
        event EventHandler ToolbarCreated;

        /// <summary>Raised after the list has been reloaded.</summary>
        event EventHandler CollectionRefreshed;

        /// <summary>What a double click on a row does.</summary>
        void DataGridDoubleClick();
    }
}
