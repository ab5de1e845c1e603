using System;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// A machine registered to a person (view dbo.CarView over dbo.CarSet).
    /// </summary>
    public class CarView : DomainObject
    {
        public long? Person_Id { get; set; }

        public string Mark { get; set; }

        public string FactoryNumber { get; set; }

        public string RegistrationNumber { get; set; }

        public DateTime? RegistrationDate { get; set; }

        public bool IsActive { get; set; }

        /// <summary>The machine's name (its mark).</summary>
        public string CarName
        {
            get { return Mark; }
        }

        /// <summary>The registration number.</summary>
        public string Number
        {
            get { return RegistrationNumber; }
        }

        /// <summary>The factory number.</summary>
        public string WorkNumberText
        {
            get { return FactoryNumber; }
        }

        public string VINText { get; set; }

        public string EngineNumberText { get; set; }

        public int? IssueYear { get; set; }

        /// <summary>The machine (a row here is one machine, so its Id).</summary>
        public long? Car_Id
        {
            get { return Id; }
        }

        /// <summary>The machine's registration is in force.</summary>
        public bool? IsActiveCarOperation
        {
            get { return IsActive; }
        }

        /// <summary>The machine is wanted as stolen.</summary>
        public bool IsStolen { get; set; }

        /// <summary>Its passport (PSM) or registration certificate (SVR) is discarded.</summary>
        public bool IsPsmSvrDiscarded { get; set; }

        /// <summary>A theft of the machine is registered here.</summary>
        public bool IsInStealing { get; set; }

        public bool IsInMortgage { get; set; }

        /// <summary>The pledge was removed on this date.</summary>
        public DateTime? MortgageCarRemovalDate { get; set; }

        public bool IsInLeasing { get; set; }

        /// <summary>A restriction on registration actions is laid on the machine.</summary>
        public bool IsInConstraint { get; set; }

        public long? MarkGroup_Id { get; set; }

        public decimal? EnginePowerKW { get; set; }

        public decimal? EnginePowerLS { get; set; }
    }
}
