using System;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// The deregistration of a person's machine (operation type 14), possibly made from a USMT notice.
    /// </summary>
    public class CarDeregistrationOperation : DomainObject
    {
        public long OperationType_Id { get; set; }

        public long Person_Id { get; set; }

        public long? Car_Id { get; set; }

        public long? Inspectorate_Id { get; set; }

        public DateTime? OperationDate { get; set; }

        public string Reason { get; set; }

        /// <summary>Made from a USMT information message.</summary>
        public bool IsFromInformationMessage { get; set; }

        public override string Error
        {
            get
            {
                if (!OperationDate.HasValue)
                {
                    return "Не указана дата снятия с учёта.";
                }
                return string.IsNullOrWhiteSpace(Reason) ? "Не указана причина снятия с учёта." : null;
            }
        }
    }
}
