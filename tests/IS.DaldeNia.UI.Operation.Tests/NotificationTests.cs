/*
 * Checks notification sending and the notification register against the database. Rows are
 * inserted and counted with raw SQL through UnitOfWork, the view models are driven with recording
 * views, and MessageBoxCloser closes the message boxes they show. One test saves a notification
 * from NotificationEditViewModel and checks the group row and the copy for each inspector. The
 * other adds a notification through MdiManager and marks its received copy read from
 * RegisterNotificationViewModel.
 */
using System;
using System.Linq;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Operation.ViewModels;
using IS.DaldeNia.UI.Operation.Views;
using Xunit;

namespace IS.DaldeNia.UI.Operation.Tests
{
    /// <summary>
    /// Sending notifications and the notification register, through their view models, against the test database.
    /// The inspector signs in to inspectorate 2.
    /// </summary>
    public class NotificationTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test runs signed in as inspector 1.
        /// </summary>
        public NotificationTests()
        {
            Current.SignIn(1);
        }

        /// <summary>
        /// Inserts an inspector of inspectorate 2 with the next Id (max Id + 1), with IsUserDeleted
        /// set from deleted, and gives back that Id.
        /// </summary>
        private static long NewInspector(string name, bool deleted)
        {
            return new UnitOfWork().ExecuteQuery<long>(
                "insert into dbo.InspectorSet (Id, Inspectorate_Id, InitialsName, IsUserDeleted) "
                + "select max(Id) + 1, 2, {0}, {1} from dbo.InspectorSet returning Id",
                name, deleted).Single();
        }

        /// <summary>
        /// Counts NotificationSet rows matching the condition, which is appended after "where"; its
        /// {0}, {1} placeholders take the values in order.
        /// </summary>
        private static int Count(string sql, params object[] values)
        {
            return new UnitOfWork().ExecuteQuery<int>("select count(*)::int from dbo.NotificationSet where " + sql, values).Single();
        }

        [Fact]
        public void NotificationGoesToEachActiveInspectorOfTheInspectorate()
        {
            long colleague = NewInspector("Петров П.П.", false);
            long leaver = NewInspector("Сидоров С.С.", true);
            var view = new FakeMessageView<Notification>();
            var edit = new NotificationEditViewModel(ExecuteType.Add, null, view);
            edit.Model.Text = "ТЕСТ УВЕДОМЛЕНИЕ";
            edit.Model.Inspectorate = edit.Inspectorates.Single(x => x.Id == 2);

            // NotificationType_Id is still unset here, so the save shows exactly one message box,
            // writes no row and leaves the view open.
            Assert.Equal(1, MessageBoxCloser.Run(() => edit.SaveAndExitCommand.Execute(null)));
            Assert.Equal(0, Count("Text = {0}", "ТЕСТ УВЕДОМЛЕНИЕ"));
            Assert.False(view.Closed);

            edit.Model.NotificationType_Id = 2;
            Assert.Equal(1, MessageBoxCloser.Run(() => edit.SaveAndExitCommand.Execute(null)));
            Assert.True(view.Closed);
            // The sender's group row has no Inspector_Id, and each recipient's copy points to it
            // through Group_Id.
            long group = new UnitOfWork().ExecuteQuery<long>(
                "select Id from dbo.NotificationSet where Text = {0} and Inspector_Id is null and FromInspector_Id = 1", "ТЕСТ УВЕДОМЛЕНИЕ").Single();
            Assert.Equal(1, Count("Group_Id = {0} and Inspector_Id = 1 and not IsRead", group));
            Assert.Equal(1, Count("Group_Id = {0} and Inspector_Id = {1}", group, colleague));
            Assert.Equal(0, Count("Inspector_Id = {0}", leaver));
        }

        [Fact]
        public void TickedNotificationIsMarkedReadAndTheSentCopyStaysAsItWas()
        {
            // Gives the new group row's Id; the register then holds both the sent group row and
            // the copy received by inspector 1.
            long group = MdiManager.AddNotification(2, "ТЕСТ РЕЕСТР", 1, 1, DateTime.Now, 1, 1, null).Value;
            var register = new RegisterNotificationViewModel(new FakeRegisterView());
            var rows = ((IAbstractDataViewModel)register).DataCollection.OfType<NotificationView>().ToList();
            NotificationView received = rows.Single(x => x.Group_Id == group);
            Assert.False(received.IsRead);
            Assert.True(rows.Single(x => x.Id == group).IsSent);
            int unread = register.CheckingUnreadNotification();

            received.IsSelection = true;
            register.ReadSelectionNotification();

            // Marking the ticked row read lowers the unread count by one and sets IsRead on the
            // received copy only, not on the group row.
            Assert.Equal(unread - 1, register.CheckingUnreadNotification());
            Assert.Equal(1, Count("Id = {0} and IsRead", received.Id));
            Assert.Equal(0, Count("Id = {0} and IsRead", group));
        }

        /// <summary>The register's view: its forms are the fake's recording form.</summary>
        private class FakeRegisterView : FakeMessageView<Notification>, IRegisterNotificationDataView
        {
            /// <summary>
            /// The register's add form is the view itself, so opening it is recorded on the same
            /// object.
            /// </summary>
            public IExecutableForm<Notification> AddNotificationEditForm
            {
                get { return this; }
            }
        }
    }
}
