namespace IS.DaldeNia.Platform.Core.Data
{
    /// <summary>
    /// A row of the deregistration notices list (view dbo.USMTCarDeregistrationOperationView): the notice with the
    /// machine found here and its owner.
    /// </summary>
    public class USMTCarDeregistrationOperationView : USMTCarDeregistrationOperation
    {
        public long? Person_Id { get; set; }

        public string PersonName { get; set; }

        public string Mark { get; set; }

        public string RegistrationNumber { get; set; }
    }
}
