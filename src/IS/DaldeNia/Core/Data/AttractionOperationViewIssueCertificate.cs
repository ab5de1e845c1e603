using System;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// An operation on an attraction as the certificate of actions lists it (SQL view
    /// dbo.AttractionOperationViewIssueCertificate; read by AttractionOperationDAO). Id is the attraction's Id.
    /// </summary>
    public class AttractionOperationViewIssueCertificate : DomainObject
    {
        public long? AttractionOperation_Id { get; set; }
        public long? OperationType_Id { get; set; }
        public string OperationTypeName { get; set; }
        public DateTime OperationDate { get; set; }
        public string WorkNumber { get; set; }
        public string PersonName { get; set; }
        public string AttractionGrz { get; set; }
        public string AttractionSvr { get; set; }
        public string AttractionMarkName { get; set; }
        public string AttractionType { get; set; }
        public string AttractionSubType { get; set; }
        public string Placement { get; set; }

        /// <summary>The attraction as the form and the certificate describe it.</summary>
        public string ToPrint()
        {
            return $"{AttractionType} / {AttractionSubType}, марка \"{AttractionMarkName}\", заводской номер {WorkNumber}" + Environment.NewLine
                + $"Гос. рег. знак: {AttractionGrz}; свидетельство о регистрации: {AttractionSvr}" + Environment.NewLine
                + $"Место установки: {Placement}" + Environment.NewLine
                + $"{OperationTypeName} от {OperationDate:dd.MM.yyyy}" + (PersonName == null ? "" : ", владелец: " + PersonName);
        }
    }
}
