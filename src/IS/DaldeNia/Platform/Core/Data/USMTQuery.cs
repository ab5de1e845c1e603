/*
 * Turns the user's choice of request kind into an outgoing request message. The Kinds table gives
 * each kind a caption followed by pairs of property name and caption. Fields cuts that row into
 * pairs, and Error, ToMessage and Value read the properties those pairs name through reflection.
 * Error is meant to pass before ToMessage is called, because ToMessage itself writes out whatever
 * is filled. Caption and Fields index the dictionary directly, so a QueryType missing from Kinds
 * throws KeyNotFoundException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace IS.DaldeNia.Platform.Core.Data
{
    /// <summary>
    /// What an outgoing request to the USMT register asks for; it is not stored itself but becomes the request message
    /// (<see cref="ToMessage"/>). Each kind asks for its own fields (<see cref="Fields"/>).
    /// </summary>
    public class USMTQuery : DomainObject
    {
        /// <summary>
        /// Used by Person and AdministrativeLiabilityPhyPerson. Each first item of a pair must
        /// match a property of this class exactly, since Value finds it by name; with no match,
        /// GetProperty returns null and GetValue throws.
        /// </summary>
        private static readonly string[] PersonFields = { "LastName", "Фамилия", "FirstName", "Имя", "MiddleName", "Отчество", "Birthday", "Дата рождения" };
        /// <summary>
        /// Used by every kind that asks for a period; Error's last check compares the two dates.
        /// </summary>
        private static readonly string[] PeriodFields = { "DateFrom", "Дата с", "DateTo", "Дата по" };

        /// <summary>Per kind: its caption, then the fields it asks for as pairs of property name and caption.</summary>
        private static readonly Dictionary<QueryType, string[]> Kinds = new Dictionary<QueryType, string[]>
        {
            { QueryType.Psm, new[] { "Запрос сведений о самоходной технике и прицепах по ПСМ", "Series", "Серия ПСМ", "Number", "Номер ПСМ" } },
            { QueryType.ByGRZ, new[] { "Запрос сведений о самоходной технике и прицепах по ГРЗ", "RegistrationNumber", "Гос. рег. знак" } },
            { QueryType.NumberedAggregates, new[] { "Запрос сведений о самоходной технике и прицепах по номерным агрегатам",
                "FactoryNumber", "Заводской номер", "EngineNumber", "Номер двигателя" } },
            { QueryType.TechnicalInspection, new[] { "Запрос сведений о наличии/отсутствии технического осмотра самоходной техники и прицепов",
                "RegistrationNumber", "Гос. рег. знак" } },
            { QueryType.Person, new[] { "Запрос сведений о лицах, допущенных к управлению" }.Concat(PersonFields).ToArray() },
            { QueryType.AdministrativeLiabilityPhyPerson, new[] { "Запрос сведений о привлечении лиц к административной ответственности (ФЛ)" }
                .Concat(PersonFields).ToArray() },
            { QueryType.AdministrativeLiabilityJurPerson, new[] { "Запрос сведений о привлечении лиц к административной ответственности (ЮЛ)",
                "OrganizationName", "Наименование", "Inn", "ИНН" } },
            { QueryType.SpecialProducts, new[] { "Запрос сведений о выдаче спецпродукции", "Series", "Серия бланка", "Number", "Номер бланка" } },
            { QueryType.RegistrationLimit, new[] { "Сведения о технике, имеющей ограничения по регистрации" }.Concat(PeriodFields).ToArray() },
            { QueryType.WrittenOffSpecialProducts, new[] { "Сведения об утраченных и списанных бланках защищенной специальной продукции и "
                + "государственных регистрационных знаков" }.Concat(PeriodFields).ToArray() },
            { QueryType.InvalidDocuments, new[] { "Сведения о недействительных документах" }.Concat(PeriodFields).ToArray() },
            { QueryType.StatusClaim, new[] { "Сведения о состоянии заявки о внесении изменений в реестры", "ClaimNumber", "Номер заявки" } },
            { QueryType.IssuedPSM, new[] { "Сведения о выданных Федеральной таможенной службой РФ паспортах самоходных машин и других видов техники" }
                .Concat(PeriodFields).ToArray() },
            { QueryType.RecyclingTax, new[] { "Сведения об уплате утилизационного сбора на самоходные машины и прицепы к ним" }
                .Concat(PeriodFields).ToArray() }
        };

        /// <summary>
        /// Key into Kinds; Caption, Fields, Error and ToMessage all change with it.
        /// </summary>
        public QueryType QueryType { get; set; }

        public string Series { get; set; }

        public string Number { get; set; }

        public string RegistrationNumber { get; set; }

        public string FactoryNumber { get; set; }

        public string EngineNumber { get; set; }

        public string LastName { get; set; }

        public string FirstName { get; set; }

        public string MiddleName { get; set; }

        /// <summary>
        /// A filled date goes into the XML as yyyy-MM-dd and into the text as dd.MM.yyyy.
        /// </summary>
        public DateTime? Birthday { get; set; }

        public string OrganizationName { get; set; }

        public string Inn { get; set; }

        public DateTime? DateFrom { get; set; }

        public DateTime? DateTo { get; set; }

        public string ClaimNumber { get; set; }

        public string Caption
        {
            // Element 0 of each array is the caption; the pairs start at index 1.
            get { return Kinds[QueryType][0]; }
        }

        /// <summary>The fields this kind asks for: property name (key) and caption (value).</summary>
        public List<KeyValuePair<string, string>> Fields
        {
            get
            {
                // A new list is built on every read; Error reads Fields twice.
                string[] kind = Kinds[QueryType];
                // Integer division drops the caption from the count. For Psm (5 items), 5 / 2 = 2
                // pairs: i = 0 gives (Series, Серия ПСМ) from items 1 and 2, and i = 1 gives
                // (Number, Номер ПСМ) from items 3 and 4. Person has 9 items, so 4 pairs.
                return Enumerable.Range(0, kind.Length / 2).Select(i => new KeyValuePair<string, string>(kind[2 * i + 1], kind[2 * i + 2])).ToList();
            }
        }

        /// <summary>
        /// The fields left empty (all but the middle name are needed; a machine by its aggregates and an organisation
        /// need only one of theirs), or a period that ends before it starts.
        /// </summary>
        public override string Error
        {
            get
            {
                // Convert.ToString turns null, including an empty DateTime?, into "", so unset
                // dates count as empty. The list holds the captions, in table order, for the
                // message.
                List<string> empty = Fields.Where(x => x.Key != "MiddleName" && string.IsNullOrWhiteSpace(Convert.ToString(Value(x.Key))))
                    .Select(x => x.Value).ToList();
                if (QueryType == QueryType.NumberedAggregates || QueryType == QueryType.AdministrativeLiabilityJurPerson)
                {
                    // Both kinds have two fields, so this fails only when both are blank. For
                    // example, with FactoryNumber empty and EngineNumber filled, 1 ≠ 2 gives null.
                    // These kinds return before the date check, which they have no dates for
                    // anyway.
                    return empty.Count == Fields.Count ? "Заполните хотя бы одно из полей: " + string.Join(", ", empty) + "." : null;
                }
                if (empty.Count > 0)
                {
                    return "Заполните поля: " + string.Join(", ", empty) + ".";
                }
                // This is a lifted comparison, so it is false when either date is null. Period
                // kinds have already required both dates above. Example: DateFrom 10.03 and DateTo
                // 01.03 give the error; equal dates pass.
                return DateFrom > DateTo ? "Дата начала периода позже даты его окончания." : null;
            }
        }

        /// <summary>The request message to the register from the inspectorate, with the filled fields as text and as XML.</summary>
        public USMTInformationMessage ToMessage(long inspectorateId)
        {
            // Only non-blank values are kept, so a given MiddleName is sent and an empty one is
            // left out; the order follows Fields.
            var filled = Fields.Select(x => new { Field = x, Value = Value(x.Key) }).Where(x => !string.IsNullOrWhiteSpace(Convert.ToString(x.Value))).ToList();
            // Each filled field becomes a child element named after its property. A DateTime? with
            // a value is boxed as DateTime, which is why the is test matches it.
            var xml = new XElement("Request", new XAttribute("Type", QueryType),
                filled.Select(x => new XElement(x.Field.Key, x.Value is DateTime ? ((DateTime)x.Value).ToString("yyyy-MM-dd") : x.Value)));
            // A new MessageId on each call makes the request the first message of its own
            // exchange. QueryType is stored as the enum's number, while the XML attribute holds
            // the enum value as text.
            return new USMTInformationMessage
            {
                MessageId = Guid.NewGuid(),
                MessageType = "Запрос",
                QueryType = (long)QueryType,
                Inspectorate_Id = inspectorateId,
                CreatedOn = DateTime.Now,
                Text = Caption + Environment.NewLine + string.Join(Environment.NewLine, filled.Select(x => x.Field.Value + ": "
                    + (x.Value is DateTime ? ((DateTime)x.Value).ToString("dd.MM.yyyy") : x.Value))),
                RequestXml = xml.ToString()
            };
        }

        private object Value(string property)
        {
            // Looks the property up on the runtime type by name, so the strings in Kinds decide
            // what is read.
            return GetType().GetProperty(property).GetValue(this);
        }
    }
}
