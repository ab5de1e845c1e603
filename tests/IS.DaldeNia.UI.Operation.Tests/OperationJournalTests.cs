/*
 * Checks the person's operation journal, OperationDataControlViewModel paired with a real
 * OperationDataWinControl, and its "Операции по лицу" report. The constructor makes a person with
 * Number equal to its Id and three operations, each with one paid action: one fully paid, one with
 * 300 owed, and one priced at zero and dated before the report period. The report test runs the
 * command in ExcelHelper service mode and answers the date dialog through ModalForms. It then
 * opens the newest matching workbook from the temp reports folder with ClosedXML.
 */
using System;
using System.IO;
using System.Linq;
using ClosedXML.Excel;
using DevExpress.XtraEditors;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common.Helpers;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.Operation.ViewModels;
using IS.DaldeNia.UI.Operation.WinControls;
using Xunit;

namespace IS.DaldeNia.UI.Operation.Tests
{
    /// <summary>
    /// The person's operation journal (OperationDataControlViewModel over the real OperationDataWinControl) and its
    /// report "Операции по лицу", on a person with a paid, an unpaid and an older operation.
    /// </summary>
    public class OperationJournalTests
    {
        private readonly PersonView _person;

        public OperationJournalTests()
        {
            Current.SignIn(1);
            long id;
            using (var uow = new UnitOfWork())
            {
                var person = uow.DbSet<PhysicalPerson>().Add(new PhysicalPerson
                {
                    Surname = "ЖУРНАЛОВ", Firstname = "ИВАН", Number = 0, Version = 1, IsActive = true, Inspectorate_Id = 1, CreatedInspectorate_Id = 1
                });
                uow.SaveChanges();
                id = person.Id;
                // Number is set to the Id after saving, because only then is the Id known.
                uow.ExecuteCommand("update dbo.PersonSet set Number = Id where Id = {0}", id);
            }
            AddOperation(id, 37, new DateTime(2026, 2, 10), 500, 500);
            AddOperation(id, 67, new DateTime(2026, 3, 15), 300, 0);
            AddOperation(id, 23, new DateTime(2025, 12, 1), 0, 0);
            _person = new PersonViewDAO(new UnitOfWork()).GetById(id);
        }

        /// <summary>
        /// Inserts an operation by inspector 1 of inspectorate 1, plus one PaidActionSet row with
        /// the given price and paid amount.
        /// </summary>
        private static void AddOperation(long personId, long typeId, DateTime date, decimal price, decimal paid)
        {
            var uow = new UnitOfWork();
            long id = uow.ExecuteQuery<long>("insert into dbo.OperationSet (OperationType_Id, Person_Id, Inspector_Id, Inspectorate_Id, OperationDate) "
                                             + "values ({0}, {1}, 1, 1, {2}) returning Id", typeId, personId, date).Single();
            uow.ExecuteCommand("insert into dbo.PaidActionSet (Operation_Id, Price, Paid) values ({0}, {1}, {2})", id, price, paid);
        }

        private OperationDataControlViewModel OpenJournal()
        {
            var control = new OperationDataWinControl();
            var vm = new OperationDataControlViewModel(control, _person);
            // The control gets the view model back after construction, so each refers to the other
            // before the tests use them.
            control.ViewModel = vm;
            return vm;
        }

        [Fact]
        public void TheJournalListsThePersonsOperationsPaidAndUnpaidWithTheLegend()
        {
            var vm = OpenJournal();

            var rows = vm.DataCollection.OfType<OperationView>().ToList();
            Assert.Equal(new[] { "Выдача акта о запрещении эксплуатации машин и оборудования", "Выдача предписания", "Выдача ПСМ" },
                         rows.Select(x => x.OperationTypeName));
            // The rows by position: [1] is the operation paid 500 of 500 (paid in full), [2] is
            // the one priced 300 with nothing paid (rest 300), and [0] is the zero-price one,
            // which counts as neither.
            Assert.True(rows[1].IsFullPaid);
            Assert.False(rows[1].HasRest);
            Assert.True(rows[2].HasRest);
            Assert.Equal(300m, rows[2].Rest);
            Assert.False(rows[0].HasRest || rows[0].IsFullPaid);
            // The legend is made of the captions of the commands grouped under MyGroupCommand in
            // the bars.
            var legend = ((IAbstractDataViewModel)vm).Bars.SelectMany(b => b.Commands).OfType<MyGroupCommand>()
                .SelectMany(g => g.Commands).Select(c => c.Caption).ToList();
            Assert.Contains("- Оплачено", legend);
            Assert.Contains("- Не оплачено", legend);
        }

        [Fact]
        public void TheReportFillsThePersonOperationTemplateForThePeriod()
        {
            var vm = OpenJournal();
            // Service mode is switched back off in finally, even when the command throws, so later
            // tests see the default.
            ExcelHelper.IsService = true;
            // One second back, so that a file written within the same second still passes the
            // LastWriteTime filter.
            DateTime start = DateTime.Now.AddSeconds(-1);
            ModalForms.WhenShown<SelectDateWinForm>(form =>
            {
                // The first DateEdit takes the period start and the second takes its end.
                var dates = form.Controls.OfType<DateEdit>().ToList();
                dates[0].EditValue = new DateTime(2026, 1, 1);
                dates[1].EditValue = new DateTime(2026, 3, 31);
                ((System.Windows.Forms.Button)form.AcceptButton).PerformClick();
            });
            try
            {
                ((IAbstractDataViewModel)vm).Bars.SelectMany(b => b.Commands).Single(c => c.Caption == "Операции по лицу").Execute(null);
            }
            finally
            {
                ExcelHelper.IsService = false;
            }

            // Picks the newest matching workbook written since the command started.
            string file = new DirectoryInfo(Path.Combine(Path.GetTempPath(), "DaldeNia", "Reports")).GetFiles("Операции лица*.xlsx")
                .Where(x => x.LastWriteTime >= start).OrderByDescending(x => x.LastWriteTime).First().FullName;
            using (var book = new XLWorkbook(file))
            {
                IXLWorksheet sheet = book.Worksheet(1);
                Assert.Equal("Операции лица: ЖУРНАЛОВ ИВАН", sheet.Cell(1, 1).GetString());
                Assert.Equal("с 01.01.2026г. по 31.03.2026г.", sheet.Cell(2, 1).GetString());
                Assert.Equal("Выдача предписания", sheet.Cell(5, 2).GetString());
                Assert.Equal("10.02.2026", sheet.Cell(5, 3).GetString());
                // Column 5 shows 500 for the fully paid operation and 0 for the unpaid one priced
                // 300, so it carries the paid amount, not the price.
                Assert.Equal(500, sheet.Cell(5, 5).GetDouble());
                Assert.Equal("Выдача ПСМ", sheet.Cell(6, 2).GetString());
                Assert.Equal(0, sheet.Cell(6, 5).GetDouble());
                // The zero-price operation is older than the period, so no third row follows.
                Assert.True(sheet.Cell(7, 2).IsEmpty());
            }
        }
    }
}
