using System;

namespace IS.DaldeNia.Platform.Core.Data
{
    /// <summary>
    /// A payment document of a person for the inspectorate's fees, as printed on a payment order or a receipt.
    /// </summary>
    public class PaymentDocument : DomainObject
    {
        public DateTime? Date { get; set; }

        public string PayerName { get; set; }

        public string PayerInn { get; set; }

        public string PayerAddress { get; set; }

        public string RecipientName { get; set; }

        public string RecipientInn { get; set; }

        public string RecipientKpp { get; set; }

        public string RecipientAccount { get; set; }

        public string RecipientBank { get; set; }

        public string RecipientBik { get; set; }

        /// <summary>Budget classification code of the fee.</summary>
        public string Kbk { get; set; }

        public string Oktmo { get; set; }

        public string Purpose { get; set; }

        public decimal? Sum { get; set; }
    }
}
