namespace IS.DaldeNia.Core.Data.Consts
{
    /// <summary>
    /// Paid action types of the notice of refusal (tax and state duty entered by hand).
    /// </summary>
    public static class PlatformPaidActionTypeConsts
    {
        public const long TaxNoticeOfRefusal = 901;
        public const long StateDutyNoticeOfRefusal = 902;
    }
}
