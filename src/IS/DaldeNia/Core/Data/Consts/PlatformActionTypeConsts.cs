namespace IS.DaldeNia.Core.Data.Consts
{
    /// <summary>
    /// Exam actions whose fees (PaidActionType.ActionType_Id) the exam flags of an operation add or remove.
    /// </summary>
    public static class PlatformActionTypeConsts
    {
        public const long TheoryExamOnPDD = 1;
        public const long PracticalExam = 2;
        public const long TheoryExamOnSafetyUsing = 3;
        public const long TheoryExamOnSafetyUsingCarAndequipment = 4;
    }
}
