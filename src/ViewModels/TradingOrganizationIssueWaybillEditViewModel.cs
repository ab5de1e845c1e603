/*
 * Edits one trading organization issue waybill together with its special document blocks. The
 * constructor fills the model from the properties array on Create and Copy, or loads the attached
 * blocks and fees otherwise. It then builds the add, edit and delete commands and resolves
 * PersonNumber. Add, Edit and Delete change blocks through the block edit form or
 * Client.DeleteBlock, and each then rebuilds Blocks from Model.TradingSpecialDocumentBlock and
 * refreshes the paid actions. Save checks edit rights, validation, an empty block list and
 * duplicate special documents, in that order, before Client.Save. The remaining methods open the
 * linked EPGU statement or print reports from the model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.ViewModels.Controls;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Attributes;
using System.Diagnostics;
using System.Windows;
using IS.DaldeNia.UI.Operation.Views;
using IS.DaldeNia.DAL.Operation;
using System.Linq.Expressions;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.Platform.Common;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.DAL.EPGU;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.UI.SpecialDocument.ViewModels;
namespace IS.DaldeNia.UI.Operation.ViewModels
{
    public class TradingOrganizationIssueWaybillEditViewModel : AbstractOperationEditViewModel<TradingOrganizationIssueWaybill, TradingOrganizationIssueWaybillDAO, ITradingView>
    {
        public TradingOrganizationIssueWaybillEditViewModel(ExecuteType executeType, TradingOrganizationIssueWaybill item, object[] properties, ITradingView view)
            : base(executeType, item, view)
        {
            Blocks = new RangeListCollectionView(new List<TradingSpecialDocumentBlock>());

            // On Create and Copy, properties[0] must be a long operation type and properties[1] a
            // PersonView.
            if (executeType == ExecuteType.Create || executeType == ExecuteType.Copy)
            {
                Model.OperationType_Id = (long)properties[0];
                Model.Person_Id = (properties[1] as PersonView).Id;
                Model.Inspector_Id = Current.Inspector_Id;

                // A PersonView with no OrganizationType falls back to 1L.
                Model.JuridicalPersonOrganizationType_Id = (properties[1] as PersonView).OrganizationType ?? 1L;
            }
            else
            {
                // Update and Read show the blocks already attached to the model, and their fees;
                // new waybills start with an empty list.
                CollectionHelper.Refresh(Blocks, Model.TradingSpecialDocumentBlock.ToList());
                RefreshPaidActionCollection();
            }

            _addCommand = new MyCommand(Add, true) { Caption = "Добавить", LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/add2_32.png"), SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/add2_16.png") };
            _editCommand = new MyCommand(Edit, true) { Caption = "Изменить", LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/replace2_32.png"), SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/replace2_16.png") };
            _deleteCommand = new MyCommand(Delete, true) { Caption = "Удалить", LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/delete2_32.png"), SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/delete2_16.png") };

            CreateToolBar();

            // The number comes from the person currently selected in the person data form when
            // there is one; otherwise it is looked up by Model.Person_Id.
            if (Current.SelectedPersonInPersonDataForm != null)
            {
                PersonNumber = Current.SelectedPersonInPersonDataForm.Number.Value;
            }
            else
            {
                PersonNumber = GetDAO<PersonDAO>().GetNumber(Model.Person_Id.Value);
            }

            // Copy also reads properties[2] as the EPGU statement id and properties[3] as the
            // receiving person, so Copy callers pass at least four entries and Create callers two.
            if (executeType == ExecuteType.Copy)
            {
                Model.EPGUStatement_Id = (string)properties[2];
                Model.ReceivingPerson = (string)properties[3];
            }
        }

        #region Свойства

        public RangeListCollectionView Blocks { get; set; }

        #endregion
        #region Методы

        #region команды

        MyCommand _addCommand;
        MyCommand _editCommand;
        MyCommand _deleteCommand;

        /// <summary>
        /// Bars is cleared first so that a repeated call does not stack toolbars; a read-only form
        /// still gets one bar, but with no commands.
        /// </summary>
        protected void CreateToolBar()
        {
            Bars.Clear();

            var bar = new BarModel();
            Bars.Add(bar);
            if (!IsReadOnly)
            {
                bar.Commands.Add(_addCommand);
                bar.Commands.Add(_editCommand);
                bar.Commands.Add(_deleteCommand);
            }
        }
        /// <summary>
        /// Returns null when nothing is current; the assertion fires if the current item is not a
        /// TradingSpecialDocumentBlock.
        /// </summary>
        public TradingSpecialDocumentBlock SelectedBlock
        {
            get
            {
                if (Blocks.CurrentItem != null)
                {
                    var value = Blocks.CurrentItem as TradingSpecialDocumentBlock;
                    Trace.Assert(value != null, "Объект коллекции имеет неверный тип.");
                    return value;
                }
                else
                    return null;
            }
        }
        /// <summary>
        /// The block form receives the model and this view model and gets no existing block, so it
        /// creates one. The callback rebuilds Blocks from the model, passing the returned item, and
        /// refreshes the paid actions.
        /// </summary>
        protected virtual void Add()
        {
            _view.TraidingSpecialDocumentBlockEditForm.Execute(ExecuteType.Create,
                null,
                item =>
                {
                    CollectionHelper.Refresh(Blocks, Model.TradingSpecialDocumentBlock.ToList(), item);
                    RefreshPaidActionCollection();

                    // When the operation sum is positive, isLoadResidueMoneyOnPersonSB is cleared
                    // and a change for ResidueMoneyOnPersonSB is raised so that bindings read the
                    // balance again.
                    if (SumMoneyOperationSB > 0)
                    {
                        isLoadResidueMoneyOnPersonSB = false;
                        OnPropertyChanged(() => ResidueMoneyOnPersonSB);
                    }
                },
                Model, this);
        }
        /// <summary>
        /// Mirrors Add in Update mode and does nothing when no block is selected.
        /// </summary>
        protected virtual void Edit()
        {
            if (SelectedBlock == null)
                return;

            _view.TraidingSpecialDocumentBlockEditForm.Execute(ExecuteType.Update,
                SelectedBlock,
            item =>
            {
                CollectionHelper.Refresh(Blocks, Model.TradingSpecialDocumentBlock.ToList(), item);
                RefreshPaidActionCollection();

                if (SumMoneyOperationSB > 0)
                {
                    isLoadResidueMoneyOnPersonSB = false;
                    OnPropertyChanged(() => ResidueMoneyOnPersonSB);
                }
            },
            Model, this);
        }
        protected virtual void Delete()
        {
            // Requires a selection and a Yes answer to the confirmation prompt.
            if (SelectedBlock != null && _view.ShowMessage("Удалить блок?", MessageBoxButton.YesNo, MessageBoxImage.Exclamation) == MessageBoxResult.Yes)
            {
                Client.DeleteBlock(SelectedBlock, Model);
                // Blocks is rebuilt from the model after DeleteBlock, with no item passed this
                // time.
                CollectionHelper.Refresh(Blocks, Model.TradingSpecialDocumentBlock.ToList());
                RefreshPaidActionCollection();
            }
        }

        #endregion

        #region Сохранение и закрытие формы

        /// <summary>
        /// Rights and validation are checked first, and either one failing returns false without a
        /// message from here.
        /// </summary>
        protected override bool Save(bool exit)
        {
            if (!CheckCanEdit(Model))
                return false;

            if (IsValidate())
            {
                try
                {
                    // A waybill with no blocks is refused before the duplicate check and before
                    // any save.
                    if (Model.TradingSpecialDocumentBlock.Count == 0)
                    {
                        _view.ShowMessage("Отсутствуют блоки спецпродукции!", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return false;
                    }

                    // Duplicates are searched among the model's OperationSpecialDocument entries,
                    // not among the Blocks list.
                    var specialDocuments = Model
                        .OperationSpecialDocument
                        .Select(x => x.SpecialDocument)
                        .ToList();

                    foreach (var item in specialDocuments)
                    {

                       // Each document is counted against all the others by equal Number and equal
                       // SpecialDocumentBlock. For example, two documents numbered 15 in the same
                       // block give a count of 2, and the save is refused.
                       var records = specialDocuments
                            .Where(x => x.Number == item.Number && x.SpecialDocumentBlock == item.SpecialDocumentBlock)
                            .ToList();

                        if (records.Count > 1)
                        {
                            // The message shows the block series followed by the first duplicate's
                            // number written as both ends of a range, as in 15-15.
                            _view.ShowMessage(
                                  string.Format("В накладной есть повторяющиеся блоки! Блок {0} {1}-{2}",
                                                records.First().SpecialDocumentBlock.Serie,
                                                records.First().Number,
                                                records.First().Number),
                                  MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            return false;
                        }
                    }

                    string error = string.Empty;

                    // The update flag is true only for Update, so Create and Copy both save as
                    // new. Error text comes back through the ref parameter rather than as an
                    // exception.
                    Client.Save(Model,
                                Model.Inspector_Id.Value, 
                                _executeType == ExecuteType.Update,
                                ref error, 
                                PersonNumber,
                                _paymentDocument_Id, 
                                charge_Id, 
                                oldCharge_Id,
                                false);
                    // With error text, the error is shown and exit keeps the caller's value;
                    // without it, exit becomes true and the finished event fires.
                    if (!string.IsNullOrEmpty(error))
                    {
                        _view.ShowMessage(error, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    }
                    else
                        exit = true;

                    if (exit)
                        RaiseExecutionFinishedEvent(Model);
                    // The result is true whenever Client.Save returns, whether or not error text
                    // came back.
                    return true;
                }
                catch (ApplicationException ex)
                {
                    // Only ApplicationException is caught here and leads to return false; other
                    // exceptions propagate to the caller.
                    _view.ShowMessage("Невозможно сохранить запись: " + ex.GetFullMessage(), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }
            }
            return false;
        }

        #endregion

        #region Открытие справочников

        /// <summary>
        /// Opens a statement only when a statement id is set and the operation type equals
        /// GavePSMBlankToTraindingOrganization. In that case the view is cast to
        /// ITradingOrganizationIssueWaybillForEPGU, and the statement is loaded by its PGU id and
        /// opened read-only.
        /// </summary>
        public void OpenStatement()
        {
            if (Model.EPGUStatement_Id != null)
            {
                if (Model.OperationType_Id ==
                    PlatformOperationTypeConsts.GavePSMBlankToTraindingOrganization)
                {
                    (_view as ITradingOrganizationIssueWaybillForEPGU)
                        .EPGUIssueBlankToManufacturerEditForm.Execute(ExecuteType.Read,
                        GetDAO<EPGUIssueBlankToManufacturerDAO>().GetByPguId(Model.EPGUStatement_Id),
                        null);
                }
            }

        }

        public bool HasEPGUStatement
        {
            get
            {
                // True for any set statement id, whatever the operation type, so it can be true
                // where OpenStatement opens nothing.
                return Model.EPGUStatement_Id != null;
            }
        }

        #endregion //Открытие справочников

        #region Печать
        public void PrintConclusion()
        {
            // A conclusion prints only once DocumentDate is filled; otherwise the user is told the
            // date is missing.
            if (Model.DocumentDate.HasValue)
            {

                SpecialDocumentReportManager
                             .PrintConclusion(Model, Current.RegionCode);
            }
            else
            {
                _view.ShowMessage("Не заполнена дата по документу", MessageBoxButton.OK, MessageBoxImage.Exclamation);
            }
        }
        public void PrintWayBill()
        {

            // Person and inspector are loaded fresh by the model's ids, so both ids must be set
            // before printing.
            Person person = GetDAO<PersonDAO>().GetById(Model.Person_Id.Value);
            Inspector inspector = GetDAO<InspectorDAO>().GetById(Model.Inspector_Id.Value);

            // The inspectorate's long print name and the configured template type are passed
            // together with the loaded records.
            SpecialDocumentReportManager
                                .PrintTraidingOrganizationWayBill(Model,
                                                      person,
                                                      inspector,
                                                      Current.Inspectorate.LongPrintName,
                                                      ClientOptionManager.TemplatesType);

        }

        public void PrintInvoice()
        {
            // Same lookups as PrintWayBill; the invoice takes no inspectorate name.
            Person person = GetDAO<PersonDAO>().GetById(Model.Person_Id.Value);
            Inspector inspector = GetDAO<InspectorDAO>().GetById(Model.Inspector_Id.Value);

            SpecialDocumentReportManager
                                .PrintInvoice(Model,
                                              person,
                                              inspector,
                                              ClientOptionManager.TemplatesType);

        }

        #endregion //Печать
        #endregion

    }
}
