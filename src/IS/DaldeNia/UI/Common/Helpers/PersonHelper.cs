using System;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;

namespace IS.DaldeNia.UI.Common.Helpers
{
    /// <summary>
    /// Checks of a person's data shown to the user.
    /// </summary>
    public static class PersonHelper
    {
        /// <summary>Days after the 20th or 45th birthday during which the old passport still serves.</summary>
        private const int ReplacementDays = 90;

        /// <summary>
        /// A Russian passport must be replaced on reaching 20 and 45 years. Returns the warning when the person's
        /// passport was issued before such a birthday whose replacement term has passed; null otherwise.
        /// </summary>
        public static string CheckPassportExpiration(PersonView person)
        {
            if (person == null || person.IdentityDocumentType_Id != IdentityDocumentTypeConsts.PassportRF
                || !person.BirthDate.HasValue || !person.IdentityDocumentIssueDate.HasValue)
            {
                return null;
            }
            foreach (int age in new[] { 45, 20 })
            {
                DateTime birthday = person.BirthDate.Value.Date.AddYears(age);
                if (DateTime.Today > birthday.AddDays(ReplacementDays) && person.IdentityDocumentIssueDate.Value.Date < birthday)
                {
                    return string.Format("Паспорт владельца недействителен: по достижении {0} лет ({1:dd.MM.yyyy}) он подлежал замене.",
                                         age, birthday);
                }
            }
            return null;
        }
    }
}
