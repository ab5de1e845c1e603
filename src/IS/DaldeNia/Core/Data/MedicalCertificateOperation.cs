using System;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// An operation "theory exam on traffic rules" with the person's medical certificate: the rows of dbo.OperationSet
    /// with OperationKind 1 (an ordinary operation has none).
    /// </summary>
    [Discriminator("OperationKind", 1)]
    public class MedicalCertificateOperation : Operation
    {
        public MedicalCertificateOperation()
        {
            OperationKind = 1;
        }

        public long? OperationKind { get; set; }

        /// <summary>The medical certificate's number, who issued it and when.</summary>
        public string Number { get; set; }

        public string Issued { get; set; }

        public DateTime? IssuedDate { get; set; }
    }
}
