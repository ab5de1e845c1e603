/*
 * Checks, against the test database, that placeholder values travel as parameters and that
 * SaveChanges inserts, updates and deletes. It also checks that juridical and physical persons
 * share one person table and that a raw update is seen by a later read. Each test opens its own
 * UnitOfWork instances and creates the persons it needs.
 */
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.NSI;
using Xunit;

namespace IS.DaldeNia.UI.Operation.Tests
{
    /// <summary>
    /// The rules the data layer rests on, against the test database.
    /// </summary>
    public class UnitOfWorkTests
    {
        private static long NewPerson(string surname)
        {
            using (var uow = new UnitOfWork())
            {
                // Create adds the new person to this unit of work, so SaveChanges stores it and
                // fills its Id.
                var person = new PhysicalPersonDAO(uow).Create();
                person.Surname = surname;
                person.Firstname = "ИВАН";
                person.IsActive = true;
                person.Inspectorate_Id = 2;
                uow.SaveChanges();
                return person.Id;
            }
        }

        [Fact]
        public void PlaceholdersAreSentAsParameters()
        {
            // Quotes, a closing bracket and a statement separator; if this text were spliced into
            // the SQL the update would fail or run more than one statement.
            const string name = "О'Нил'); drop table dbo.PersonSet; --";
            long id = NewPerson("ПАРАМЕТР");
            using (var uow = new UnitOfWork(false))
            {
                Assert.Equal(1, uow.ExecuteCommand("update dbo.PersonSet set Surname = {0} where Id = {1}", name, id));
                Assert.Equal(name, uow.ExecuteQuery<string>("select Surname from dbo.PersonSet where Id = {0}", id).Single());
                // Only the exact stored value matches; searching for the part before the first
                // quote finds nothing.
                Assert.Empty(uow.ExecuteQuery<string>("select Surname from dbo.PersonSet where Surname = {0}", "О'Нил"));
            }
        }

        [Fact]
        public void SaveChangesInsertsUpdatesAndDeletes()
        {
            long id;
            using (var uow = new UnitOfWork())
            {
                var person = new PhysicalPersonDAO(uow).Create();
                person.Surname = "НОВЫЙ";
                person.IsActive = true;
                // SaveChanges returns the count of stored entries: 1 for the insert, then 0 when
                // nothing has changed.
                Assert.Equal(1, uow.SaveChanges());
                id = person.Id;
                Assert.NotEqual(0, id);
                Assert.Equal(0, uow.SaveChanges());
            }
            using (var uow = new UnitOfWork())
            {
                var person = new PhysicalPersonDAO(uow).GetById(id);
                Assert.Equal("НОВЫЙ", person.Surname);
                person.Surname = "ИЗМЕНЁННЫЙ";
                // The person read through GetById is tracked, so changing its surname alone makes
                // SaveChanges write one row.
                Assert.Equal(1, uow.SaveChanges());
            }
            using (var uow = new UnitOfWork())
            {
                var dao = new PhysicalPersonDAO(uow);
                Assert.Equal("ИЗМЕНЁННЫЙ", dao.GetById(id).Surname);
                dao.DeleteAndCommit(id);
            }
            using (var uow = new UnitOfWork())
            {
                Assert.Null(new PhysicalPersonDAO(uow).GetById(id));
            }
        }

        [Fact]
        public void PersonKindsShareThePersonTable()
        {
            long id;
            using (var uow = new UnitOfWork())
            {
                var firm = new JuridicalPersonDAO(uow).Create();
                firm.Fullname = "ООО \"РОМАШКА\"";
                firm.Ogrn = "1026801156557";
                uow.SaveChanges();
                id = firm.Id;
            }
            using (var uow = new UnitOfWork(false))
            {
                // PersonDAO returns the juridical subtype for this id, while PhysicalPersonDAO
                // gives null for it.
                var person = new PersonDAO(uow).GetById(id);
                Assert.IsType<JuridicalPerson>(person);
                Assert.Null(new PhysicalPersonDAO(uow).GetById(id));
                var row = new PersonViewDAO(uow).GetById(id);
                Assert.False(row.IsPhysical);
                // The view's Name for a juridical person is its full name, and IsPhysical is
                // false.
                Assert.Equal("ООО \"РОМАШКА\"", row.Name);
            }
        }

        [Fact]
        public void FirstCommitOkatoUpdateChangesThePerson()
        {
            long id = NewPerson("ОКТМО");
            using (var uow = new UnitOfWork(false))
            {
                // The value is written by raw SQL, not through a tracked entity, and the view must
                // still return it on the next read.
                uow.ExecuteCommand("update dbo.PersonSet set OkatoCode = {0} where id = {1} ", "68701000", id);
                Assert.Equal("68701000", new PersonViewDAO(uow).GetById(id).OKATOCode);
            }
        }
    }
}
