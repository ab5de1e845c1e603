using System;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.UI.Common.Helpers;
using static IS.DaldeNia.UI.Common.Helpers.WordHelper;

namespace IS.DaldeNia.UI.SpecialDocument.ViewModels
{
    /// <summary>
    /// Prints of a waybill of blanks (waybill, invoice, conclusion): Word documents saved into the reports folder, the
    /// user told where and the document opened when a viewer is set up. Each print lists the waybill's blocks.
    /// </summary>
    public static class SpecialDocumentReportManager
    {
        /// <summary>The waybill: who issued the blanks to whom, the blocks, the signatures. Returns the file's path.</summary>
        public static string PrintTraidingOrganizationWayBill(TradingOrganizationIssueWaybill waybill, Person person, Inspector inspector,
            string inspectorateName, string templatesType)
        {
            return Print("Накладная", waybill, true,
                new[] { "Накладная № " + waybill.Number + " от " + Date(waybill.DocumentDate), "Отправитель: " + inspectorateName,
                    "Получатель: " + person.Fullname },
                new[] { "Выдал: " + inspector.Post + " " + inspector.InitialsName, "Получил: " + waybill.ReceivingPerson });
        }

        /// <summary>The invoice: the payer, the blocks with their sums and the total. Returns the file's path.</summary>
        public static string PrintInvoice(TradingOrganizationIssueWaybill waybill, Person person, Inspector inspector, string templatesType)
        {
            return Print("Счёт", waybill, true,
                new[] { "Счёт к накладной № " + waybill.Number + " от " + Date(waybill.DocumentDate),
                    "Плательщик: " + person.Fullname + (string.IsNullOrEmpty(person.Inn) ? "" : ", ИНН " + person.Inn) },
                new[] { "Итого к оплате: " + waybill.TradingSpecialDocumentBlock.Sum(x => Count(x) * (x.Price ?? 0)).ToString("0.00"),
                    "Инспектор: " + inspector.InitialsName });
        }

        /// <summary>The conclusion on the blanks issued by the waybill in the region. Returns the file's path.</summary>
        public static string PrintConclusion(TradingOrganizationIssueWaybill waybill, int regionCode)
        {
            return Print("Заключение", waybill, false,
                new[] { "Заключение о выдаче бланков", "Код региона: " + regionCode,
                    "Выданы по накладной № " + waybill.Number + " от " + Date(waybill.DocumentDate) + " бланки:" },
                new string[0]);
        }

        /// <summary>The lines before the table of blocks (the first in bold), the table, the lines after it.</summary>
        private static string Print(string name, TradingOrganizationIssueWaybill waybill, bool withPrices, string[] before, string[] after)
        {
            var body = new Body(before.Select((x, i) => Line(x, i == 0)));
            var table = new Table(new TableProperties(new TableBorders(new TopBorder { Val = BorderValues.Single },
                new BottomBorder { Val = BorderValues.Single }, new LeftBorder { Val = BorderValues.Single },
                new RightBorder { Val = BorderValues.Single }, new InsideHorizontalBorder { Val = BorderValues.Single },
                new InsideVerticalBorder { Val = BorderValues.Single })));
            int columns = withPrices ? 7 : 5;
            table.Append(Row(columns, "Бланк", "Серия", "С №", "По №", "Кол-во", "Цена", "Сумма"));
            foreach (TradingSpecialDocumentBlock block in waybill.TradingSpecialDocumentBlock)
            {
                table.Append(Row(columns, block.Subtype == null ? "" : block.Subtype.Name, block.Serie, block.StartNumber.ToString(),
                    block.EndNumber.ToString(), Count(block).ToString(), (block.Price ?? 0).ToString("0.00"),
                    (Count(block) * (block.Price ?? 0)).ToString("0.00")));
            }
            body.Append(table);
            body.Append(after.Select(x => Line(x, false)));
            return WordHelper.Save(name, waybill.Id, body);
        }

        private static int Count(TradingSpecialDocumentBlock block)
        {
            return (block.EndNumber ?? 0) - (block.StartNumber ?? 0) + 1;
        }

        private static string Date(DateTime? date)
        {
            return date.HasValue ? date.Value.ToString("dd.MM.yyyy") : "";
        }

        private static TableRow Row(int count, params string[] cells)
        {
            return new TableRow(cells.Take(count).Select(x => new TableCell(new Paragraph(new Run(new Text(x ?? ""))))));
        }
    }
}
