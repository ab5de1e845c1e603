/*
 * Edit view model for an operation that issues a certificate of actions on an attraction. It links
 * the operation to an attraction found by its work number and prints the certificate from that
 * attraction's operation history. On add, the constructor sets the operation type and the person,
 * and attaches one paid action per configured paid action type. On edit, it restores the linked
 * attraction's number, its summary text and its history. FindAttraction fills founditem,
 * ListAttractionOperations and the model's attraction fields, changing AttractionWorkumber clears
 * them, and PrintCertificate reloads the history before passing it to the Word template manager.
 */
using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.DAL.Attraction;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Consts;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Attraction;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using CoreData = IS.DaldeNia.Core.Data;

namespace IS.DaldeNia.UI.Operation.ViewModels
{
    public class AttractionIssueCertificateOfActionsEditViewModel : AbstractOperationEditViewModel<CoreData.AttractionIssueReferenceOperation, AttractionIssueReferenceOperationDAO, IEditView>
    {
        #region .ctor

        public AttractionIssueCertificateOfActionsEditViewModel(ExecuteType executeType, CoreData.AttractionIssueReferenceOperation item,
            object[] properties, IEditView view) : base(executeType, item, view)
        {
            // Only a new operation gets its type, person and charges here; the other execute types
            // keep what the loaded model already holds.
            if (executeType == ExecuteType.Add)
            {
                Model.OperationType_Id = PlatformOperationTypeConsts.IssueCertificateActionsOnAttraction;
                // The caller must pass a PersonView at index 1 of properties; any other value
                // makes the as-cast yield null, and reading Id then throws.
                Model.Person_Id = (properties[1] as CoreData.PersonView).Id;

                // Each paid action type configured for this action becomes one PaidAction carrying
                // its price, type id and KBK, so two configured types give two charges.
                foreach (var paidActionType in GetDAO<PaidActionTypeDAO>().Get(PlatformActionTypeConsts.IssueCertificateOfActionsOnAttraction))
                {
                    AddPaidAction(Model,
                        new PaidAction
                        {
                            Price = paidActionType.Price,
                            PaidActionType_Id = paidActionType.Id,
                            KBK = paidActionType.KBK
                        });
                }

                // The paid action list and both remaining-balance properties are refreshed only
                // after every charge is added, so the view shows totals that include the new
                // charges.
                RefreshPaidActionCollection();

                OnPropertyChanged(() => ResidueMoneyOnPersonSB);
                OnPropertyChanged(() => ResidueMoneyOnPersonGT);
            }
            else
            {
                if (Model.AttractionOperation != null)
                {
                    // The backing field is written instead of AttractionWorkumber because the
                    // setter would clear the attraction link that is being restored.
                    _workNumber = Model.AttractionOperation.WorkNumber;

                    founditem = new CoreData.AttractionOperationViewIssueCertificate
                    {
                        Id = Model.AttractionOperation_Id.Value
                    };
                    // Each document field takes the first special document of that type, or null
                    // when the attraction has none; ToPrint then turns the view into the display
                    // text.
                    FindedAttraction = new CoreData.AttractionOperationViewIssueCertificate
                    {
                        AttractionGrz = Model.AttractionOperation.OperationSpecialDocument.Where(x => x.SpecialDocumentType_Id == PlatformSpecialDocumentTypeConsts.GrzAttraction).FirstOrDefault()?.SpecialDocument?.SerieNumber,
                        AttractionSvr = Model.AttractionOperation.OperationSpecialDocument.Where(x => x.SpecialDocumentType_Id == PlatformSpecialDocumentTypeConsts.Drat).FirstOrDefault()?.SpecialDocument?.SerieNumber,
                        AttractionMarkName = Model.AttractionOperation.Attraction.AttractionMark.Name,
                        AttractionType = Model.AttractionOperation.Attraction.AttractionMark.AttractionMarkGroup.ParentAttractionMarkGroup.Name,
                        AttractionSubType = Model.AttractionOperation.Attraction.AttractionMark.AttractionMarkGroup.Name,
                        Placement = Model.AttractionOperation.AttractionInstallationPosition.Address,
                        OperationDate = Model.AttractionOperation.OperationDate.Value
                    }.ToPrint();

                    // The history is loaded here so that display and printing work without a new
                    // search.
                    ListAttractionOperations = GetDAO<AttractionOperationDAO>().GetAttractionOperationViewByAttractionId(founditem.Id);
                }
            }

            // A person selected in the person data form takes priority; otherwise the number is
            // looked up by Model.Person_Id, which must then have a value.
            if (Current.SelectedPersonInPersonDataForm != null)
                PersonNumber = Current.SelectedPersonInPersonDataForm.Number.Value;
            else
                PersonNumber = GetDAO<PersonDAO>().GetNumber(Model.Person_Id.Value);
        }
        #endregion

        #region Properties

        /// <summary>
        /// Operations of the current attraction, used for AttractionInformation and the printed
        /// certificate; it stays null until a search or an edit load fills it.
        /// </summary>
        public List<CoreData.AttractionOperationViewIssueCertificate> ListAttractionOperations  { get; set; }
        private string _findedAttraction;
        public string FindedAttraction 
        {
            // A null value is returned as an empty string, so bindings always receive text.
            get { return _findedAttraction ?? string.Empty; }
            set
            {
                _findedAttraction = value;
                OnPropertyChanged(() => FindedAttraction);
            }
        }
        private string _workNumber;
        public string AttractionWorkumber
        {
            get { return _workNumber; }
            set
            {
                // Assigning the same number keeps the current search result.
                if (_workNumber == value) return;

                _workNumber = value;
                // A different number invalidates any earlier result: the linked operation, the
                // found item and the history are dropped, so an attraction found under the old
                // number is not printed or saved under the new one.
                if (founditem != null || Model.AttractionOperation != null || ListAttractionOperations?.Count > 0)
                {
                    Model.AttractionOperation = null;
                    founditem = null;
                    ListAttractionOperations = null;
                }
            }
        }

        public string AttractionName { get; set; }

        /// <summary>
        /// The attraction found by work number or restored on edit; its Id is used as the
        /// attraction id when loading history.
        /// </summary>
        CoreData.AttractionOperationViewIssueCertificate founditem { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Поиск аттракциона по ведомственному номеру
        /// </summary>
        public void FindAttraction()
        {
            // Input that is empty or only whitespace counts as missing and only shows a warning.
            if (!string.IsNullOrWhiteSpace(AttractionWorkumber))
            {
                founditem = GetDAO<AttractionOperationDAO>().GetAttractionOperationByWorkNumber(AttractionWorkumber);

                if (founditem != null)
                {
                    _view.ShowMessage($"Найден аттракцион вида \"{founditem.AttractionType}\" \"{founditem.AttractionMarkName}\"", "Внимание", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Information);
                    
                    ListAttractionOperations = GetDAO<AttractionOperationDAO>().GetAttractionOperationViewByAttractionId(founditem.Id);
                    // The latest operation that is not a deregistration is described. For example,
                    // with a registration in January, an inspection in March and a deregistration
                    // in May, the March inspection is printed; if no operation qualifies, the
                    // result is an empty string.
                    Model.AttractionInformation = ListAttractionOperations.OrderByDescending(x => x.OperationDate).Where(x => x.OperationType_Id != PlatformOperationTypeConsts.AttractionDeregistrationOperation).FirstOrDefault()?.ToPrint() ?? string.Empty;
                    Model.AttractionOperation_Id = founditem.AttractionOperation_Id;
                }
                else
                {
                    _view.ShowMessage($"По заводскому номеру \"{AttractionWorkumber}\" аттракцион не найден", "Внимание", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Information);
                }
            }
            else
            {
                _view.ShowMessage("Не указан заводской номер аттракциона", "Внимание", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Information);
            }
        }

        public void PrintCertificate()
        {
            var AttractionIdFromOperation = Model.AttractionOperation?.Attraction_Id;
            // The linked operation's attraction takes precedence over the search result; if
            // neither exists, the list already held is printed unchanged.
            var attractionId = AttractionIdFromOperation ?? founditem?.Id;
            if (attractionId.HasValue)
            {
                ListAttractionOperations = GetDAO<AttractionOperationDAO>().GetAttractionOperationViewByAttractionId(AttractionIdFromOperation ?? attractionId.Value);
            }
            // The certificate is filled with the current inspectorate's print name, the
            // inspector's initials and post, the model and the client's configured template type.
            AttractionBlankWordManager.PrintCertificateOfActionsAttraction(ListAttractionOperations, Current.Inspectorate.LongPrintName, Current.Inspector.InitialsName, Current.Inspector.Post, Model, ClientOptionManager.TemplatesType);
        }
        #endregion
    }
}
