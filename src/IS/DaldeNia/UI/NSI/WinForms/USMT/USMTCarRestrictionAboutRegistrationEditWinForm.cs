using System;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.NSI.ViewModels;

namespace IS.DaldeNia.UI.NSI.WinForms.USMT
{
    /// <summary>
    /// Edit form of a request to include a machine in the registry of registration restrictions. A new request takes the
    /// user's inspectorate and inspector and is marked for sending (status 0).
    /// </summary>
    public class USMTCarRestrictionAboutRegistrationEditWinForm : FieldsEditWinForm<USMTCarRestrictionAboutRegistration>
    {
        protected override IAbstractEditViewModel<USMTCarRestrictionAboutRegistration> CreateViewModel(ExecuteType executeType,
            USMTCarRestrictionAboutRegistration item, object[] properties)
        {
            Text = "Ограничение ТС по регистрации";
            return new FieldsEditViewModel<USMTCarRestrictionAboutRegistration>(executeType, item, this, x =>
            {
                x.Inspectorate_Id = Current.Inspectorate_Id;
                x.Inspector_Id = Current.Inspector_Id;
                x.CreateDate = DateTime.Now;
                x.Status = 0;
            });
        }

        protected override void AddEditors(IAbstractEditViewModel<USMTCarRestrictionAboutRegistration> viewModel)
        {
            AddDate("Дата хищения", "ClaimLossDate");
            AddText("Наименование машины", "VehicleType");
            AddText("Марка машины", "VehicleModel");
            AddText("Марка двигателя", "VehicleEngineModel");
            AddNumber("Год выпуска", "VehicleProductionYear").DataBindings[0].Parse += (sender, e) =>
                e.Value = e.Value == null ? null : (object)(int)Math.Min((decimal)e.Value, int.MaxValue);
            AddText("Цвет", "VehicleColor");
            AddText("Заводской номер", "WorkNumber");
            AddText("VIN", "VehicleVin");
            AddText("Номер двигателя", "VehicleEngineNumber");
            AddText("Номер КПП", "VehicleGearboxNumber");
            AddText("Номер переднего моста", "VehicleFrontAxleNumber");
            AddText("Номер заднего моста", "VehicleRearAxleNumber");
            AddText("Примечание к заявке", "ClaimComment");
            NextColumn();
            AddText("Символ гос. принадл.", "PassportStateSymbol");
            AddText("Серия ПСМ", "PassportSeries");
            AddText("Номер ПСМ", "PassportNumber");
            AddText("Кем выдан ПСМ", "PassportAgency");
            AddDate("Дата выдачи ПСМ", "PassportDate");
            AddText("Особые отметки ПСМ", "PassportNotes");
            AddText("Серия СОР", "CertificateSeries");
            AddText("Номер СОР", "CertificateNumber");
            AddText("Кем выдано СОР", "CertificateAgency");
            AddDate("Дата выдачи СОР", "CertificateDate");
            AddText("Серия ГРЗ", "StatePlateSeries");
            AddText("Номер ГРЗ", "StatePlateNumber");
            AddText("Код региона ГРЗ", "StatePlateRegionCode");
        }
    }
}
