/*
 * Operation-type ids, numbered 101 to 160 with no gaps. AttractionIssueReferenceOperation's
 * Discriminator uses IssueCertificateActionsOnAttraction, so that value decides which
 * dbo.OperationSet rows load as that class. Each value is const, so it is copied into any code
 * that uses it when that code compiles. Changing a value therefore means rebuilding every user and
 * changing the matching dbo.OperationTypeSet row to match.
 */
namespace IS.DaldeNia.Core.Data.Consts
{
    /// <summary>
    /// Ids of the operation types (dbo.OperationTypeSet) the code names. The types the code names by bare number
    /// (5, 14, 23, 24, 25, 33, 34, 37, 53, 66, 67, 83) keep those numbers; these take the ids from 101 on.
    /// </summary>
    public static class PlatformOperationTypeConsts
    {
        /// <summary>
        /// Each value must equal the Id of its row in dbo.OperationTypeSet. A new type takes the
        /// next free number, 161, which stays clear of the bare-numbered types, all below 101.
        /// </summary>
        public const long AggregateTechnicalTest = 101;
        public const long AgriculturalTechnicalTest = 102;
        public const long CarTechnicalTest = 103;
        public const long RoadBuildingTechnicalTest = 104;
        public const long TractorTechnicalTestAndEquipment = 105;
        public const long TrailerTechnicalTest = 106;
        public const long MortalityCause = 107;
        public const long TractorRoadBuildingInstrumentalTechnicalTest = 108;
        public const long TrailerForCarInstrumentalTechnicalTest = 109;
        public const long TractorRoadBuildingInstrumentalTechnicalTestCreativity = 110;
        public const long TrailerForCarTechnicalTestCreativity = 111;
        public const long CopyTractorTechnicalTest = 112;
        public const long CopyTrailerTechnicalTest = 113;
        public const long TractorRoadBuildingAfterRepeirTechnicalTest = 114;
        public const long TrailerAfterRepeirTechnicalTest = 115;
        public const long IncpectionCarAI = 116;
        public const long IncpectionCarAII = 117;
        public const long IncpectionCarAIII = 118;
        public const long IncpectionCarAIV = 119;
        public const long IncpectionCarB = 120;
        public const long IncpectionCarC = 121;
        public const long IncpectionCarD = 122;
        public const long IncpectionCarE = 123;
        public const long IncpectionCarF = 124;
        public const long IncpectionCarTrailer = 125;
        public const long InspectionMachineByPlan = 126;
        public const long InspectionMachineWithoutPlan = 127;
        public const long InspectionTrailerByPlan = 128;
        public const long InspectionTrailerWithoutPlan = 129;
        public const long ExamComplex = 130;
        public const long Exam = 131;
        public const long ExamSelfStudy = 132;
        public const long TheoryExam = 133;
        /// <summary>
        /// PracticalExam, TheoryExamOnSafetyUsing, TheoryExamOnSafetyUsingCarAndequipment and
        /// TheoryExamOnPDD have the same names in PlatformActionTypeConsts, but there they are fee
        /// action ids 2, 3, 4 and 1. Using the wrong class compares an operation type with an
        /// action type.
        /// </summary>
        public const long PracticalExam = 134;
        public const long TheoryExamOnSafetyUsing = 135;
        public const long TheoryExamOnSafetyUsingSelfStudy = 136;
        public const long TheoryExamOnSafetyUsingCarAndequipment = 137;
        public const long TheoryExamOnSafetyUsingCarAndequipmentSelfStudy = 138;
        public const long TheoryExamOnPDD = 139;
        public const long TheoryExamOnPDDSelfStudy = 140;
        public const long SBOnEstimationResourseAgriculturalCar = 141;
        public const long SBOnEstimationResourseAPK = 142;
        public const long SBOnEstimationResourseRoadBuildingCar = 143;
        public const long SBOnEstimationResourseTractor = 144;
        public const long ExaminationOfClaims = 145;
        public const long AttendInCommision = 146;
        public const long CertificateAboutCertificate = 147;
        public const long GaveHelpToPersonAboutRegisterAction = 148;
        public const long NoticeOfRefusal = 149;
        /// <summary>
        /// AttractionIssueReferenceOperation's Discriminator reads this value, so a row of type 150
        /// loads as a certificate of actions on an attraction. The fee action with a similar name
        /// is IssueCertificateOfActionsOnAttraction = 5 in PlatformActionTypeConsts.
        /// </summary>
        public const long IssueCertificateActionsOnAttraction = 150;
        public const long GaveHelpAccountBlankToTraindingOrganization = 151;
        public const long GavePSMBlankToTraindingOrganization = 152;
        public const long GavePSMEACBlankToTraindingOrganization = 153;
        public const long GaveTransitBlankToTraindingOrganization = 154;
        public const long CheckupOperation = 155;
        public const long CheckupDuplicateOperation = 156;
        public const long CarDuplicateOperation = 157;
        public const long CarAggregateWithoutPsmOperation = 158;
        public const long MortgageOperation = 159;
        /// <summary>
        /// This is the highest id in use.
        /// </summary>
        public const long AttractionDeregistrationOperation = 160;
    }
}
