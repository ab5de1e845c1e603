using System;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// An SMS message to a person, as the SMS gateway reported it (SQL view dbo.SmsMessageView over dbo.SmsMessageSet).
    /// </summary>
    public class SmsMessageView : DomainObject
    {
        public DateTime? MessageDate { get; set; }

        public long? Person_Id { get; set; }

        public string PersonName { get; set; }

        public string PhoneNumber { get; set; }

        public string MessageText { get; set; }

        public string Status { get; set; }
    }
}
