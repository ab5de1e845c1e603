using System;
using IS.DaldeNia.Core.Data.Consts.SMEV;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// A query to a federal service through SMEV (dbo.SMEVQuestionSet): what was asked, for which person, by whom and
    /// when. The SMEV service writes the answer (ResultText) into the row later.
    /// </summary>
    public class SMEVQuestion : DomainObject
    {
        public SMEVQuestionTypeEnum Type { get; set; }

        /// <summary>The person is a legal entity (FNS queries); null for other kinds.</summary>
        public bool? IsUL { get; set; }

        public long? Person_Id { get; set; }

        public long Inspector_Id { get; set; }

        public DateTime QuestionDate { get; set; }

        /// <summary>What was asked, as text (the request's parameters).</summary>
        public string QueryText { get; set; }

        /// <summary>The answer; null until it comes.</summary>
        public string ResultText { get; set; }

        /// <summary>The answer has been shown to the user.</summary>
        public bool IsShowed { get; set; }

        /// <summary>Name of the kind of query, as the screens show it.</summary>
        public string TypeName
        {
            get
            {
                switch (Type)
                {
                    case SMEVQuestionTypeEnum.FNS: return "ФНС";
                    case SMEVQuestionTypeEnum.FNSFull: return "ФНС (полные сведения)";
                    case SMEVQuestionTypeEnum.AdministateViolation: return "Административные правонарушения";
                    case SMEVQuestionTypeEnum.Accreditation: return "Росаккредитация: сертификат";
                    case SMEVQuestionTypeEnum.Declaring: return "Росаккредитация: декларация";
                    case SMEVQuestionTypeEnum.FederalLicense: return "Рособрнадзор: лицензия";
                    case SMEVQuestionTypeEnum.RosRegister: return "Росреестр";
                    case SMEVQuestionTypeEnum.Balance: return "Платежи";
                    case SMEVQuestionTypeEnum.RegistrationRFLicense: return "ФНС: постановка на учёт подразделения";
                    default: return "ФНС: снятие с учёта подразделения";
                }
            }
        }

        /// <summary>"Отправлен" until the answer comes, then "Получен ответ".</summary>
        public string State
        {
            get { return ResultText == null ? "Отправлен" : "Получен ответ"; }
        }
    }
}
