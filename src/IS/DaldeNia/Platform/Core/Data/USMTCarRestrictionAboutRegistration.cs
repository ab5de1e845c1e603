using System;

namespace IS.DaldeNia.Platform.Core.Data
{
    /// <summary>
    /// A request to the USMT exchange to include a machine in the registry of registration restrictions (a stolen or lost
    /// machine): the machine, its passport (ПСМ), registration certificate (СОР) and plate.
    /// <see cref="Status"/>: null not sent, 0 marked for sending, 1 in processing, 2 processed, 3 processed with errors.
    /// </summary>
    public class USMTCarRestrictionAboutRegistration : DomainObject
    {
        public long? Inspectorate_Id { get; set; }

        public long? Inspector_Id { get; set; }

        public DateTime? CreateDate { get; set; }

        public DateTime? ClaimLossDate { get; set; }

        public string ClaimComment { get; set; }

        public string VehicleType { get; set; }

        public string VehicleModel { get; set; }

        public string VehicleEngineModel { get; set; }

        public int? VehicleProductionYear { get; set; }

        public string VehicleColor { get; set; }

        public string WorkNumber { get; set; }

        public string VehicleVin { get; set; }

        public string VehicleEngineNumber { get; set; }

        public string VehicleGearboxNumber { get; set; }

        public string VehicleFrontAxleNumber { get; set; }

        public string VehicleRearAxleNumber { get; set; }

        public string PassportStateSymbol { get; set; }

        public string PassportSeries { get; set; }

        public string PassportNumber { get; set; }

        public string PassportAgency { get; set; }

        public DateTime? PassportDate { get; set; }

        public string PassportNotes { get; set; }

        public string CertificateSeries { get; set; }

        public string CertificateNumber { get; set; }

        public string CertificateAgency { get; set; }

        public DateTime? CertificateDate { get; set; }

        public string StatePlateSeries { get; set; }

        public string StatePlateNumber { get; set; }

        public string StatePlateRegionCode { get; set; }

        public int? Status { get; set; }

        public string ResultText { get; set; }

        public override string Error
        {
            get
            {
                return string.IsNullOrWhiteSpace(WorkNumber) && string.IsNullOrWhiteSpace(VehicleVin)
                    ? "Не указан ни заводской номер машины, ни VIN." : null;
            }
        }
    }
}
