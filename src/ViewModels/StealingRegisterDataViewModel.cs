/*
 * Shows a list of CarView rows that a caller supplies through RefreshForList. RefreshCollection is
 * empty, so the model never loads data itself. The toolbar offers two commands. One opens the car
 * card for the current row, reloaded by its Id. The other opens the owner's operations form, found
 * through the row's Person_Id.
 */
using System;
using System.Collections.Generic;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels.Controls;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Operation.Views;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.Platform.Core.Data.Enum;

using IS.DaldeNia.UI.Registration.Views;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.UI.Operation.ViewModels
{
    public class StealingRegisterDataViewModel : AbstractDataViewModel<CarView, CarViewDAO, ICarDataView>
    {
        //  Команды Панелей управления
        protected MyCommand _showPersonCommand;

        #region ctor

        public StealingRegisterDataViewModel(ICarDataView view)
            : base(view)
        {
        }

        #endregion

        /// <summary>
        /// Kept empty because the list's content comes only from RefreshForList.
        /// </summary>
        protected override void RefreshCollection(CarView item)
        {
        }

        public void RefreshForList(System.Collections.IList list)
        {
            // Replaces the collection's content with the given list.
            CollectionHelper.Refresh(DataCollection, list);
        }

        protected override void CreateToolBar()
        {
            //  Панели
            BarModel bar = new BarModel();
            bar.Commands.Add(ShowPersonCommand);
            bar.Commands.Add(ShowCommand);
            Bars.Add(bar);

        }

        protected MyCommand ShowPersonCommand
        {
            get { return _showPersonCommand = _showPersonCommand ?? CreateShowPersonCommand(ShowPerson, true); }
        }
        

        /// <summary>
        /// Both variants use the same green form icons, and only the captioned one gets the
        /// "Карточка ТС" label.
        /// </summary>
        protected override MyCommand CreateShowCommand(Action action, bool withCaption)
        {
            if (withCaption)
            {
                return new MyCommand(action, true)
                {
                    Caption = "Карточка ТС",
                    LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/form_green_32.png"),
                    SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/form_green_16.png")
                };
            }
            return new MyCommand(action, true)
            {
                LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/form_green_32.png"),
                SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/form_green_16.png")
            };
        }

        /// <summary>
        /// Both variants use the worker icons, and only the captioned one gets the "Операции лица"
        /// label.
        /// </summary>
        protected MyCommand CreateShowPersonCommand(Action action, bool withCaption)
        {
            if (withCaption)
            {
                return new MyCommand(action, true)
                {
                    Caption = "Операции лица",
                    LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/worker_32.png"),
                    SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/worker_16.png")
                };
            }
            return new MyCommand(action, true)
            {
                LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/worker_32.png"),
                SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/worker_16.png")
            };
        }

        protected override void Show()
        {
            // When no row is current, Show does nothing.
            if (DataCollection.CurrentItem != null)
            {
                _view.EditForm.Execute(ExecuteType.Open, GetDAO<CarViewDAO>().GetById(
                    (DataCollection.CurrentItem as CarView).Id));
            }
        }

        protected void ShowPerson()
        {
            if (DataCollection.CurrentItem != null)
            {
                // Person_Id must have a value, because .Value on a null nullable throws
                // InvalidOperationException.
                _view.PersonOperationEditForm.Execute(ExecuteType.Open, GetDAO<PersonViewDAO>().GetById(
                    (DataCollection.CurrentItem as CarView).Person_Id.Value));
            }
        }
    }
}
