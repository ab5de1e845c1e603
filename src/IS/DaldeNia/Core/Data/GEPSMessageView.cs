using System;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// A message of the state e-mail system of the portal (GEPS) to a person, as the portal reported it
    /// (SQL view dbo.GEPSMessageView over dbo.GEPSMessageSet), with the SMEV query it went by.
    /// </summary>
    public class GEPSMessageView : DomainObject
    {
        public DateTime? MessageDate { get; set; }

        public long? Person_Id { get; set; }

        public string PersonName { get; set; }

        public string TemplateName { get; set; }

        public string Subject { get; set; }

        public string MessageText { get; set; }

        public string Status { get; set; }

        public long? SMEVQuestion_Id { get; set; }
    }
}
