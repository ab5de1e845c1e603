/*
 * Checks the list of I03 certificates issued in other regions against the database. Tests insert
 * certificates tagged with a number made for that test instance, build the list over a
 * FakeUSMTView, and drive FindCommand, DownloadBase and ShowCommand. Rows narrows the list to that
 * number, so certificates saved by other tests are ignored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Operation.ViewModels;
using Xunit;

namespace IS.DaldeNia.UI.Operation.Tests
{
    /// <summary>
    /// The USMT list of certificates issued in other regions (I03): rows by period, "Загрузить" and the message card.
    /// </summary>
    public class USMTCommonCertificateTests
    {
        /// <summary>
        /// The first ten hex digits of a new GUID, made for each test instance; Rows compares it
        /// with CertificateNumber.
        /// </summary>
        private readonly string _number = Guid.NewGuid().ToString("N").Substring(0, 10);

        public USMTCommonCertificateTests()
        {
            Current.SignIn(1);
        }

        /// <summary>
        /// Saves one category B certificate carrying the instance number and returns its Id.
        /// </summary>
        private long NewCertificate(DateTime createdOn)
        {
            using (var uow = new UnitOfWork())
            {
                var row = new USMTCommonCertificateOperation
                {
                    CreatedOn = createdOn, LastName = "Трактористов", FirstName = "Иван", CertificateSeries = "СА", CertificateNumber = _number,
                    IsCategoryB = true
                };
                uow.DbSet<USMTCommonCertificateOperation>().Add(row);
                uow.SaveChanges();
                return row.Id;
            }
        }

        private List<long> Rows(USMTCommonCertificateOperationViewModel list)
        {
            return list.DataCollection.Cast<USMTCommonCertificateOperationView>().Where(x => x.CertificateNumber == _number).Select(x => x.Id).ToList();
        }

        [Fact]
        public void ListShowsTheCertificatesOfThePeriod()
        {
            long recent = NewCertificate(DateTime.Today.AddDays(-3));
            NewCertificate(DateTime.Today.AddDays(-30));
            var list = new USMTCommonCertificateOperationViewModel(new FakeUSMTView<USMTCommonCertificateOperation>());

            // A 7-day period keeps the 3-day-old certificate and drops the 30-day-old one.
            list.StartDate = DateTime.Today.AddDays(-7);
            list.FindCommand.Execute(null);

            Assert.Equal(new[] { recent }, Rows(list));
        }

        [Fact]
        public void DownloadLinksTheI03MessageAndShowShowsIt()
        {
            long certificate = NewCertificate(DateTime.Today);
            // A group holding one I03 message whose ObjectId is the new certificate.
            Guid group = USMTMessages.New("I03", 10, "Удостоверение", "<Response><ObjectId>" + certificate + "</ObjectId></Response>");
            var view = new FakeUSMTView<USMTCommonCertificateOperation>();
            var list = new USMTCommonCertificateOperationViewModel(view);

            list.DownloadBase();
            list.DataCollection.MoveCurrentTo(list.DataCollection.Cast<USMTCommonCertificateOperationView>().Single(x => x.Id == certificate));
            list.ShowCommand.Execute(null);

            // The card must show the downloaded message, matched by its group Id and linked to the
            // certificate.
            Assert.Equal(group, view.ShownMessage.MessageId);
            Assert.Equal(certificate, view.ShownMessage.USMTObject_Id);
        }
    }
}
