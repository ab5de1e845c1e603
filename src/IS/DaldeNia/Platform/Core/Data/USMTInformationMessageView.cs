namespace IS.DaldeNia.Platform.Core.Data
{
    /// <summary>
    /// A row of the register of USMT information messages (view dbo.USMTInformationMessageView): the message with its
    /// inspectorate.
    /// </summary>
    public class USMTInformationMessageView : USMTInformationMessage
    {
        public int? InspectorateCode { get; set; }

        public string InspectorateName { get; set; }
    }
}
