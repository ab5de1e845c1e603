/*
 * Table of GEPS templates sorted by id ascending, with a toolbar that offers edit, show and
 * refresh commands.
 */
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.DAL.SMEV;
using IS.DaldeNia.Core.Data;
using System.ComponentModel;
using IS.DaldeNia.UI.Common.ViewModels.Controls;

namespace IS.DaldeNia.UI.Operation.ViewModels
{
    public class GEPSTemplateDataViewModel : AbstractDataViewModel<GEPSTemplate, GEPSTemplateDAO, IDataView<GEPSTemplate>>
    {
        private bool initialized
        {
            get;
            set;
        }

        public GEPSTemplateDataViewModel(IDataView<GEPSTemplate> view) : base(view)
        {
            this.DataCollection.SortDescriptions.Add(new SortDescription(GetPropertyName<long>(x => x.Id), ListSortDirection.Ascending));

            initialized = true;
        }

        protected override void CreateToolBar()
        {
            this.Bars.Clear();

            var bar = new BarModel();
            this.Bars.Add(bar);

            bar.Commands.Add(this.EditCommand);
            bar.Commands.Add(this.ShowCommand);
            bar.Commands.Add(this.RefreshCommand);

             // Visibility is adjusted after the commands are added, so it applies to all three.
             // OnToolbarCreated runs last, once the bar is complete.
             ChangeToolbarVisibility();

            OnToolbarCreated();
        }
    }
}
