namespace IS.DaldeNia.Core.Data.Consts
{
    /// <summary>
    /// Actions whose fees (PaidActionType.ActionType_Id) the exam flags of an operation add or remove, or a form seeds.
    /// </summary>
    public static class PlatformActionTypeConsts
    {
        public const long TheoryExamOnPDD = 1;
        public const long PracticalExam = 2;
        public const long TheoryExamOnSafetyUsing = 3;
        public const long TheoryExamOnSafetyUsingCarAndequipment = 4;
        public const long IssueCertificateOfActionsOnAttraction = 5;
    }
}
