/*
 * Tests the submitted document type list and edit view models together against the test database,
 * with fake views in place of forms. FakeListView acts as both the list view and its own edit
 * form. Whenever it is executed, it builds the edit view model, types NameToEnter and saves, with
 * the list's after-action hooked to ExecutionFinished. FakeView records every message and answers
 * Yes, so delete confirmations go through and error texts can be checked. Rows are read back by a
 * name prefix unique to each test.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Operation.ViewModels;
using Xunit;

namespace IS.DaldeNia.UI.Operation.Tests
{
    /// <summary>
    /// The submitted document types job through its view models and the test database, joined as the list
    /// and edit forms join them.
    /// </summary>
    public class SubmittedDocumentTypeTests
    {
        public SubmittedDocumentTypeTests()
        {
            Current.SignIn(1);
        }

        /// <summary>
        /// The list form as its view model sees it. Its edit form makes the edit view model, where the user
        /// types <see cref="NameToEnter"/> and presses OK.
        /// </summary>
        private class FakeListView : FakeView, IDataView<SubmittedDocumentType>, IExecutableForm<SubmittedDocumentType>
        {
            /// <summary>
            /// Set before each Add or Edit command. It replaces the name of an edited item as well
            /// as naming a new one.
            /// </summary>
            public string NameToEnter;

            public IExecutableForm<SubmittedDocumentType> EditForm
            {
                get { return this; }
            }

            public void Execute(ExecuteType executeType, SubmittedDocumentType item = null,
                AfterExecuteAction<SubmittedDocumentType> after = null, params object[] properties)
            {
                // The edit view model is disposed once it has saved.
                using (var editor = new SubmittedDocumentTypeEditViewModel(executeType, item, new FakeEditView()))
                {
                    if (after != null)
                    {
                        // Hooked before saving, so the list's after-action runs when the edit
                        // finishes.
                        editor.ExecutionFinished += after;
                    }
                    editor.Model.Name = NameToEnter;
                    editor.SaveAndExitCommand.Execute(null);
                }
            }

            public void Execute()
            {
                // Runs the create path with no item and no after-action.
                Execute(ExecuteType.Create);
            }
        }

        /// <summary>
        /// Loading and closing do nothing, since there is no form to show or close.
        /// </summary>
        private class FakeEditView : FakeView, IEditView
        {
            public void VisibleLoadForm(bool visible)
            {
            }

            public void SetLoadTexttWithNewLine(string text)
            {
            }

            public void Close()
            {
            }
        }

        /// <summary>Records the messages and answers Yes.</summary>
        private class FakeView : IView
        {
            public readonly List<string> Messages = new List<string>();

            public MessageBoxResult ShowMessage(string message, MessageBoxButton button, MessageBoxImage image)
            {
                Messages.Add(message);
                // Yes answers every confirmation, so DeleteCommand goes ahead.
                return MessageBoxResult.Yes;
            }

            public MessageBoxResult ShowMessage(string message, string caption, MessageBoxButton button, MessageBoxImage image)
            {
                // The caption is dropped, and both overloads record into the same list.
                return ShowMessage(message, button, image);
            }

            public void SetWaitCursor()
            {
            }

            public void SetDefaultCursor()
            {
            }
        }

        private static SubmittedDocumentType Row(IAbstractDataViewModel list, string name)
        {
            // Returns null when the name is absent, and throws when two rows share the name.
            return list.DataCollection.Cast<SubmittedDocumentType>().SingleOrDefault(x => x.Name == name);
        }

        private static List<string> NamesInDatabase(string prefix)
        {
            using (var uow = new UnitOfWork())
            {
                // Matches names starting with the prefix, sorted by Name, so the assertions
                // compare ordered arrays.
                return uow.ExecuteQuery<string>("select Name from dbo.SubmittedDocumentTypeSet where Name like {0} order by Name", prefix + "%");
            }
        }

        private static SubmittedDocumentTypeDataViewModel AddTwo(FakeListView view, string first, string second)
        {
            // After the second add, the selected item is the second type.
            var list = new SubmittedDocumentTypeDataViewModel(DataFormExecuteType.Edit, view);
            view.NameToEnter = first;
            list.AddCommand.Execute(null);
            view.NameToEnter = second;
            list.AddCommand.Execute(null);
            return list;
        }

        [Fact]
        public void AddTwoEditOneDeleteOne()
        {
            var view = new FakeListView();
            using (var list = AddTwo(view, "ТЕСТ-1 Паспорт", "ТЕСТ-1 Свидетельство"))
            {
                Assert.Equal("ТЕСТ-1 Свидетельство", list.SelectedItem.Name);
                Assert.NotNull(Row(list, "ТЕСТ-1 Паспорт"));

                list.DataCollection.MoveCurrentTo(Row(list, "ТЕСТ-1 Паспорт"));
                view.NameToEnter = "ТЕСТ-1 Паспорт гражданина";
                list.EditCommand.Execute(null);
                Assert.Equal("ТЕСТ-1 Паспорт гражданина", list.SelectedItem.Name);

                list.DataCollection.MoveCurrentTo(Row(list, "ТЕСТ-1 Свидетельство"));
                list.DeleteCommand.Execute(null);

                Assert.Null(Row(list, "ТЕСТ-1 Свидетельство"));
                Assert.NotNull(Row(list, "ТЕСТ-1 Паспорт гражданина"));
                // The delete confirmation is the only message shown.
                Assert.Equal(new[] { "Удалить выбранную запись?" }, view.Messages);
            }
            // Checked after the list is disposed. Only the renamed type remains in the database.
            Assert.Equal(new[] { "ТЕСТ-1 Паспорт гражданина" }, NamesInDatabase("ТЕСТ-1"));
        }

        [Fact]
        public void DeleteTheDatabaseRefusesIsShownAndTheTypeStays()
        {
            var view = new FakeListView();
            using (var uow = new UnitOfWork())
            using (var list = AddTwo(view, "ТЕСТ-2 Паспорт", "ТЕСТ-2 Свидетельство"))
            {
                // A document of a person of this type, so the database keeps the type.
                uow.ExecuteCommand("create table dbo.TestSubmittedDocumentSet (Id bigserial primary key, "
                    + "SubmittedDocumentType_Id bigint not null references dbo.SubmittedDocumentTypeSet (Id))");
                try
                {
                    // The selected item is the type added last, "ТЕСТ-2 Свидетельство", so its
                    // delete is refused.
                    uow.ExecuteCommand("insert into dbo.TestSubmittedDocumentSet (SubmittedDocumentType_Id) values ({0})", list.SelectedItem.Id);

                    list.DeleteCommand.Execute(null);

                    Assert.Equal(2, view.Messages.Count);
                    // The second message holds the error. 23503 is the PostgreSQL SQLSTATE code
                    // for a foreign key violation.
                    Assert.Contains("23503", view.Messages[1]);
                    Assert.NotNull(Row(list, "ТЕСТ-2 Свидетельство"));
                    // Reloading still shows the row, so it stayed in the database and not only in
                    // the list.
                    list.RefreshCommand.Execute(null);
                    Assert.NotNull(Row(list, "ТЕСТ-2 Свидетельство"));
                }
                finally
                {
                    // Dropped in finally so the reference does not outlive the test.
                    uow.ExecuteCommand("drop table dbo.TestSubmittedDocumentSet");
                }
            }
            Assert.Equal(new[] { "ТЕСТ-2 Паспорт", "ТЕСТ-2 Свидетельство" }, NamesInDatabase("ТЕСТ-2"));
        }
    }
}
