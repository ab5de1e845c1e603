using System;
using IS.DaldeNia.Platform.Common;

namespace IS.DaldeNia.UI.Operation.LoadFromExcelPhysicalPerson
{
    /// <summary>
    /// Класс определяет физическое лицо для загрузки из excel
    /// </summary>
    public class PersonFromExcel
    {
        public string Surname { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string SexString { get; set; }
        /// <summary>
        /// true only for "М" in any case. Anything else, including an empty string, gives false. A
        /// null SexString throws here.
        /// </summary>
        public bool Sex 
        {
            get
            {
                if (SexString.ToUpperInvariant() == "М")
                {
                    return true;
                }
                return false;
            }
        }

        public string BirthDateString { get; set; }
        /// <summary>
        /// Parsed again on every read. Text that cannot be parsed gives null, and validation then
        /// reports it as a missing birth date.
        /// </summary>
        public DateTime? BirthDate 
        {
            get
            {
                DateTime? date;
                if (DateHelper.TryParse(BirthDateString, out date))
                {
                    return date;
                }
                return null;
            }
        }
        public string Citizenship { get; set; }

        public string BirthPlace { get; set; }
        
        /// <summary>
        /// Почтовый индекс
        /// </summary>
        public string ZipCode { get; set; }
        /// <summary>
        /// Субъект РФ
        /// </summary>
        public string Region { get; set; }
        /// <summary>
        /// Filled in during region matching. Once it is set, PrepareListPersonForImport does not
        /// look up the region again.
        /// </summary>
        public long? Region_Id { get; set; }
        /// <summary>
        /// Район в субъекте РФ
        /// </summary>
        public string RegionDistrict { get; set; }
        /// <summary>
        /// Город
        /// </summary>
        public string City { get; set; }

        /// <summary>
        /// Район в городе
        /// </summary>
        public string CityDistrict { get; set; }

        /// <summary>
        /// Сельское поселение
        /// </summary>
        public string RuralSettlement { get; set; }
        /// <summary>
        /// Населенный пункт
        /// </summary>
        public string Village { get; set; }
        /// <summary>
        /// Улица
        /// </summary>
        public string Street { get; set; }
        public string HouseNumber { get; set; }

        /// <summary>
        /// Корпус
        /// </summary>
        public string Building { get; set; }

        /// <summary>
        /// Номер квартиры
        /// </summary>
        public string ApartmentNumber { get; set; }

        public string IdentityDocumentType { get; set; }

        /// <summary>
        /// Номер документа, удостоверяющего личность
        /// </summary>
        public string IdentityDocumentNumber { get; set; }

        /// <summary>
        /// Кем выдан документ
        /// </summary>
        public string IdentityDocumentIssued { get; set; }

        public string IdentityDocumentIssueDateString { get; set; }

        /// <summary>
        /// Когда выдан документ
        /// </summary>
        public DateTime? IdentityDocumentIssueDate 
        {
            get
            {
                DateTime? date;
                if (DateHelper.TryParse(IdentityDocumentIssueDateString, out date))
                {
                    return date;
                }
                return null;
            }

        }

        public string PhoneNumber { get; set; }
 
    }

}
