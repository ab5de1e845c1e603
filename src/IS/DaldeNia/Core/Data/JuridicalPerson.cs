using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// A juridical person (organisation): the rows of dbo.PersonSet with PersonGroup_Id 2.
    /// </summary>
    [Discriminator("PersonGroup_Id", 2)]
    public class JuridicalPerson : Person
    {
        public JuridicalPerson()
        {
            PersonGroup_Id = 2;
        }

        /// <summary>Full name of the organisation.</summary>
        public new string Fullname { get; set; }

        public string Ogrn { get; set; }

        public string Kpp { get; set; }
    }
}
