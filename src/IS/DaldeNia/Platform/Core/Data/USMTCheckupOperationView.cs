namespace IS.DaldeNia.Platform.Core.Data
{
    /// <summary>
    /// A row of the checkup list (view dbo.USMTCheckupOperationView): the checkup with its inspectorate.
    /// </summary>
    public class USMTCheckupOperationView : USMTCheckupOperationCar
    {
        public int? InspectorateCode { get; set; }

        public string InspectorateName { get; set; }
    }
}
