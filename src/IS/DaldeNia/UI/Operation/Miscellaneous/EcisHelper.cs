using System;
using System.Collections.Generic;

namespace IS.DaldeNia.UI.Operation.Miscellaneous
{
    /// <summary>
    /// Codes for the export of operations to the payments system (ECIS, GIS GMP): the payer's identity document type
    /// there for the type's code in the tax service's classifier.
    /// </summary>
    public class EcisHelper : IDisposable
    {
        private static readonly Dictionary<int, int> _documentTypes = new Dictionary<int, int>
        {
            { 21, 1 },  // passport of the Russian Federation
            { 3, 2 },   // birth certificate
            { 26, 3 },  // seaman's passport
            { 7, 5 },   // military card
            { 14, 6 },  // temporary identity card
            { 10, 8 },  // passport of a foreign citizen
            { 12, 9 },  // residence permit
            { 15, 10 }, // temporary residence permit
            { 13, 11 }  // refugee certificate
        };

        /// <summary>The ECIS code of the document type, or null when it has none.</summary>
        public int? GetMatchingEcisCodeWithoutException(int documentTypeCode)
        {
            int code;
            return _documentTypes.TryGetValue(documentTypeCode, out code) ? code : (int?)null;
        }

        public void Dispose()
        {
        }
    }
}
