using System.Linq;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// A physical person: the rows of dbo.PersonSet with PersonGroup_Id 1.
    /// </summary>
    [Discriminator("PersonGroup_Id", 1)]
    public class PhysicalPerson : Person
    {
        public PhysicalPerson()
        {
            PersonGroup_Id = 1;
        }

        public string Surname { get; set; }

        public string Firstname { get; set; }

        public string Middlename { get; set; }

        /// <summary>True for a man.</summary>
        public bool? Sex { get; set; }

        public System.DateTime? BirthDate { get; set; }

        public string Birthplace { get; set; }

        public long? Citizenship_Id { get; set; }

        /// <summary>The country of citizenship, when the caller has loaded it (not a column).</summary>
        public Country Citizenship { get; set; }

        public long? IdentityDocumentType_Id { get; set; }

        /// <summary>The type of the identity document, when the caller has loaded it (not a column).</summary>
        public IdentityDocumentType IdentityDocumentType { get; set; }

        /// <summary>Series and number of the identity document.</summary>
        public string IdentityDocumentNumber { get; set; }

        public string IdentityDocumentIssued { get; set; }

        public System.DateTime? IdentityDocumentIssueDate { get; set; }

        public long? PhysicalPersonType_Id { get; set; }

        /// <summary>OGRNIP of an individual entrepreneur.</summary>
        public string Ogrnip { get; set; }

        /// <summary>Surname, first name and middle name.</summary>
        public new string Fullname
        {
            get { return string.Join(" ", new[] { Surname, Firstname, Middlename }.Where(x => !string.IsNullOrEmpty(x))); }
        }
    }
}
