using System.Text;

namespace IS.DaldeNia.Core.Data.Domain.NSI.Person.Views
{
    /// <summary>
    /// The summary of a person shown on the person card: the machines and the unspent money of the person.
    /// </summary>
    public class PersonSummuryView
    {
        /// <summary>Machines registered to the person.</summary>
        public int Count { get; set; }

        /// <summary>Machines on temporary registration.</summary>
        public int TempRegistration { get; set; }

        /// <summary>Registered machines that have passed a checkup.</summary>
        public int WithCheckup { get; set; }

        /// <summary>Temporarily registered machines that have passed a checkup.</summary>
        public int WithCheckupTempRegistration { get; set; }

        /// <summary>Registered machines without a registration plate.</summary>
        public int WithoutGRZ { get; set; }

        /// <summary>Machines shown for checkup; null when not counted.</summary>
        public int? CheckupShownCount { get; set; }

        /// <summary>Paid state duty not spent on operations yet.</summary>
        public decimal GovernmentDutyResidue { get; set; }

        /// <summary>Paid fees not spent on operations yet.</summary>
        public decimal DutyResidue { get; set; }

        /// <summary>The summary as text, one fact a line.</summary>
        public string StringSummnury
        {
            get
            {
                var text = new StringBuilder();
                text.AppendLine(string.Format("Зарегистрировано машин: {0} (без ГРЗ: {1}, прошли осмотр: {2})", Count, WithoutGRZ, WithCheckup));
                text.AppendLine(string.Format("Временная регистрация: {0} (прошли осмотр: {1})", TempRegistration, WithCheckupTempRegistration));
                if (CheckupShownCount.HasValue)
                {
                    text.AppendLine(string.Format("Предъявлено на осмотр: {0}", CheckupShownCount));
                }
                text.Append(string.Format("Остаток госпошлины: {0:0.00}, остаток сборов: {1:0.00}", GovernmentDutyResidue, DutyResidue));
                return text.ToString();
            }
        }
    }
}
