using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// The deregistration of a person's machine (operation type 14, a row of dbo.OperationSet), possibly made from a USMT notice.
    /// </summary>
    public class CarDeregistrationOperation : CarOperation
    {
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
