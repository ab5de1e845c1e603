/*
 * Seeds GEPS and SMS message rows with raw SQL inserts and checks which rows the list view models
 * show, then checks that the GEPS template editor refuses unknown parameters and saves valid text.
 * Each test signs in as user 1 and builds its view models on a FakeMessageView that records
 * messages, whether the view closed and any query it was asked to show.
 */
using System;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.SMEV;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Operation.ViewModels;
using Xunit;

namespace IS.DaldeNia.UI.Operation.Tests
{
    /// <summary>
    /// Portal (GEPS) messages and templates and SMS messages, through their view models, against the test database.
    /// The messages are rows the portal and the SMS gateway would write.
    /// </summary>
    public class PortalAndSmsMessageTests
    {
        /// <summary>
        /// A date in the previous calendar year, for rows that must fall outside the current-year
        /// lists.
        /// </summary>
        private static readonly DateTime LastYear = new DateTime(DateTime.Today.Year - 1, 6, 1);

        public PortalAndSmsMessageTests()
        {
            Current.SignIn(1);
        }

        private static long Insert(string sql, params object[] values)
        {
            // Appends returning Id so the insert yields the new row's id; the placeholders take
            // the values in order.
            return new UnitOfWork().ExecuteQuery<long>(sql + " returning Id", values).Single();
        }

        [Fact]
        public void PortalMessagesOfThisYearAreListedAndAMessageWithoutQueryHasNoneToShow()
        {
            const string sql = "insert into dbo.GEPSMessageSet (MessageDate, Subject, MessageText, Status) values ({0}, {1}, {1}, 'Доставлено')";
            // The same text fills both Subject and MessageText, since the insert uses {1} twice.
            long today = Insert(sql, DateTime.Today.AddHours(9), "ТЕСТ ГЕПС СЕГОДНЯ");
            long old = Insert(sql, LastYear, "ТЕСТ ГЕПС ПРОШЛЫЙ ГОД");
            var view = new FakeMessageView<GEPSMessageView>();

            // The cast to IAbstractDataViewModel gives access to DataCollection.
            var rows = ((IAbstractDataViewModel)new GEPSMessageDataViewModel(view)).DataCollection.OfType<GEPSMessageView>().ToList();
            Assert.Contains(rows, x => x.Id == today);
            Assert.DoesNotContain(rows, x => x.Id == old);

            // View mode makes the card read only.
            var card = new GEPSMessageEditViewModel(ExecuteType.View, rows.Single(x => x.Id == today), view);
            Assert.Equal("ТЕСТ ГЕПС СЕГОДНЯ", card.Model.Subject);
            Assert.True(card.IsReadOnly);
            // The message has no SMEV query, so ShowSmevQuestion throws an ApplicationException
            // wrapping the missing-query error, and nothing reaches the view.
            var error = Assert.Throws<ApplicationException>(() => card.ShowSmevQuestion());
            Assert.Equal("Отсутствует запрос СМЭВ!", error.InnerException.Message);
            Assert.Null(view.ShownQuery);
        }

        [Fact]
        public void TemplateIsNotSavedWithAParameterItDoesNotHave()
        {
            var view = new FakeMessageView<GEPSTemplate>();
            // Template 3 must already exist with the three parameters checked next.
            var edit = new GEPSTemplateEditViewModel(ExecuteType.Edit, new GEPSTemplate { Id = 3 }, view);
            Assert.Equal("[ФИО], [Дата], [Причина]", edit.TemplateParams);
            // The stored text is kept to prove the refused save did not overwrite it.
            string saved = edit.Model.TemplateText;

            edit.Model.TemplateText = "Уважаемый(ая) [ФИО]! Машина [Машина] снята с учёта.";
            // Text using the unknown [Машина] parameter is refused with a message naming it; the
            // view stays open and the stored text is unchanged.
            edit.SaveAndExitCommand.Execute(null);
            Assert.Contains("[Машина]", view.Messages.Single());
            Assert.False(view.Closed);
            Assert.Equal(saved, new GEPSTemplateDAO(new UnitOfWork()).GetById(3).TemplateText);

            edit.Model.TemplateText = saved + " ";
            // Text that only adds a trailing space uses no unknown parameter, so it is saved and
            // the view closes.
            edit.SaveAndExitCommand.Execute(null);
            Assert.True(view.Closed);
            Assert.Equal(saved + " ", new GEPSTemplateDAO(new UnitOfWork()).GetById(3).TemplateText);
        }

        [Fact]
        public void SmsMessagesOfThisYearAreListed()
        {
            const string sql = "insert into dbo.SmsMessageSet (MessageDate, PhoneNumber, MessageText, Status) values ({0}, '+79001234567', {1}, 'Доставлено')";
            long today = Insert(sql, DateTime.Today.AddHours(10), "ТЕСТ СМС СЕГОДНЯ");
            long old = Insert(sql, LastYear, "ТЕСТ СМС ПРОШЛЫЙ ГОД");

            // Built on its own fake view; only the list's rows are checked.
            var rows = ((IAbstractDataViewModel)new SmsMessageDataViewModel(new FakeMessageView<SmsMessageView>()))
                .DataCollection.OfType<SmsMessageView>().ToList();

            Assert.Equal("ТЕСТ СМС СЕГОДНЯ", rows.Single(x => x.Id == today).MessageText);
            // The row dated last year is filtered out of the current-year list.
            Assert.DoesNotContain(rows, x => x.Id == old);
        }
    }
}
