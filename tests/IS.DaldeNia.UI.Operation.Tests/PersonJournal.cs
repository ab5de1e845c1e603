using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Operation.ViewModels;
using IS.DaldeNia.UI.Operation.WinControls;

namespace IS.DaldeNia.UI.Operation.Tests
{
    /// <summary>
    /// A new person and the journal of its operations as the person's card makes it, and the journal's commands.
    /// </summary>
    public static class PersonJournal
    {
        /// <summary>Saves the person, numbered by its Id; gives the Id.</summary>
        public static long NewPerson<T>(T person)
            where T : Person, new()
        {
            using (var uow = new UnitOfWork())
            {
                uow.DbSet<T>().Add(person);
                uow.SaveChanges();
                uow.ExecuteCommand("update dbo.PersonSet set Number = Id where Id = {0}", person.Id);
                return person.Id;
            }
        }

        /// <summary>The person's journal on its own control.</summary>
        public static OperationDataControlViewModel Open(long personId)
        {
            var control = new OperationDataWinControl();
            var journal = new OperationDataControlViewModel(control, new PersonViewDAO(new UnitOfWork()).GetById(personId));
            control.ViewModel = journal;
            return journal;
        }

        /// <summary>The journal's command of that caption, in its toolbar or in the groups and menus below it.</summary>
        public static MyCommand Command(OperationDataControlViewModel journal, string caption)
        {
            var all = new List<MyCommand>();
            var next = ((IAbstractDataViewModel)journal).Bars.SelectMany(b => b.Commands).ToList();
            while (next.Count > 0)
            {
                all.AddRange(next);
                next = next.OfType<MyGroupInMenuCommand>().SelectMany(g => g.Commands)
                    .Concat(next.OfType<MyGroupCommand>().SelectMany(g => g.Commands)).ToList();
            }
            return all.First(c => c.Caption == caption);
        }
    }
}
