/*
 * Drives the add and edit form for a person's medical certificate operation. On Add the
 * constructor fills the model from the passed operation type and person and creates one paid
 * action for each paid action type linked to that operation type. In both modes it then loads the
 * paid action list, the residue, the person number and an image control. IsNotPayment zeroes the
 * prices and both sums, keeps the old prices by position and puts them back when it is cleared.
 * PrintDeclaration prints a declaration built from the person's active common certificate, and
 * Save hands the model to Client.Save before storing the images.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Data;
using System.Windows.Controls;
using System.Windows;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.AdministrativeViolation;
using IS.DaldeNia.Platform.Common;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Authentications;
using IS.DaldeNia.UI.Common.ViewModels.Controls;
using IS.DaldeNia.Core.Data.Consts.Certificate;
using IS.DaldeNia.UI.Certificate;
using IS.DaldeNia.UI.Common.ViewModels.Printing;
using IS.DaldeNia.Platform.Core.Data.RegulatoryReference;
using IS.DaldeNia.UI.Common.Enums;

namespace IS.DaldeNia.UI.Operation.ViewModels
{
    public class MedicalCertificateOperationEditViewModel : AbstractOperationEditViewModel<Core.Data.MedicalCertificateOperation, DAL.Operation.MedicalCertificateOperationDAO, IEditView>
    {
        /// <summary>
        /// On Add, properties[0] must hold the operation type id and properties[1] a PersonView, or
        /// the casts and the Id access throw. In both modes Model.Person_Id must have a value,
        /// because GetNumber reads its Value.
        /// </summary>
        public MedicalCertificateOperationEditViewModel(Platform.Core.Data.Enum.ExecuteType executeType, Core.Data.MedicalCertificateOperation item, object[] properties, IEditView view) : base(executeType, item, view)
        {
            if (executeType == ExecuteType.Add)
            {
                Model.OperationType_Id = (long?)properties[0];
                Model.Person_Id = (properties[1] as PersonView).Id;
                Model.OperationDate = DateTime.Now;
                Model.IsNotPayment = false;

                foreach (var actionType in GetDAO<PaidActionTypeDAO>().GetByOperationTypeId(Model.OperationType_Id.Value))
                {
                    AddPaidAction(new PaidAction() { Price = actionType.Price, PaidActionType_Id = actionType.Id, KBK = actionType.KBK }, false);
                }
            }
            if (executeType == ExecuteType.Edit)
            {
                IsEdit = true;
            }

            // Runs after the Add branch, so the list, the residue and the person number include
            // the paid actions created above.
            RefreshPaidActionCollection();
            RefreshResidueMoney();
            PersonNumber = GetDAO<DAL.NSI.PersonDAO>().GetNumber(Model.Person_Id.Value);
            // With photocopies enabled, the control is built for the "CommonCertificateOperation"
            // key and this model's Id. Otherwise the boolean constructor is used.
            if (ClientOptionManager.UsePhotocopy)
            {
                ImageControlModel = new ImageControlViewModel("CommonCertificateOperation", Model.Id, IsReadOnly);
            }
            else
            {
                ImageControlModel = new ImageControlViewModel(true);
            }
        }

        private bool IsEdit
        {
            get;
            set;
        }

        public ImageControlViewModel ImageControlModel { get; set; }
        
        /// <summary>
        /// Holds the prices saved when IsNotPayment was switched on, in collection order. Entry i
        /// belongs to item i of PaidActionCollection.
        /// </summary>
        private List<decimal?> PaidActionPrices
        {
            get;
            set;
        }

        private bool isNotPayment;
        public bool IsNotPayment
        {
            get { return isNotPayment; }
            set 
            {
                // This guard stops a repeated true from overwriting the saved prices with the
                // zeros already applied.
                if (isNotPayment != value)
                {
                    isNotPayment = value;
                    if (isNotPayment == true)
                    {
                        SumMoneyOperationSB = Decimal.Zero;
                        SumMoneyOperationGT = Decimal.Zero;
                        // Example: items priced 500 and 1500 are saved as [500, 1500] and set to
                        // 0. Clearing the flag later sets item 0 back to 500 and item 1 back to
                        // 1500.
                        PaidActionPrices = new List<decimal?>();
                        foreach (PaidAction paidAction in PaidActionCollection)
                        {
                            PaidActionPrices.Add(paidAction.Price);
                            paidAction.Price = new Decimal();
                        }

                        // Called once, after every price has changed, rather than once per item.
                        PaidActionCollection_ListCollectionChanged();

                        if (IsEdit)
                        {
                            foreach (var p in GetDAO<PaidActionDAO>().Get(Model.Id))
                            {
                                p.Price = new Decimal();
                            }
                        }
                            
                    }
                    else
                    {
                        // Restores the prices by index. This relies on the collection keeping the
                        // same order and count it had when the prices were saved.
                        for (int i = 0; i < PaidActionPrices.Count(); i++)
                        {
                            (PaidActionCollection.GetItemAt(i) as PaidAction).Price = PaidActionPrices[i];
                        }
                        PaidActionCollection_ListCollectionChanged();
                    }

                    // Notifies bindings of PaidActions1 in both branches.
                    OnPropertyChanged(() => PaidActions1);
                }
            }
        }

        /// <summary>
        /// Reads the active common certificate twice. The first copy supplies the inspectorate name
        /// and serves as the source certificate. The second, read through a UnitOfWork, becomes the
        /// declaration whose reason, medical certificate fields and operation date are overwritten
        /// with this operation's data before printing. The person must have a Number.
        /// </summary>
        public void PrintDeclaration()
        {
            Core.Data.PhysicalPerson person = GetDAO<DAL.NSI.PhysicalPersonDAO>().GetById(Model.Person_Id.Value);
            CommonCertificateOperation commonCertificate = GetDAO<DAL.Certificate.CommonCertificateOperationDAO>().GetActiveCertificate(person.Number.Value, true);
            string inspectorateName = GetDAO<InspectorateDAO>().GetById(commonCertificate.Inspectorate_Id.Value).Name;

            using (var uow = new DAL.Common.UnitOfWork(false))
            {
                Core.Data.CommonCertificateOperation declaration = new DAL.Certificate.CommonCertificateOperationDAO(uow).GetActiveCertificate(person.Number.Value, true);
                declaration.ReasonIssued = "В связи с окончанием срока лишения и сдачей экзамена по ПДД";
                declaration.MedicalCertificateNumber = Model.Number;
                declaration.MedicalCertificateIssued = Model.Issued;
                declaration.MedicalCertificateIssueDate = Model.IssuedDate;
                declaration.OperationDate = Model.OperationDate;
                declaration.CertificateFinally = string.Empty;

                CertificateBlankWordManager.PrintDeclaration(declaration, commonCertificate, inspectorateName, person, Core.Data.Consts.Certificate.TypeCertificate.Main, Current.Inspectorate.ShortPrintName,
                    Current.Inspector.Post, Current.Inspector.InitialsName, ClientOptionManager.RemoveCommas, ClientOptionManager.TemplatesType);
            }
        }

        /// <summary>
        /// Returns false when editing is not allowed, when either validation fails, or when saving
        /// throws an ApplicationException, which is shown as a warning. It returns true only after
        /// the model and the images are saved.
        /// </summary>
        protected override bool Save(bool exit)
        {
            if (!CheckCanEdit(Model))
                return false;

            if (IsValidate() && IsValidateUSMT())
            {
                try
                {
                    var personHistory = string.Empty;
                    Client.Save(Model, Current.Inspector_Id, _executeType == ExecuteType.Edit, ref personHistory, PersonNumber, _paymentDocument_Id, charge_Id, oldCharge_Id, true);
                    // A non-empty personHistory is shown; the images are saved either way.
                    if (!string.IsNullOrEmpty(personHistory))
                    {
                        _view.ShowMessage(personHistory, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    }
                    // Set after Client.Save, so the images are stored under the Id the model holds
                    // once it has been saved.
                    ImageControlModel.CurrentObjectId = Model.Id;
                    ImageControlModel.SaveImages();
                    // With exit set, the finished event carries the saved model. Otherwise the
                    // form stays open and the method still returns true.
                    if (exit)
                    { RaiseExecutionFinishedEvent(Model); }
                    
                    return true;
                }
                catch (ApplicationException ex)
                {
                    _view.ShowMessage("Невозможно сохранить запись: " + ex.GetFullMessage(), MessageBoxButton.OK, MessageBoxImage.Warning);
                }
            }
            return false;
        }
    }
}
