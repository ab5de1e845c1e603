/*
 * Shows a grid of PersonView rows that can be narrowed by a person-group tree, an activity-type
 * grid, and search boxes for name, OGRN and INN, all bound to a PersonDataViewModel. The
 * CreateDataViewModel override builds the view model, points the binding sources and side
 * collections at it, and adds the person actions to the grid's ContextMenuStrip. Each time the
 * grid menu opens, DataGridControl_ShowGridMenu moves those items into gcData.contextMenu. If the
 * region option allows it, that method also appends a submenu that creates EPGU statements for the
 * selected person. The EPGU statement forms receive the form-opening delegates that the
 * constructor stores. Each filter handler sets only its own column's FilterInfo, so the filters
 * apply together, and closing the form only hides it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using DevExpress.Data.Filtering;
using DevExpress.XtraGrid.Columns;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.EPGU;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.DAL.Operation;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.DAL.SMEV;
using IS.DaldeNia.DAL.SpecialDocument;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.AdministrativeViolation.WinForms;
using IS.DaldeNia.UI.Certificate.WinForms;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinControls;
using IS.DaldeNia.UI.EPGU.WinForms;
using IS.DaldeNia.UI.NSI.WinForms;
using IS.DaldeNia.UI.Operation.LoadFromExcelPhysicalPerson;
using IS.DaldeNia.UI.Operation.SMEV;
using IS.DaldeNia.UI.Operation.ViewModels;
using IS.DaldeNia.UI.Registration.Views;
using IS.DaldeNia.UI.Stealing.WinForms;

namespace IS.DaldeNia.UI.Operation.WinControls
{
    public partial class PersonDataWinForm : FakePersonDataWinForm, IPersonDataView, IDataView<PersonView>, IView
    {
        /// <summary>
        /// Holds the merge item that InitToolStripMenu adds last to gcData.ContextMenuStrip.
        /// DataGridControl_ShowGridMenu compares this item's index with the strip's last index to
        /// decide whether to drop a trailing item.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem _mergePeopleMenuItem;
        #region Fields
        /// <summary>
        /// Assigned only in CreateDataViewModel. Until then it is null, and handlers that
        /// dereference it without a check, such as key, double-click and menu actions, need that
        /// method to have run first.
        /// </summary>
        private IS.DaldeNia.UI.Operation.ViewModels.PersonDataViewModel _viewModel;
        #endregion

        /// <summary>
        /// Shared by btShowGroup_Click and btShowPanel_Click, which both read and flip it. It
        /// starts as true in the constructor, meaning the left panels are shown at full width.
        /// </summary>
        private bool _isShowGroup;
        /// <summary>
        /// The delegate fields are set once in the constructor. The ones used in this file are
        /// passed into the EPGU statement forms built by the Create... methods.
        /// </summary>
        private IS.DaldeNia.Platform.Common.Delegates.OpenCarRegistrationFormDelegate _openCarRegistrationFormDelegate;
        private IS.DaldeNia.Platform.Common.Delegates.OpenCarTempRegistrationFormDelegate _openCarTempRegistrationFormDelegate;
        private IS.DaldeNia.Platform.Common.Delegates.OpenTimeResolutionFormDelegate _openTimeResolutionFormDelegate;
        private IS.DaldeNia.Platform.Common.Delegates.OpenCarChangeFormDelegate _openCarChangeFormDelegate;
        private IS.DaldeNia.Platform.Common.Delegates.OpenCarDeregistrationFormDelegate _openCarDeregistrationFormDelegate;
        private IS.DaldeNia.Platform.Common.Delegates.OpenAttractionDeregistrationFormDelegate _openAttractionDeregistrationFormDelegate;
        private IS.DaldeNia.Platform.Common.Delegates.OpenAttractionRegistrationFormDelegate _openAttractionRegistrationFormDelegate;
        private IS.DaldeNia.Platform.Common.Delegates.OpenAttractionMarkDataWinFormDelegate _openAttractionMarkDataWinFormDelegate;
        private IS.DaldeNia.Platform.Common.Delegates.OpenAttractionSupplierDataWinFormDelegate _openAttractionSupplierDataWinFormDelegate;
        private IS.DaldeNia.Platform.Common.Delegates.OpenTenantDataWinFormDelegate _openTenantDataWinFormDelegate;
        private IS.DaldeNia.Platform.Common.Delegates.OpenAttractionInstallationPositionDataWinFormDelegate _openAttractionInstallationPositionDataWinFormDelegate;
        private IS.DaldeNia.Platform.Common.Delegates.OpenAttractionRegisterDataWinFormDelegate _openAttractionRegisterDataWinFormDelegate;
        private IS.DaldeNia.Platform.Common.Delegates.OpenAttractionDeregistrationOperationDataWinFormDelegate _openAttractionDeregistrationOperationDataWinFormDelegate;
        private IS.DaldeNia.Platform.Common.Delegates.OpenCarInfoFormDelegate _openCarInfoFormDelegate;
        private IS.DaldeNia.Platform.Common.Delegates.OpenStealingFormDelegate _openStealingFormDelegate;
        private IS.DaldeNia.Platform.Common.Delegates.OpenStealingSpecialDocumentFormDelegate _openStealingSpecialDocumentFormDelegate;
        private IS.DaldeNia.Platform.Common.Delegates.OpenInsuranceCompanyFormDelegate _openInsuranceCompanyFormDelegate;
        private IS.DaldeNia.Platform.Common.Delegates.OpenMortgageCompanyFormDelegate _openMortgageCompanyFormDelegate;
        private IS.DaldeNia.Platform.Common.Delegates.OpenCertificateFormDelegate _openCertificateFormDelegate;
        private IS.DaldeNia.Platform.Common.Delegates.OpenMortgageFormDelegate _openMortgageFormDelegate;
        private IS.DaldeNia.Platform.Common.Delegates.OpenLeasingCompanyFormDelegate _openLeasingCompanyFormDelegate;
        private IS.DaldeNia.Platform.Common.Delegates.OpenOperationFormDelegate _openOperationFormDelegate;
        private IS.DaldeNia.Platform.Common.Delegates.OpenGISGMPChargeFormDelegate _openGISGMPChargeFormDelegate;
        private IS.DaldeNia.Platform.Common.Delegates.OpenPrintDeclarationOnMoreCarWinFormDelegate _openPrintDeclarationOnMoreCarWinFormDelegate;
        private IS.DaldeNia.Platform.Common.Delegates.OpenCheckupRegisteredCarOperationEditWinFormDelegate _openCheckupRegisteredCarOperationEditWinFormDelegate;
        private IS.DaldeNia.Platform.Common.Delegates.OpenCheckupOnGroupCarDataWinFormDelegate _openCheckupOnGroupCarDataWinFormDelegate;
        private IS.DaldeNia.Platform.Common.Delegates.OpenPersonOperationFormDelegate _openPersonOperationFormDelegate;
        private IS.DaldeNia.Platform.Common.Delegates.OpenCheckupOtherInspectorateEditWinFormDelegate _openCheckupOtherInspectorateEditWinFormDelegate;
        private IS.DaldeNia.Platform.Common.Delegates.OpenRegisterCarDataWinFormDelegate _openRegisterCarDataWinFormDelegate;
        private IS.DaldeNia.Platform.Common.Delegates.OpenRegisterCheckupOperationDataWinFormDelegate _openRegisterCheckupOperationDataWinFormDelegate;
        private IS.DaldeNia.Platform.Common.Delegates.OpenRegisterCheckupOtherInspectorateDataWinFormDelegate _openRegisterCheckupOtherInspectorateDataWinFormDelegate;
        private IS.DaldeNia.Platform.Common.Delegates.OpenRegisterCertificateDataWinFormDelegate _openRegisterCertificateDataWinFormDelegate;
        private IS.DaldeNia.Platform.Common.Delegates.OpenRegisterTempCertificateDataWinFormDelegate _openRegisterTempCertificateDataWinFormDelegate;
        private IS.DaldeNia.Platform.Common.Delegates.OpenRegisterTimeResolutionDataWinFormDelegate _openRegisterTimeResolutionDataWinFormDelegate;
        private IS.DaldeNia.Platform.Common.Delegates.OpenRegisterCarTempRegistrationDataWinFormDelegate _openRegisterCarTempRegistrationDataWinFormDelegate;
        private IS.DaldeNia.Platform.Common.Delegates.OpenRegisterMortgageOperationDataWinFormDelegate _openRegisterMortgageOperationDataWinFormDelegate;
        private IS.DaldeNia.Platform.Common.Delegates.OpenRegisterOperationDataWinFormDelegate _openRegisterOperationDataWinFormDelegate;
        private IS.DaldeNia.Platform.Common.Delegates.OpenRegisterCarDeregistrationOperationDataWinFormDelegate _openRegisterCarDeregistrationOperationDataWinFormDelegate;
        private IS.DaldeNia.Platform.Common.Delegates.OpenActCheckupOnMoreCarEditWinFormDelegate _openActCheckupOnMoreCarEditWinFormDelegate;
        private IS.DaldeNia.Platform.Common.Delegates.OpenTradingOrganizationIssueWaybillEditWinFormDelegate _openTradingOrganizationIssueWaybillEditWinFormDelegate;
        private IS.DaldeNia.Platform.Common.Delegates.OpenTransitIssuanceEditWinFormDelegate _openTransitIssuanceEditWinFormDelegate;

        /// <summary>
        /// Takes one delegate per dependent form. The parameter order differs from the field
        /// declaration order, so match parameters to fields by type, not by position, when adding
        /// or removing one.
        /// </summary>
        public PersonDataWinForm(
            IS.DaldeNia.Platform.Common.Delegates.OpenCarRegistrationFormDelegate del,
            IS.DaldeNia.Platform.Common.Delegates.OpenCarTempRegistrationFormDelegate tdel,
            IS.DaldeNia.Platform.Common.Delegates.OpenTimeResolutionFormDelegate trdel, 
            IS.DaldeNia.Platform.Common.Delegates.OpenCarChangeFormDelegate chdel,
            IS.DaldeNia.Platform.Common.Delegates.OpenCarDeregistrationFormDelegate derdel,
            IS.DaldeNia.Platform.Common.Delegates.OpenCarInfoFormDelegate infdel,
            IS.DaldeNia.Platform.Common.Delegates.OpenStealingFormDelegate stealdel,
            IS.DaldeNia.Platform.Common.Delegates.OpenStealingSpecialDocumentFormDelegate ssddel,
            IS.DaldeNia.Platform.Common.Delegates.OpenInsuranceCompanyFormDelegate icdel,
            IS.DaldeNia.Platform.Common.Delegates.OpenMortgageCompanyFormDelegate mcdel,
            IS.DaldeNia.Platform.Common.Delegates.OpenCertificateFormDelegate certdel,
            IS.DaldeNia.Platform.Common.Delegates.OpenMortgageFormDelegate mdel,
            IS.DaldeNia.Platform.Common.Delegates.OpenLeasingCompanyFormDelegate lcdel,
            IS.DaldeNia.Platform.Common.Delegates.OpenOperationFormDelegate odel,
            IS.DaldeNia.Platform.Common.Delegates.OpenGISGMPChargeFormDelegate gisdel,
            IS.DaldeNia.Platform.Common.Delegates.OpenPrintDeclarationOnMoreCarWinFormDelegate oppdel,
            IS.DaldeNia.Platform.Common.Delegates.OpenCheckupRegisteredCarOperationEditWinFormDelegate chrdel,
            IS.DaldeNia.Platform.Common.Delegates.OpenCheckupOtherInspectorateEditWinFormDelegate chordel,
            IS.DaldeNia.Platform.Common.Delegates.OpenCheckupOnGroupCarDataWinFormDelegate chrgdel,
            IS.DaldeNia.Platform.Common.Delegates.OpenPersonOperationFormDelegate opdel,
            IS.DaldeNia.Platform.Common.Delegates.OpenRegisterCarDataWinFormDelegate regcardel,
            IS.DaldeNia.Platform.Common.Delegates.OpenRegisterCheckupOperationDataWinFormDelegate regcheckdel,
            IS.DaldeNia.Platform.Common.Delegates.OpenRegisterCheckupOtherInspectorateDataWinFormDelegate regcheckotdel,
            IS.DaldeNia.Platform.Common.Delegates.OpenRegisterCertificateDataWinFormDelegate regcerdel,
            IS.DaldeNia.Platform.Common.Delegates.OpenRegisterTempCertificateDataWinFormDelegate regtcerdel,
            IS.DaldeNia.Platform.Common.Delegates.OpenRegisterTimeResolutionDataWinFormDelegate regtsdel,
            IS.DaldeNia.Platform.Common.Delegates.OpenRegisterCarTempRegistrationDataWinFormDelegate regtempregdel,
            IS.DaldeNia.Platform.Common.Delegates.OpenRegisterMortgageOperationDataWinFormDelegate regmortdel,
            IS.DaldeNia.Platform.Common.Delegates.OpenRegisterOperationDataWinFormDelegate regoperdel,
            IS.DaldeNia.Platform.Common.Delegates.OpenRegisterCarDeregistrationOperationDataWinFormDelegate regcarderegdel,
            IS.DaldeNia.Platform.Common.Delegates.OpenActCheckupOnMoreCarEditWinFormDelegate actdel,
            IS.DaldeNia.Platform.Common.Delegates.OpenTradingOrganizationIssueWaybillEditWinFormDelegate traddel,
            IS.DaldeNia.Platform.Common.Delegates.OpenTransitIssuanceEditWinFormDelegate transitdel,
            IS.DaldeNia.Platform.Common.Delegates.OpenAttractionRegistrationFormDelegate attrreg,
            IS.DaldeNia.Platform.Common.Delegates.OpenAttractionDeregistrationFormDelegate attrder,
            IS.DaldeNia.Platform.Common.Delegates.OpenAttractionMarkDataWinFormDelegate attrm,
            IS.DaldeNia.Platform.Common.Delegates.OpenAttractionSupplierDataWinFormDelegate attrs,
            IS.DaldeNia.Platform.Common.Delegates.OpenTenantDataWinFormDelegate attrt,
            IS.DaldeNia.Platform.Common.Delegates.OpenAttractionInstallationPositionDataWinFormDelegate attri,
            IS.DaldeNia.Platform.Common.Delegates.OpenAttractionRegisterDataWinFormDelegate attrr,
            IS.DaldeNia.Platform.Common.Delegates.OpenAttractionDeregistrationOperationDataWinFormDelegate attrd)
            : base()
        {
            // Must run before the lines below, because they attach handlers to gcData and gvData,
            // which are created here.
            this.InitializeComponent();
            _openCarRegistrationFormDelegate = del;
            _openCarTempRegistrationFormDelegate = tdel;
            _openCarChangeFormDelegate = chdel;
            _openCarDeregistrationFormDelegate = derdel;
            _openCarInfoFormDelegate = infdel;
            _openStealingFormDelegate = stealdel;
            _openStealingSpecialDocumentFormDelegate = ssddel;
            _openInsuranceCompanyFormDelegate = icdel;
            _openMortgageCompanyFormDelegate = mcdel;
            _openCertificateFormDelegate = certdel;
            _openMortgageFormDelegate = mdel;
            _openLeasingCompanyFormDelegate = lcdel;
            _openOperationFormDelegate = odel;
            _openGISGMPChargeFormDelegate = gisdel;
            _openTimeResolutionFormDelegate = trdel;
            _openPrintDeclarationOnMoreCarWinFormDelegate = oppdel;
            _openCheckupRegisteredCarOperationEditWinFormDelegate = chrdel;
            _openCheckupOtherInspectorateEditWinFormDelegate = chordel;
            _openCheckupOnGroupCarDataWinFormDelegate = chrgdel;
            _openPersonOperationFormDelegate = opdel;
            _openRegisterCarDataWinFormDelegate = regcardel;
            _openRegisterCarDataWinFormDelegate = regcardel;
            _openRegisterCheckupOperationDataWinFormDelegate = regcheckdel;
            _openRegisterCheckupOtherInspectorateDataWinFormDelegate = regcheckotdel;
            _openRegisterCertificateDataWinFormDelegate = regcerdel;
            _openRegisterTempCertificateDataWinFormDelegate = regtcerdel;
            _openRegisterTimeResolutionDataWinFormDelegate = regtsdel;
            _openRegisterCarTempRegistrationDataWinFormDelegate = regtempregdel;
            _openRegisterMortgageOperationDataWinFormDelegate = regmortdel;
            _openRegisterOperationDataWinFormDelegate = regoperdel;
            _openRegisterCarDeregistrationOperationDataWinFormDelegate = regcarderegdel;
            _openActCheckupOnMoreCarEditWinFormDelegate = actdel;
            _openTradingOrganizationIssueWaybillEditWinFormDelegate = traddel;
            _openTransitIssuanceEditWinFormDelegate = transitdel;
            _openAttractionRegistrationFormDelegate = attrreg;
            _openAttractionDeregistrationFormDelegate = attrder;
            _openAttractionMarkDataWinFormDelegate = attrm;
            _openAttractionSupplierDataWinFormDelegate = attrs;
            _openTenantDataWinFormDelegate = attrt;
            _openAttractionInstallationPositionDataWinFormDelegate = attri;
            _openAttractionRegisterDataWinFormDelegate = attrr;
            _openAttractionDeregistrationOperationDataWinFormDelegate = attrd;
            // The group panels start expanded, which matches the "<<" captions set in the designer
            // for both toggle buttons.
            _isShowGroup = true;

            // Swaps the grid control's own Load handler for PersonDataGridControl_Load. The next
            // line detaches the grid's popup handler from ShowGridMenu, so the handler attached on
            // load builds this grid's menu instead.
            gcData.Load -= new EventHandler(gcData.DataGridControl_Load);
            gcData.Load += new EventHandler(PersonDataGridControl_Load);
            gvData.ShowGridMenu -= new DevExpress.XtraGrid.Views.Grid.GridMenuEventHandler(gcData.DataGridControl_PopupMenuShowing);
        }

        /// <summary>
        /// Runs when gcData loads and attaches this form's menu builder to gvData.ShowGridMenu. The
        /// attachment happens here, not in the constructor.
        /// </summary>
        public void PersonDataGridControl_Load(object sender, EventArgs e)
        {
            gvData.ShowGridMenu += new DevExpress.XtraGrid.Views.Grid.GridMenuEventHandler(DataGridControl_ShowGridMenu);
        }

        #region ToolStripMenuItem
        /// <summary>
        /// Builds the context menu each time the grid asks for one. It moves the ContextMenuStrip
        /// items into gcData.contextMenu, shows the menu only if the click hit a row, relabels the
        /// first item for PDF or Excel export, and, under the EPGU conditions, rebuilds the "create
        /// statement" submenu for the selected person.
        /// </summary>
        private void DataGridControl_ShowGridMenu(object sender, DevExpress.XtraGrid.Views.Grid.GridMenuEventArgs e)
        {
            // Compares the merge item's position with the last index. After InitToolStripMenu the
            // merge item is last and nothing is removed. If the strip is already empty, IndexOf
            // returns -1 and Count - 1 is also -1, so nothing is removed then either. Only when
            // some other item follows the merge item is the final entry dropped.
            if (gcData.ContextMenuStrip.Items.IndexOf(_mergePeopleMenuItem) != gcData.ContextMenuStrip.Items.Count - 1)
            {
                gcData.ContextMenuStrip.Items.RemoveAt(gcData.ContextMenuStrip.Items.Count - 1);
            }

            // The sender is the grid view that raised the event. CalcHitInfo at the click point
            // tells whether the cursor is over a data row.
            DevExpress.XtraGrid.Views.Grid.GridView gridView = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            //блок проверки на подведение курсора на строку
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo ghi = gridView.CalcHitInfo(e.Point);
            // n is read once before the loop, and Items[0] is taken on every pass. Adding a
            // ToolStripItem to another strip removes it from its current owner, so index 0 is
            // always the next item to move. For example, with six items the loop runs six times
            // and leaves ContextMenuStrip empty, with all six appended to contextMenu in their
            // original order.
            for (int i = 0, n = gcData.ContextMenuStrip.Items.Count; i < n; i++)
            {
                gcData.contextMenu.Items.Add(gcData.ContextMenuStrip.Items[0]);
            }
            // The menu opens only over a row. That row is focused first, so actions that work on
            // the current row use the one under the cursor.
            if (ghi.InRow)
            {
                gridView.FocusedRowHandle = ghi.RowHandle;
                gcData.contextMenu.Show(gridView.GridControl, e.Point);
            }

            // Relabels the first contextMenu item as an export to PDF or to Excel, following the
            // client option. This assumes contextMenu has at least one item at this point.
            if (ClientOptionManager.PrintToPDF)
            {
                gcData.contextMenu.Items[0].Text = "Выгрузка в Pdf";
                gcData.contextMenu.Items[0].Image = global::IS.DaldeNia.UI.Common.Properties.Resources.pdf_16;
            }
            else
            {
                gcData.contextMenu.Items[0].Text = "Выгрузка в Excel";
                gcData.contextMenu.Items[0].Image = global::IS.DaldeNia.UI.Common.Properties.Resources.excel_16;
            }
            
            // The EPGU submenu is added only when three conditions all hold: the IsEpgu region
            // option reads exactly "1", Current.IsSA is false, and the view model has a selected
            // person. The option is read through a new UnitOfWork on every menu opening.
            if (new RegionOptionDAO(new UnitOfWork(false)).Get(RegionOption.IsEpgu).ValueData == "1" && !Current.IsSA
                && _viewModel.SelectedItem != null)
            {
                // Removes a "Создать заявление" entry left from an earlier opening, so the submenu
                // is not duplicated. The loop keeps overwriting the index, so if several such
                // entries exist only the last one found is removed.
                var itemCount = gcData.contextMenu.Items.Count;
                int freeIndexToAddEPGU = -1;
                for (int i = 0; i <= itemCount - 1; i++)
                {
                    if (gcData.contextMenu.Items[i].Text == "Создать заявление")
                        freeIndexToAddEPGU = i;
                }
                if (freeIndexToAddEPGU != -1)
                    gcData.contextMenu.Items.RemoveAt(freeIndexToAddEPGU);

                // The whole submenu is enabled or disabled by the user's "IN" right on
                // EPGUCarRegistrationStatement, whichever service groups end up inside it.
                var epguMenu = new System.Windows.Forms.ToolStripMenuItem()
                {
                    Text = "Создать заявление",
                    Enabled = _viewModel.GetUserRights<EPGUCarRegistrationStatement>("IN")
                };
				epguMenu.Image = global::IS.DaldeNia.UI.Common.Properties.Resources.gosuslugi_16;

                // Each block below adds a service group only if the region has at least one
                // service type that passes the test. A type passes when its IsPhysical equals the
                // selected person's IsPhysical, or its IsJuridical equals the negation. For a
                // physical person, a type with IsPhysical true passes, and so does one with
                // IsJuridical false. AddMenuItem then applies its own tests, so a group item can
                // be added with no children.
                var serviceTypeDao = new EPGUServiceTypeDAO(new UnitOfWork(false));
                if (serviceTypeDao.GetByGroupAndRegion((long)ServiceGroupType.CarRegistration, IS.DaldeNia.Platform.DAL.Common.Current.RegionCode).Any(x =>
                         x.IsPhysical == _viewModel.SelectedItem.IsPhysical || x.IsJuridical == !_viewModel.SelectedItem.IsPhysical))
                {
                    AddMenuItem((int)ServiceGroupType.CarRegistration, "Регистрация СМ", CreateEpguRegistration, epguMenu);
                }
                if (serviceTypeDao.GetByGroupAndRegion((long)ServiceGroupType.CarCheckup, IS.DaldeNia.Platform.DAL.Common.Current.RegionCode).Any(x =>
                         x.IsPhysical == _viewModel.SelectedItem.IsPhysical || x.IsJuridical == !_viewModel.SelectedItem.IsPhysical))
                {
                    AddMenuItem((int)ServiceGroupType.CarCheckup, "Техосмотры", CreateEpguCheckup, epguMenu);
                }
                if (serviceTypeDao.GetByGroupAndRegion((long)ServiceGroupType.CarMortgage, IS.DaldeNia.Platform.DAL.Common.Current.RegionCode).Any(x =>
                         x.IsPhysical == _viewModel.SelectedItem.IsPhysical || x.IsJuridical == !_viewModel.SelectedItem.IsPhysical))
                {
                    AddMenuItem((int)ServiceGroupType.CarMortgage, "Залог", CreateEpguMortgage, epguMenu);
                }
                if (serviceTypeDao.GetByGroupAndRegion((long)ServiceGroupType.CarCertificate, IS.DaldeNia.Platform.DAL.Common.Current.RegionCode).Any(x =>
                         x.IsPhysical == _viewModel.SelectedItem.IsPhysical || x.IsJuridical == !_viewModel.SelectedItem.IsPhysical))
                {
                    AddMenuItem((int)ServiceGroupType.CarCertificate, "Удостоверения", CreateEpguCertificate, epguMenu);
                }
                if (serviceTypeDao.GetByGroupAndRegion((long)ServiceGroupType.CarTempCertificate, IS.DaldeNia.Platform.DAL.Common.Current.RegionCode).Any(x =>
                         x.IsPhysical == _viewModel.SelectedItem.IsPhysical || x.IsJuridical == !_viewModel.SelectedItem.IsPhysical))
                {
                    AddMenuItem((int)ServiceGroupType.CarTempCertificate, "Временные удостоверения", CreateEpguTempCertificate, epguMenu);
                }
                if (serviceTypeDao.GetByGroupAndRegion((long)ServiceGroupType.CarTimeResolution, IS.DaldeNia.Platform.DAL.Common.Current.RegionCode).Any(x =>
                         x.IsPhysical == _viewModel.SelectedItem.IsPhysical || x.IsJuridical == !_viewModel.SelectedItem.IsPhysical))
                {
                    AddMenuItem((int)ServiceGroupType.CarTimeResolution, "Временные разрешения", CreateEpguTimeResolution, epguMenu);
                }
                if (serviceTypeDao.GetByGroupAndRegion((long)ServiceGroupType.CarEducationLicense, IS.DaldeNia.Platform.DAL.Common.Current.RegionCode).Any(x =>
                         x.IsPhysical == _viewModel.SelectedItem.IsPhysical || x.IsJuridical == !_viewModel.SelectedItem.IsPhysical))
                {
                    AddMenuItem((int)ServiceGroupType.CarEducationLicense, "Выдача свидетельств обр. уч.", CreateEpguEducationLicenseStatement, epguMenu);
                }
                if (serviceTypeDao.GetByGroupAndRegion((long)ServiceGroupType.CarTechnicalEstimation, IS.DaldeNia.Platform.DAL.Common.Current.RegionCode).Any(x =>
                         x.IsPhysical == _viewModel.SelectedItem.IsPhysical || x.IsJuridical == !_viewModel.SelectedItem.IsPhysical))
                {
                    AddMenuItem((int)ServiceGroupType.CarTechnicalEstimation, "Оценка технического состояния", CreateEpguTechnicalEstimation, epguMenu);
                }
                if (serviceTypeDao.GetByGroupAndRegion((long)ServiceGroupType.CarPretensionComission, IS.DaldeNia.Platform.DAL.Common.Current.RegionCode).Any(x =>
                         x.IsPhysical == _viewModel.SelectedItem.IsPhysical || x.IsJuridical == !_viewModel.SelectedItem.IsPhysical))
                {
                    AddMenuItem((int)ServiceGroupType.CarPretensionComission, "Участие в комиссиях по рассм. претензий", CreateEpguPretensionComission, epguMenu);
                }
                if (serviceTypeDao.GetByGroupAndRegion((long)ServiceGroupType.CarIssueBlankToManufacturer, IS.DaldeNia.Platform.DAL.Common.Current.RegionCode).Any(x =>
                         x.IsPhysical == _viewModel.SelectedItem.IsPhysical || x.IsJuridical == !_viewModel.SelectedItem.IsPhysical))
                {
                    AddMenuItem((int)ServiceGroupType.CarIssueBlankToManufacturer, "Выдача бланков ПСМ изготовителям техники", CreateEpguIssueBlankToManufacturer, epguMenu);
                }
                // Appended after the items moved from ContextMenuStrip, so the EPGU submenu is
                // always the last entry in contextMenu.
                gcData.contextMenu.Items.Add(epguMenu);
            }
        }

        /// <summary>
        /// Добавление пункта в подменю создания заявления на ЕПГУ
        /// </summary>
        public void AddMenuItem(int typeCode, string menuItemName, CreateEPGUDelegate clickDelegate, System.Windows.Forms.ToolStripMenuItem menuItem)
        {
            // Builds one group entry under menuItem for a service group code. It queries the
            // region's service types for that code and gives each matching type a child item whose
            // click calls clickDelegate. A type matches when it is physical and the selected
            // person is physical, or it is juridical and the person is not. Physical children come
            // before juridical ones.
            var topMenuItem = new System.Windows.Forms.ToolStripMenuItem()
            {
                Text = menuItemName
            };
            var serviceTypes = new List<EPGUServiceType>();

            // The UnitOfWork is disposed when the block ends, so the query must complete inside
            // it. The returned list is used afterwards.
            using (var unitOfWork = new UnitOfWork(false))
            {
                var serviceTypeDao = new EPGUServiceTypeDAO(unitOfWork);
                serviceTypes = serviceTypeDao.GetByGroupAndRegion(typeCode, IS.DaldeNia.Platform.DAL.Common.Current.RegionCode);
            }

            var  childrensPhys = new List<System.Windows.Forms.ToolStripMenuItem>();
            var childrensJur = new List<System.Windows.Forms.ToolStripMenuItem>();
            foreach (var serviceType in serviceTypes)
            {
                // Service types are split by owner kind; the click handler passes serviceType.Id and the
                // kind flag, and reads SelectedItem at click time rather than at build time.
                if (_viewModel != null && _viewModel.SelectedItem != null && _viewModel.SelectedItem.IsPhysical && serviceType.IsPhysical)
                {
                    var mi = new System.Windows.Forms.ToolStripMenuItem()
                    {
                        Text = serviceType.ShortDescription
                    };
                    // The loop variable is captured per iteration, so each item passes its own
                    // serviceType.Id. The selected person is read when the item is clicked, not
                    // when the menu is built.
                    mi.Click += (a, b) => clickDelegate(serviceType.Id, true, _viewModel.SelectedItem);
                    childrensPhys.Add(mi);
                }
                else if (_viewModel != null && _viewModel.SelectedItem != null && !_viewModel.SelectedItem.IsPhysical && serviceType.IsJuridical)
                {
                    var mi = new System.Windows.Forms.ToolStripMenuItem()
                    {
                        Text = serviceType.ShortDescription
                    };
                    // Same as the physical branch, but it passes false as the isPhysical flag, so
                    // the statement form is opened for a juridical owner.
                    mi.Click += (a, b) => clickDelegate(serviceType.Id, false, _viewModel.SelectedItem);
                    childrensJur.Add(mi);
                }
            }
            // Physical children are added to the group entry first, then juridical ones. Since
            // each branch also tests the selected person's kind, only one of the two lists can
            // receive items in a single call.
            foreach (var child in childrensPhys)
            {
                topMenuItem.DropDownItems.Add(child);
            }
            foreach (var child in childrensJur)
            {
                topMenuItem.DropDownItems.Add(child);
            }
            menuItem.DropDownItems.Add(topMenuItem);
        }
        /// <summary>
        /// Создание заявления осмотра 
        /// </summary>
        private void CreateEpguCheckup(long serviceTypeId, bool isPhysical, PersonView pw)
        {
            // Builds the checkup statement form from eleven stored delegates, in the order its
            // constructor expects. It then executes the form in Create mode with the service type,
            // owner kind and selected person.
            var form = new EPGUCarCheckupStatementEditWinForm(
                _openInsuranceCompanyFormDelegate,
                _openPrintDeclarationOnMoreCarWinFormDelegate,
                _openCheckupRegisteredCarOperationEditWinFormDelegate,
                _openCheckupOnGroupCarDataWinFormDelegate,
                _openCheckupOtherInspectorateEditWinFormDelegate,
                _openActCheckupOnMoreCarEditWinFormDelegate,
                _openCarInfoFormDelegate,
                _openStealingFormDelegate,
                _openStealingSpecialDocumentFormDelegate,
                _openRegisterCheckupOperationDataWinFormDelegate,
                _openRegisterCheckupOtherInspectorateDataWinFormDelegate);

            // This Execute overload takes an extra boolean before the person, which the other
            // Create... methods do not pass.
            form.Execute(ExecuteType.Create, null, null, serviceTypeId, isPhysical, false, pw);
        }

        /// <summary>
        /// Создание заявления регистрации
        /// </summary>
        private void CreateEpguRegistration(long serviceTypeId, bool isPhysical, PersonView pw)
        {
            // The registration statement form needs five stored delegates: insurance company,
            // leasing company, car info, and the two stealing forms.
            var form = new EPGUCarRegistrationStatementEditWinForm(
                _openInsuranceCompanyFormDelegate,
                _openLeasingCompanyFormDelegate,
                _openCarInfoFormDelegate,
                _openStealingFormDelegate,
                _openStealingSpecialDocumentFormDelegate);

            form.Execute(ExecuteType.Create, null, null, serviceTypeId, isPhysical, pw);
        }

        /// <summary>
        /// Создание заявления выдачи удостоверений
        /// </summary>
        private void CreateEpguCertificate(long serviceTypeId, bool isPhysical, PersonView pw)
        {
            // Before opening the certificate statement, the view model checks the person for
            // deprivation. If one is found, an information message is shown and no form is
            // created.
            if (_viewModel.CheckDeprivation(pw))
            {
                ShowMessage("Запрещено выдавать/заменять удостоверение лицам, у которых имеется лишение.", MessageBoxButton.OK, MessageBoxImage.Information);
                return;
            }
            else
            {
                // Instead of delegates, this form receives three factory lambdas, each creating a
                // new editing form when the statement form calls it.
                var form = new EPGUCertificateIssueStatementEditWinForm(
                    () => { return new AdministrativeViolationEditWinForm(); },
                    () => { return new CommonCertificateIssueEditWinForm(); },
                    () => { return new GibddDeprivationEditWinForm(); });
                form.Execute(ExecuteType.Create, null, null, serviceTypeId, isPhysical, pw);
            }

        }
        /// <summary>
        /// Opens the education-license statement form in Create mode for the chosen service type
        /// and person. It needs no delegates.
        /// </summary>
        private void CreateEpguEducationLicenseStatement(long serviceTypeId, bool isPhysical, PersonView pw)
        {
            var form = new EPGUEducationLicenseStatementEditWinForm();
            form.Execute(ExecuteType.Create, null, null, serviceTypeId, isPhysical, pw);
        }

        /// <summary>
        /// Создание заявления выдачи залога
        /// </summary>
        private void CreateEpguMortgage(long serviceTypeId, bool isPhysical, PersonView pw)
        {
            // The mortgage statement form needs only the mortgage-company delegate.
            var form = new EPGUMortgageStatementEditWinForm(_openMortgageCompanyFormDelegate);
            form.Execute(ExecuteType.Create, null, null, serviceTypeId, isPhysical, pw);
        }

        /// <summary>
        /// Технической оценки
        /// </summary>
        private void CreateEpguTechnicalEstimation(long serviceTypeId, bool isPhysical, PersonView pw)
        {
            // The technical-estimation form receives the car info, stealing and insurance-company
            // delegates.
            var form = new EPGUTechnicalEstimationEditWinForm(_openCarInfoFormDelegate, _openStealingFormDelegate, _openInsuranceCompanyFormDelegate);
            form.Execute(ExecuteType.Create, null, null, serviceTypeId, isPhysical, pw);
        }

        /// <summary>
        /// Участие в комиссиях
        /// </summary>
        private void CreateEpguPretensionComission(long serviceTypeId, bool isPhysical, PersonView pw)
        {
            // The pretension-commission form receives only the insurance-company delegate.
            var form = new EPGUPretentionComissionEditWinForm(_openInsuranceCompanyFormDelegate);
            form.Execute(ExecuteType.Create, null, null, serviceTypeId, isPhysical, pw);
        }

        /// <summary>
        /// Создание заявления выдачи временных удостоверений
        /// </summary>
        private void CreateEpguTempCertificate(long serviceTypeId, bool isPhysical, PersonView pw)
        {
            // The temporary-certificate form takes no constructor arguments. Service type, owner
            // kind and person all come through Execute.
            var form = new EPGUTempCertificateIssueStatementEditWinForm();
            form.Execute(ExecuteType.Create, null, null, serviceTypeId, isPhysical, pw);
        }

        /// <summary>
        /// Создание заявления выдачи временных разрешений
        /// </summary>
        private void CreateEpguTimeResolution(long serviceTypeId, bool isPhysical, PersonView pw)
        {
            // Opens the time-resolution statement form in Create mode, in the same way as the
            // temporary-certificate method.
            var form = new EPGUTimeResolutionIssueStatementEditWinForm();
            form.Execute(ExecuteType.Create, null, null, serviceTypeId, isPhysical, pw);
        }

        /// <summary>
        /// Выдачи бланков ПСМ изготовителям техники
        /// </summary>
        private void CreateEpguIssueBlankToManufacturer(long serviceTypeId, bool isPhysical, PersonView pw)
        {
            // Opens the form for issuing blanks to manufacturers in Create mode, with no
            // delegates.
            var form = new EPGUIssueBlankToManufacturerEditWinForm();
            form.Execute(ExecuteType.Create, null, null, serviceTypeId, isPhysical, pw);
        }

        #endregion
        #region Properties

        /// <summary>
        /// Returns the rows in the order the grid currently shows them, after filtering and
        /// sorting. Each visible index is mapped to a row handle first. Any row that is not a
        /// PersonView appears in the list as a null entry.
        /// </summary>
        public List<PersonView> VisibleRows
        {
            get
            {
                var list = new List<PersonView>();

                for (int i = 0; i < gvData.RowCount; i++)
                {
                    var row = gvData.GetRow(gvData.GetVisibleRowHandle(i)) as PersonView;

                    list.Add(row);
                }
                return list;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Makes the grid re-read personViewBindingSource, for example after the view model has
        /// changed the underlying collection.
        /// </summary>
        public void UpdateDataTable()
        {
            gcData.RefreshDataSource();
        }

        /// <summary>
        /// Builds a new list on each read, holding only gcData. The activity-type grid is not
        /// included.
        /// </summary>
        protected override List<IS.DaldeNia.UI.Common.WinControls.DataGridControl> ListDataGridControls
        {
            get
            {
                return new List<IS.DaldeNia.UI.Common.WinControls.DataGridControl>
                {
                    gcData
                };
            }
        }

        /// <summary>
        /// Runs the base save first. The view model then saves its inspectorate code only if
        /// CreateDataViewModel has already created it.
        /// </summary>
        public override void SaveForm()
        {
            base.SaveForm();
            if (_viewModel != null)
            {
                _viewModel.SaveInspectorateCode();
            }
        }

        /// <summary>
        /// Инициализация контекстного меню
        /// </summary>
        private void InitToolStripMenu()
        {
            // Adds six person actions to gcData.ContextMenuStrip. Each is enabled by a user right
            // checked once, here. All use "IN" except the merge item, which uses "UP". The merge
            // item must stay last, because DataGridControl_ShowGridMenu checks its position. It
            // also needs _viewModel, so it runs at the end of CreateDataViewModel.
            var gibddDeprivationMenuItem = new System.Windows.Forms.ToolStripMenuItem()
            {
                Text = "Лишение по материалам ГИБДД",
                Enabled = _viewModel.GetUserRights<GibddDeprivation>("IN")
            };

            gibddDeprivationMenuItem.Click += delegate(object a, EventArgs b) 
            {
                SetGibddDeprivation();
            };
            gibddDeprivationMenuItem.Image = global::IS.DaldeNia.UI.Common.Properties.Resources.warning;

            System.Windows.Forms.ToolStripMenuItem utmLimitationMenuItem = new System.Windows.Forms.ToolStripMenuItem()
            {
                Text = "Запрет пользования УТМ",
                Enabled = _viewModel.GetUserRights<UTMLimitationByFSSP>("IN")
            };

            utmLimitationMenuItem.Click += delegate(object a, EventArgs b)
            {
                SetUtmLimitationByFSSP();
            };
            utmLimitationMenuItem.Image = global::IS.DaldeNia.UI.Common.Properties.Resources.warning;

            System.Windows.Forms.ToolStripMenuItem guardControlMenuItem = new System.Windows.Forms.ToolStripMenuItem()
            {
                Text = "Сторожевой контроль",
                Enabled = _viewModel.GetUserRights<GuardControl>("IN")
            };

            guardControlMenuItem.Click += delegate(object a, EventArgs b) 
            {
                _viewModel.SetGuard();
            };
            guardControlMenuItem.Image = global::IS.DaldeNia.UI.Common.Properties.Resources.warning;

            var changeGroupMenuItem = new System.Windows.Forms.ToolStripMenuItem()
            {
                Text = "Сменить группу лица",
                Enabled = _viewModel.GetUserRights<IS.DaldeNia.Platform.Core.Data.Person>("IN")
            };
            changeGroupMenuItem.Click += delegate(object a, EventArgs b) 
            {
                ChangeGroupPerson();
            };

            var smevQuestionMenuItem = new System.Windows.Forms.ToolStripMenuItem()
            {
                Text = "Запросы СМЭВ",
                Enabled = _viewModel.GetUserRights<SMEVQuestion>("IN")
            };
            smevQuestionMenuItem.Click += delegate(object a, EventArgs b) 
            {
                SMEVQuestion();
            };

            var mergePeopleMenuItem = new System.Windows.Forms.ToolStripMenuItem()
            {
                Text = "Объединение лиц",
                Enabled = _viewModel.GetUserRights<IS.DaldeNia.Platform.Core.Data.Person>("UP")
            };
            mergePeopleMenuItem.Click += delegate (object a, EventArgs b)
            {
                MergePeople();
            };
            // Kept so that DataGridControl_ShowGridMenu can find this item's index in the strip.
            _mergePeopleMenuItem = mergePeopleMenuItem;

            gcData.ContextMenuStrip.Items.Add(gibddDeprivationMenuItem);
            gcData.ContextMenuStrip.Items.Add(utmLimitationMenuItem);
            gcData.ContextMenuStrip.Items.Add(guardControlMenuItem);
            gcData.ContextMenuStrip.Items.Add(changeGroupMenuItem);
            gcData.ContextMenuStrip.Items.Add(smevQuestionMenuItem);
            gcData.ContextMenuStrip.Items.Add(mergePeopleMenuItem);
        }
        #endregion

        #region IPersonDataView Members

        /// <summary>
        /// Creates the view model with this form as its view, then points the form's data at it:
        /// the binding source for the inspectorate and option editors, the main grid and bar
        /// manager, the activity and group collections, and the inspectorate list. The menu is
        /// built last, because InitToolStripMenu reads rights through _viewModel.
        /// </summary>
        protected override IAbstractDataViewModel<PersonView> CreateDataViewModel(DataFormExecuteType executeType, object[] properties)
        {
            _viewModel = new PersonDataViewModel(executeType,this);

            this.personDataViewModelBindingSource.DataSource = _viewModel;
            this.gcData.ViewModel = _viewModel;
            this.bmData.ViewModel = _viewModel;
            this.gcActivityType.DataCollection = _viewModel.ActivityTypeCollection;
            this.tlPersonGroup.DataCollection = _viewModel.PersonGroupCollection;

            inspectorateBindingSource.DataSource = _viewModel.InspectorateList;

            // Removes the grid's built-in double-click behavior, leaving gcData_DoubleClick, wired
            // in the designer, to open the person operation.
            gcData.RemoveDefaultDoubleClickEventHandler();
            InitToolStripMenu();

            return _viewModel;
        }

        /// <summary>
        /// Each of these interface members returns a new form instance on every read, so callers
        /// get a fresh form each time.
        /// </summary>
        IExecutableDataForm<SMEVQuestion> IPersonDataView.SMEVQuestionDataForm
        {
            get { return new SMEVQuestionDataWinForm(); }
        }

        IExecutableForm<PhysicalPerson> IPersonDataView.PhysicalPersonEditForm
        {
            get { return new PhysicalPersonEditWinForm(); }
        }

        IExecutableForm<JuridicalPerson> IPersonDataView.JuridicalPersonEditForm
        {
            get
            {
                return new JuridicalPersonEditWinForm();
            }
        }

        IExecutableForm<PaymentDocument> IPersonDataView.PrintPaymentPP
        {
            get
            {
                return new PaymentDocumentPrintEditWinForm();
            }
        }

        IExecutableForm<PaymentDocument> IPersonDataView.PrintPaymentKV
        {
            get
            {
                return new PaymentDocumentPrintEditWinForm();
            }
        }

        /// <summary>
        /// Falls back to the selected person when the caller passes null.
        /// </summary>
        IExecutableForm<GuardControl> IPersonDataView.SetGuardControl(PersonView personView)
        {
            return new GuardControlEditWinForm(personView ?? this._viewModel.SelectedItem);
        }

        IExecutableDataForm<GuardControl> IPersonDataView.LoadFormGeneralNotesForGControl
        {
            get
            {
                return new GuardControlGeneralNoteEditWinForm();
            }
        }

        IExecutableDataForm IPersonDataView.LoadFromExcelPhysicalPerson
        {
            get
            {
                return new LoadFromExcelPhysicalPersonWinForm();
            }
        }

        IExecutableForm<PersonView> IPersonDataView.PersonOperationForm
        {
            get { return new PersonOperationWinForm(); }
        }

        #endregion

        /// <summary>
        /// Runs once the form is first shown. It expands the whole group tree and puts the cursor
        /// in the name search box.
        /// </summary>
        private void PersonDataWinForm_Shown(object sender, EventArgs e)
        {
            tlPersonGroup.ExpandAll();
            edPersonSearch.Focus();
        }

        /// <summary>
        /// Filters the Name column with Contains on the trimmed text. Single quotes are doubled so
        /// the criteria string stays a valid literal; for example, ab'c becomes 'ab''c'. Empty text
        /// clears only this column's filter, leaving the others in place.
        /// </summary>
        private void edPersonSearch_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (!string.IsNullOrEmpty(((DevExpress.XtraEditors.TextEdit)sender).Text))
                colName2.FilterInfo = new ColumnFilterInfo(string.Format("Contains([Name], '{0}')", ((DevExpress.XtraEditors.TextEdit)sender).Text.Trim().Replace("'", "''")));
            else
                colName2.FilterInfo = new ColumnFilterInfo();
        }

        /// <summary>
        /// Picks one background color per row, taking the first condition that holds in the order
        /// below. A row that is both deprived and under guard control gets the deprivation color.
        /// Row handles of -1 and below are skipped.
        /// </summary>
        private void gvData_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
            if (e.RowHandle > -1)
            {
                var row = (PersonView)gvData.GetRow(e.RowHandle);
                if (row == null)
                    return;
                if (row.IsInConstraint == true)
                    e.Appearance.BackColor = global::IS.DaldeNia.Platform.DAL.Common.Options.ConstraintColor;
                else if (row.IsDeprivation == true)
                    e.Appearance.BackColor = global::IS.DaldeNia.Platform.DAL.Common.Options.DeprivationColor;
                else if (row.IsInvalidDeprivation == true)
                    e.Appearance.BackColor = global::IS.DaldeNia.Platform.DAL.Common.Options.DeprivationColor;
                else if (row.UTMLimitationByFSSP == true)
                    e.Appearance.BackColor = global::IS.DaldeNia.Platform.DAL.Common.Options.UTMLimitationByFSSPColor;
                else if (row.IsReceivership == true && (row.ReceivershipRemovingDate == null || row.ReceivershipRemovingDate.Value.Date > DateTime.Today.Date))
                    e.Appearance.BackColor = global::IS.DaldeNia.Platform.DAL.Common.Options.OnReceivershipColor;
                else if (row.GuardControl == true)
                    e.Appearance.BackColor = global::IS.DaldeNia.Platform.DAL.Common.Options.GuardControlColor;
                else if (row.IsLiquidated == true)
                    e.Appearance.BackColor = global::IS.DaldeNia.Platform.DAL.Common.Options.JuridicalPersonIsLiquidated;
                else if (row.IsPausedUTM == true)
                    e.Appearance.BackColor = global::IS.DaldeNia.Platform.DAL.Common.Options.PauseUtmColor;
            }
        }

        /// <summary>
        /// Tab moves focus from the search box to the grid. Enter opens the operation form for the
        /// view model's selected person.
        /// </summary>
        private void edPersonSearch_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Tab)
                gvData.Focus();
            else if (e.KeyCode == System.Windows.Forms.Keys.Return)
                _viewModel.OpenPersonOperation();
        }

        private void ChangeGroupPerson()
        {
            _viewModel.ChangePersonGroup();
        }

        /// <summary>
        /// After the view model merges the persons, the grid is refreshed so the merged rows show
        /// their new state.
        /// </summary>
        private void MergePeople()
        {
            _viewModel.MergePeople();
            UpdateDataTable();
        }

        private void SetGibddDeprivation()
        {
            _viewModel.AddGibddDeprivation();
        }

        private void SetUtmLimitationByFSSP()
        {
            _viewModel.AddUTMLimitationByFSSP();
        }

        private void SMEVQuestion()
        {
            _viewModel.SMEVQuestion();
        }

        private void btShowGroup_Click(object sender, EventArgs e)
        {
            // Narrows or restores the left group panels to 33 or 206 pixels. _isShowGroup is also
            // flipped by btShowPanel_Click, so the two toggles share one state.
            if (_isShowGroup)
            {
                tlPersonGroup.Width = 33;
                gcActivityType.Width = 33;
                groupControl1.Width = 33;
                groupControl2.Width = 33;
                groupControl3.Width = 33;
                _isShowGroup = false;
                btShowGroup.Text = ">>";
            }
            else
            {
                tlPersonGroup.Width = 206;
                gcActivityType.Width = 206;
                groupControl1.Width = 206;
                groupControl2.Width = 206;
                groupControl3.Width = 206;
                _isShowGroup = true;
                btShowGroup.Text = "<<";
            }
        }

        private void splitterControl1_SplitterMoved(object sender, System.Windows.Forms.SplitterEventArgs e)
        {

        }

        /// <summary>
        /// Clears the search box text and the grid's whole active filter, including the OGRN, INN,
        /// group and activity filters. The text in textEdit1 and textEdit2 stays as it is.
        /// </summary>
        private void ceIsFullInformation_CheckedChanged(object sender, EventArgs e)
        {
            edPersonSearch.Text = "";
            gvData.ActiveFilter.Clear();
        }

        /// <summary>
        /// Hides the whole left split panel or shows both panels. Because _isShowGroup is shared,
        /// clicking this after btShowGroup has narrowed the panels (state false) shows both panels
        /// rather than hiding them.
        /// </summary>
        private void btShowPanel_Click(object sender, EventArgs e)
        {
            if (_isShowGroup)
            {
                splitContainerControl1.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Panel2;
                btShowPanel.Text = ">>";
                _isShowGroup = false;
            }
            else
            {
                splitContainerControl1.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Both;
                btShowPanel.Text = "<<";
                _isShowGroup = true;
            }
        }

        /// <summary>
        /// The extra glyph button on the inspectorate lookup sets SelectedInspectorate to null. The
        /// combo arrow button does not reach this branch.
        /// </summary>
        private void cbInspectorate_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph)
                _viewModel.SelectedInspectorate = null;
        }

        /// <summary>
        /// Filters the Ogrn column with Contains on the trimmed text, with single quotes doubled.
        /// Empty text clears only this column's filter.
        /// </summary>
        private void textEdit1_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (!string.IsNullOrEmpty(((DevExpress.XtraEditors.TextEdit)sender).Text))
                colOgrn.FilterInfo = new ColumnFilterInfo(string.Format("Contains([Ogrn], '{0}')", ((DevExpress.XtraEditors.TextEdit)sender).Text.Trim().Replace("'", "''")));
            else
                colOgrn.FilterInfo = new ColumnFilterInfo();
        }

        /// <summary>
        /// Filters the Inn column with Contains on the trimmed text, with single quotes doubled.
        /// Empty text clears only this column's filter.
        /// </summary>
        private void textEdit2_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (!string.IsNullOrEmpty(((DevExpress.XtraEditors.TextEdit)sender).Text))
                colInn.FilterInfo = new ColumnFilterInfo(string.Format("Contains([Inn], '{0}')", ((DevExpress.XtraEditors.TextEdit)sender).Text.Trim().Replace("'", "''")));
            else
                colInn.FilterInfo = new ColumnFilterInfo();
        }

        /// <summary>
        /// Cancels the close and hides the form instead, so the same instance and its filters stay
        /// alive and can be shown again.
        /// </summary>
        private void PersonDataWinForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            Hide();
            e.Cancel = true;
        }

        /// <summary>
        /// Chooses the person-group filter by the focused node's display text. The two fixed
        /// captions map to the Physical and Juridical enum values, written into the criteria as
        /// quoted integers. Any other node, such as a parent, clears the filter.
        /// </summary>
        private void tlPersonGroup_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            var fieldValue = e.Node.GetDisplayText(0);
            if (fieldValue == "Физические лица")
                colPersonGroup_Id.FilterInfo = new ColumnFilterInfo("[PersonGroup_Id] = '" + (int)PersonGroupType.Physical + "'");
            else if (fieldValue == "Юридические лица")
                colPersonGroup_Id.FilterInfo = new ColumnFilterInfo("[PersonGroup_Id] = '" + (int)PersonGroupType.Juridical + "'");
            else
                colPersonGroup_Id.FilterInfo = new ColumnFilterInfo();
        }

        /// <summary>
        /// An empty selection or an Id of 0 clears the activity filter. Otherwise the filter
        /// matches that Id; for example, Id 5 gives [ActivityType_Id] = '5'.
        /// </summary>
        private void gvActivityType_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            var activityType = gvActivityType.GetRow(e.FocusedRowHandle) as ActivityType;
            if (activityType == null || activityType.Id == 0)
                colActivityType_Id.FilterInfo = new ColumnFilterInfo();
            else
                colActivityType_Id.FilterInfo = new ColumnFilterInfo("[ActivityType_Id] = '" + activityType.Id + "'");
        }

        /// <summary>
        /// Writes the new check value straight into the PersonView of the edited row. This happens
        /// only for the IsChecked column, when the value is not null and the view model's
        /// collection has a current item.
        /// </summary>
        private void gvData_CellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (e.Column.FieldName == "IsChecked" && e.Value != null && _viewModel.DataCollection.CurrentItem != null)
            {
                var item = gvData.GetRow(e.RowHandle) as PersonView;
                if (item != null)
                    item.IsChecked = (bool)e.Value;
            }
        }

        /// <summary>
        /// Works out where the mouse is in the grid's own coordinates. It opens the person
        /// operation only when the double-click lands on a row or a row cell, so headers and empty
        /// space are ignored.
        /// </summary>
        private void gcData_DoubleClick(object sender, EventArgs e)
        {
            var senderGridControl = sender as IS.DaldeNia.UI.Common.WinControls.DataGridControl;
            if (senderGridControl == null)
                return;

            var view = senderGridControl.MainView as DevExpress.XtraGrid.Views.Grid.GridView;
            if (view == null)
                return;

            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo ghi = view.CalcHitInfo(view.GridControl.PointToClient(System.Windows.Forms.Control.MousePosition));
            if (ghi.InRow || ghi.InRowCell)
            {
                _viewModel.OpenPersonOperation();
            }
        }

        /// <summary>
        /// The signature shared by the Create... methods. AddMenuItem takes one of them and calls
        /// it with the service type Id, the owner-kind flag and the selected person.
        /// </summary>
        public delegate void CreateEPGUDelegate(long serviceTypeId, bool isPhysical, PersonView pw);
    }
}
