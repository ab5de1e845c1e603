/*
 * Lists SMS messages in a table limited to a date range and sorted by message date ascending, with
 * a toolbar that holds no commands. The range starts on January 1 of the current year and ends at
 * the end of today. RefreshCollection reloads the rows from the client for that range.
 */
using System;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.DAL.SMEV;
using IS.DaldeNia.UI.Common.ViewModels.Controls;
using System.ComponentModel;
using IS.DaldeNia.UI.Common.ViewModels.Commands.TableCommands;
using IS.DaldeNia.Core.Data;
using System.Windows;
using IS.DaldeNia.Platform.Core.Data.Enum;

namespace IS.DaldeNia.UI.Operation.ViewModels
{
    public class SmsMessageDataViewModel : AbstractDataViewModel<SmsMessageView, SmsMessageViewDAO, IDataView<SmsMessageView>>
    {
        /// <summary>
        /// This stays false until the constructor body finishes, so a refresh that runs before the
        /// dates are set does nothing.
        /// </summary>
        private bool initialized
        {
            get;
            set;
        }

        public DateTime? StartDate
        {
            get;
            set;
        }

        public DateTime? EndDate
        {
            get;
            set;
        }

        public SmsMessageDataViewModel(IDataView<SmsMessageView> view) : base(view)
        {
            StartDate = new DateTime(DateTime.Today.Year, 1, 1);
            // Run at any time on a given day, the range ends at 23:59:59.059 of that day, so all
            // of that day's messages up to that moment are included.
            EndDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 23, 59, 59, 59);    //EndDate по умолчанию ищем до 23:59
            this.DataCollection.SortDescriptions.Add(new SortDescription(GetPropertyName<DateTime?>(x => x.MessageDate), ListSortDirection.Ascending));

            initialized = true;
        }

        protected override void CreateToolBar()
        {
            this.Bars.Clear();

            var bar = new BarModel ();
            this.Bars.Add(bar);
        }

        protected override void RefreshCollection(SmsMessageView item)
        {
            if (initialized)
            {
                // Rows are read for the current StartDate and EndDate, so a change to either date
                // takes effect on the next refresh.
                CollectionHelper.Refresh(this.DataCollection, Client.Get(StartDate, EndDate), item);
            }
        }
    }
}
