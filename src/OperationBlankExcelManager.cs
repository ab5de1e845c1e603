/*
 * Fills Excel report templates with operation data through ExcelHelper. Each method opens Excel,
 * loads a named template workbook, writes header text into the top rows, builds a two-dimensional
 * array with one row per record, writes that array in one block call, and then releases Excel. The
 * register and person reports also format the written block as a table starting at row 6 or row 5.
 * The export method writes 26 text columns starting at row 2, and when the book is an interop
 * Workbook it passes a .csv extension and a generated name to ReleaseExcel and returns that name.
 * In the register and export methods the application's ReferenceStyle is read before the template
 * loads and written back just before release.
 */
namespace IS.DaldeNia.UI.Operation
{
    using IS.DaldeNia.Core.Data;
    using IS.DaldeNia.Core.Data.Consts;
    using IS.DaldeNia.Core.Data.Domain.Operation.Views;
    using IS.DaldeNia.Core.Data.Enums;
    using IS.DaldeNia.UI.Common.Helpers;
    using IS.DaldeNia.UI.Common.ViewModels;
    using IS.DaldeNia.UI.Operation.Miscellaneous;
    using Microsoft.Office.Interop.Excel;
    using Platform.Core.Data;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Holds no state; every Excel object a method uses is a local variable, so calls do not share
    /// anything through this class.
    /// </summary>
    public static class OperationBlankExcelManager
    {
        /// <summary>
        /// Builds the operations register: a title with the period in row 1, the inspectorate name
        /// in row 2, and one row per OperationView across 11 columns starting at row 6.
        /// </summary>
        public static void PrintForRegisterOperation(List<OperationView> collectionForPrint, DateTime? startDate, DateTime? endDate, string inspectorateName, string templatesType)
        {
            // Excel objects are held as object and cast to the interop Application type only where
            // one of its properties is read or set.
            object objAppExcel = null;
            object objBook = null;
            object objSheet = null;
            //Стиль ссылки
            object objReferenceStyleOld = null;

            // The reference style is saved only when an application was returned, so it can be
            // restored at the end of the method.
            objAppExcel = ExcelHelper.OpenWorkbook();

            if (objAppExcel != null)
            {
                objReferenceStyleOld = ((Microsoft.Office.Interop.Excel.Application)objAppExcel).ReferenceStyle;
            }

            // GetXlc takes the application by ref and may replace it, so the later cast and
            // ReleaseExcel use whatever value it leaves in objAppExcel.
            objBook = ExcelHelper.GetXlc(ReportTemplateConsts.RegisterOperation, ref objAppExcel);
            objSheet = ExcelHelper.GetSheet(objBook, 1);

            // A null book is handled here only for template type "2": Excel is released, then the
            // method throws when IsService is true and returns silently otherwise.
            if (templatesType == "2" && objBook == null)
            {
                ExcelHelper.ReleaseExcel(objAppExcel, objBook);
                if (ExcelHelper.IsService)
                {
                    throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                }
                else
                {
                    return;
                }
            }

            // Both dates use dd.MM.yyyy, and string.Format renders a null DateTime? as empty text,
            // so a missing bound leaves a gap in the title.
            ExcelHelper.SetCell(objSheet, 1, 1, string.Format("Реестр операций c {0:dd.MM.yyyy} по {1:dd.MM.yyyy}", startDate, endDate));
            ExcelHelper.SetCell(objSheet, 2, 1, string.Format("{0}", inspectorateName));

            // The array is sized Count by 11; with an empty list its Length is 0, so the block
            // write below is skipped.
            object[,] cellValues = new object[collectionForPrint.Count, 11];

            for (int i = 0; i < collectionForPrint.Count; i++)
            {
                OperationView elem = collectionForPrint[i];
                cellValues[i, 0] = elem.InspectorateCode;
                cellValues[i, 1] = elem.Name;
                cellValues[i, 2] = elem.Address;
                cellValues[i, 3] = elem.OperationTypeModuleName;
                cellValues[i, 4] = elem.OperationTypeName;
                // The date is stored as dd.MM.yyyy text rather than as a DateTime value, so Excel
                // receives a string.
                cellValues[i, 5] = string.Format("{0:dd.MM.yyyy}", elem.OperationDate);
                cellValues[i, 6] = elem.InspectorName;
                cellValues[i, 7] = elem.Price;
                cellValues[i, 8] = elem.Paid;
                cellValues[i, 9] = elem.Rest;
                cellValues[i, 10] = elem.Note;
            }
            if (cellValues.Length > 0)
            {
                // The end row is Count + 6 - 1; for example, 4 records fill rows 6 to 9 across
                // columns 1 to 11.
                ExcelHelper.SetCellValues(objSheet, 6, 1, collectionForPrint.Count + 6 - 1, 11, cellValues);
            }
            // Runs even for an empty list, in which case the end row passed is 5.
            ExcelHelper.MakeTableAtRange(objSheet, 6, 1, collectionForPrint.Count + 6 - 1, 11, false);

            // Restored only when a style was read at the start, which requires that OpenWorkbook
            // returned an application.
            if (objReferenceStyleOld != null)
            {
                ((Microsoft.Office.Interop.Excel.Application)objAppExcel).ReferenceStyle = ((XlReferenceStyle)objReferenceStyleOld);
            }

            ExcelHelper.ReleaseExcel(objAppExcel, objBook);
        }

        /// <summary>
        /// Has the same body as PrintForRegisterOperation and loads the same RegisterOperation
        /// template, with the same title text and the same 11-column layout.
        /// </summary>
        public static void PrintForRegisterOperationOtherInspectorate(List<OperationView> collectionForPrint, DateTime? startDate, DateTime? endDate, string inspectorateName, string templatesType)
        {
            object objAppExcel = null;
            object objBook = null;
            object objSheet = null;
            //Стиль ссылки
            object objReferenceStyleOld = null;

            objAppExcel = ExcelHelper.OpenWorkbook();

            if (objAppExcel != null)
            {
                objReferenceStyleOld = ((Microsoft.Office.Interop.Excel.Application)objAppExcel).ReferenceStyle;
            }

            // As in the method above, GetXlc may replace objAppExcel through the ref parameter.
            objBook = ExcelHelper.GetXlc(ReportTemplateConsts.RegisterOperation, ref objAppExcel);
            objSheet = ExcelHelper.GetSheet(objBook, 1);

            if (templatesType == "2" && objBook == null)
            {
                ExcelHelper.ReleaseExcel(objAppExcel, objBook);
                if (ExcelHelper.IsService)
                {
                    throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                }
                else
                {
                    return;
                }
            }

            ExcelHelper.SetCell(objSheet, 1, 1, string.Format("Реестр операций c {0:dd.MM.yyyy} по {1:dd.MM.yyyy}", startDate, endDate));
            ExcelHelper.SetCell(objSheet, 2, 1, string.Format("{0}", inspectorateName));

            object[,] cellValues = new object[collectionForPrint.Count, 11];

            for (int i = 0; i < collectionForPrint.Count; i++)
            {
                OperationView elem = collectionForPrint[i];
                cellValues[i, 0] = elem.InspectorateCode;
                cellValues[i, 1] = elem.Name;
                cellValues[i, 2] = elem.Address;
                cellValues[i, 3] = elem.OperationTypeModuleName;
                cellValues[i, 4] = elem.OperationTypeName;
                cellValues[i, 5] = string.Format("{0:dd.MM.yyyy}", elem.OperationDate);
                cellValues[i, 6] = elem.InspectorName;
                cellValues[i, 7] = elem.Price;
                cellValues[i, 8] = elem.Paid;
                cellValues[i, 9] = elem.Rest;
                cellValues[i, 10] = elem.Note;
            }
            if (cellValues.Length > 0)
            {
                // For example, 2 records fill rows 6 and 7.
                ExcelHelper.SetCellValues(objSheet, 6, 1, collectionForPrint.Count + 6 - 1, 11, cellValues);
            }
            ExcelHelper.MakeTableAtRange(objSheet, 6, 1, collectionForPrint.Count + 6 - 1, 11, false);

            if (objReferenceStyleOld != null)
            {
                ((Microsoft.Office.Interop.Excel.Application)objAppExcel).ReferenceStyle = ((XlReferenceStyle)objReferenceStyleOld);
            }

            ExcelHelper.ReleaseExcel(objAppExcel, objBook);
        }

        /// <summary>
        /// Builds a person's operation report with 19 columns from row 5; the try/finally makes
        /// ReleaseExcel run on success, on the early return and on any exception.
        /// </summary>
        public static void PrintPersonOperationReport(List<ReportPersonOperationView> collectionForPrint, DateTime? dateTimeFrom, DateTime? dateTimeTo, string personName, string templatesType)
        {
            object objAppExcel = null;
            object objBook = null;

            try
            {
                object objSheet = null;

                objAppExcel = ExcelHelper.OpenWorkbook();

                if (objAppExcel != null)
                {
                    // The style is read into a discard and is not restored anywhere in this
                    // method.
                    var _ = ((Microsoft.Office.Interop.Excel.Application)objAppExcel).ReferenceStyle;
                }

                objBook = ExcelHelper.GetXlc(ReportTemplateConsts.PersonOperationReport, ref objAppExcel);

                // This branch does not call ReleaseExcel itself, because the finally block
                // releases Excel for both the throw and the return.
                if (templatesType == "2" && objBook == null)
                {
                    if (ExcelHelper.IsService)
                    {
                        throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                    }
                    else
                    {
                        return;
                    }
                }

                // The sheet is taken only after the null-book check has passed.
                objSheet = ExcelHelper.GetSheet(objBook, 1);

                // A missing bound is replaced by the earliest OperationDate in the list; for
                // example, records dated the 3rd and the 10th give the 3rd. The Count check
                // prevents Min from running on an empty list, so an empty list leaves the bound
                // null and it prints as blank.
                if (!dateTimeFrom.HasValue && collectionForPrint.Count > 0)
                {
                    dateTimeFrom = collectionForPrint.Min(x => x.OperationDate);
                }

                // Likewise, a missing upper bound becomes the latest OperationDate in the list.
                if (!dateTimeTo.HasValue && collectionForPrint.Count > 0)
                {
                    dateTimeTo = collectionForPrint.Max(x => x.OperationDate);
                }


                ExcelHelper.SetCell(objSheet, 1, 1, string.Format("Операции лица: {0}", personName));
                ExcelHelper.SetCell(objSheet, 2, 1, string.Format("с {0:dd.MM.yyyy}г. по {1:dd.MM.yyyy}г.", dateTimeFrom, dateTimeTo));

                object[,] cellValues = new object[collectionForPrint.Count, 19];

                for (int i = 0; i < collectionForPrint.Count; i++)
                {
                    ReportPersonOperationView elem = collectionForPrint[i];

                    // The first column is a 1-based sequence number, so the first record gets 1.
                    cellValues[i, 0] = i + 1;
                    cellValues[i, 1] = elem.OperationName;
                    cellValues[i, 2] = string.Format("{0:dd.MM.yyyy}", elem.OperationDate);
                    // GetValueOrDefault writes 0 for a missing price, and the next line does the
                    // same for a missing paid amount.
                    cellValues[i, 3] = elem.Price.GetValueOrDefault();
                    cellValues[i, 4] = elem.Paid.GetValueOrDefault();
                    cellValues[i, 5] = elem.PaymentDocumentText;
                    cellValues[i, 6] = elem.InspectorateCode;
                    cellValues[i, 7] = elem.PSM;
                    cellValues[i, 8] = elem.SVR;
                    cellValues[i, 9] = elem.GRZ;
                    cellValues[i, 10] = elem.AggregateText;
                    cellValues[i, 11] = elem.Certificate;
                    cellValues[i, 12] = elem.Checkup;
                    cellValues[i, 13] = elem.OtherDocument;
                    cellValues[i, 14] = elem.PrevGRZ;
                    cellValues[i, 15] = elem.Mark;
                    cellValues[i, 16] = elem.CarName;
                    // The leading apostrophe makes Excel keep the value as text, so the number is
                    // not converted to a numeric value. A null number leaves only the apostrophe
                    // in the cell.
                    cellValues[i, 17] = "'" + elem.WorkNumber;
                    cellValues[i, 18] = "'" + elem.EngineNumber;
                }

                if (cellValues.Length > 0)
                {
                    // For example, 3 records fill rows 5 to 7.
                    ExcelHelper.SetCellValues(objSheet, 5, 1, collectionForPrint.Count + 5 - 1, 19, cellValues);
                }

                ExcelHelper.MakeTableAtRange(objSheet, 5, 1, collectionForPrint.Count + 5 - 1, 19, false);

                // After filling, the selection is moved to cell A3.
                ExcelHelper.SelectCell(objSheet, 3, 1);
            }
            finally
            {
                ExcelHelper.ReleaseExcel(objAppExcel, objBook);
            }
        }

        /// <summary>
        /// Выгружает информацию об АП и Операции в ЕЦИС
        /// </summary>
        /// <param name="ecisExportDictionary"></param>
        /// <param name="mainInspectorate"></param>
        /// <param name="templatesType">
        /// Должен быть обязательно 1 (Excel). Если не так - выдаем ошибку!
        /// </param>
        /// <param name="currentInspectorateCode"></param>
        /// <returns></returns>
        public static string PrintOperationEcisExport(Dictionary<EcisExportOperationView, AdministrativeViolation> ecisExportDictionary,Inspectorate mainInspectorate, string templatesType, int? currentInspectorateCode)
        {
            // Any value other than "1" throws before Excel is opened, and a null templatesType
            // throws on the Equals call itself.
            if (!templatesType.Equals("1"))
            {
                //Выгрузка для ЕЦИС через OpenOffice невозможна, так как она выгружает в формате CSV с кодировкой 1251, а в случае с Open Office все сохраняется в UTF8, что влечет нарушение протокола передачи. В связи с чем варианта печать через Open Office не рассматривается
                throw new Exception("Выгрузка возможна только с помощью MS Excel");
            }

            object appExcel = null;
            object xlBook = null;
            object xlSheet = null;
            //Стиль ссылки
            object objReferenceStyleOld = null;

            // If any step fails, the catch below closes the book and quits Excel before
            // rethrowing.
            try
            {
                appExcel = ExcelHelper.OpenWorkbook();

                if (appExcel != null)
                {
                    objReferenceStyleOld = ((Microsoft.Office.Interop.Excel.Application)appExcel).ReferenceStyle;
                }

                // The template path is given as a literal relative path rather than through
                // ReportTemplateConsts.
                xlBook = ExcelHelper.GetXlc(@"ГИС ГМП\Выгрузка операций в ЕЦИС.xlt", ref appExcel);
                xlSheet = ExcelHelper.GetSheet(xlBook, 1);

                // One row per dictionary entry.
                int rowCount = ecisExportDictionary.Count;

                //Создаем список для выгрузки, так как нам нужно одноверменно выгружать и юр.лиц и физ.лиц, соот-но типы ответов разные, то приходится так "извращаться"
                string[,] exportList = new string[rowCount, 26];
                // The helper is used only to map identity document codes, and the using block
                // disposes it once the array is built.
                using (EcisHelper helper = new EcisHelper())
                {
                    //Формируем список
                    for (int i = 0; i < ecisExportDictionary.Count; i++)
                    {
                        // Entry i is taken by its position in the dictionary's enumeration order;
                        // a row whose Key is null keeps null in all 26 cells.
                        KeyValuePair<EcisExportOperationView, AdministrativeViolation> row = ecisExportDictionary.ElementAtOrDefault(i);
                        if (row.Key != null)
                        {
                            // personType stays null when there is no Person. In the price column,
                            // Price.Value is cast to double and formatted with "0.00" in the
                            // invariant culture, so 1500 becomes "1500.00" with a dot separator.
                            int? personType = row.Key.Person?.GetPersonType();
                            // 01 - дата
                            exportList[i, 0] = string.Format("{0:dd.MM.yyyy}", row.Key.OperationDate);
                            // 02 - уникальный идентификатор (Id в нашей БД)
                            exportList[i, 1] = string.Format("{0}", row.Key.Id);
                            // 03 - КГН которому перечисляется сумма
                            exportList[i, 2] = mainInspectorate.LongPrintName ?? "";
                            // 04 - КГН инспектора
                            exportList[i, 3] = row.Key.Inspectorate.LongPrintName ?? "";
                            // Column 4 receives the bill identifier, and an empty string is
                            // written when it is missing.
                            exportList[i, 4] = row.Key.BillSupplierBillID ?? "";
                            // 06 - ИНН получателя
                            exportList[i, 5] = row.Key.Inspectorate.INN ?? "";
                            // Column 6 receives the recipient inspectorate's KPP.
                            exportList[i, 6] = row.Key.Inspectorate.KPP ?? "";
                            // 09 - код ОКТМО муниципального образования, на территории которого совершено правонарушение
                            exportList[i, 7] = row.Key.OKATO ?? "";
                            // Column 8 receives the operation type name.
                            exportList[i, 8] = row.Key.OperationTypeName ?? "";
                            // 11 - Наименование типа бюджета
                            exportList[i, 9] = string.Concat("Бюджет ", mainInspectorate.NameGenitive);
                            // 13 - Код типа дохода
                            exportList[i, 10] = "Доход";
                            // 14 - КБК дохода
                            exportList[i, 11] = row.Key.KBK ?? "";
                            // 15 - Сумма начисления
                            exportList[i, 12] = ((double)row.Key.Price.Value).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
                            // 16 - Дата начисления
                            exportList[i, 13] = string.Format("{0:dd.MM.yyyy}", row.Key.OperationDate);
                            // ФИО
                            if (row.Key.Person != null)
                            {
                                // 22 - Тип плательщика
                                exportList[i, 16] = (personType.GetValueOrDefault() == 0 ? string.Empty : personType.ToString()) ?? "";
                                // For a juridical person, the payer's KPP and INN go in columns 17
                                // and 18, and the columns used only for individuals are written
                                // empty. When Person is null, columns 16 to 25 keep null.
                                if (row.Key.Person is JuridicalPerson jur)
                                {
                                    exportList[i, 17] = jur.Kpp ?? "";
                                    // 25 - ИНН плательщика
                                    exportList[i, 18] = jur.Inn ?? "";
                                    // 21 - ИНН
                                    exportList[i, 19] = string.Empty;
                                    // 27 - Серия удостоверяющего документа
                                    exportList[i, 20] = string.Empty;
                                    // 28 - Номер удостоверяющего документа
                                    exportList[i, 21] = string.Empty;
                                    // 29 - Полное наименование юридического лица / Фамилия Имя Отчество физического лица
                                    exportList[i, 22] = jur.Fullname ?? "";
                                    // 30 - Адрес плательщика
                                    exportList[i, 23] = jur.Address.FullAddress ?? "";
                                    // 24 - КПП плательщика
                                    exportList[i, 24] = string.Empty;
                                    // 35 - Гражданство плательщика (только для физлиц)
                                    exportList[i, 25] = string.Empty;
                                }
                                else if (row.Key.Person is PhysicalPerson phys)
                                {
                                    // For a physical person, the juridical KPP and INN columns are
                                    // empty, and the person's INN goes in column 19.
                                    exportList[i, 17] = string.Empty;
                                    // 25 - ИНН плательщика
                                    exportList[i, 18] = string.Empty;
                                    // 21 - ИНН
                                    exportList[i, 19] = phys.Inn ?? "";
                                    // 23 - Код удостоверяющего документа
                                    int? documentTypeCode = phys.IdentityDocumentType?.Code;
                                    // Without a document type code, columns 20 and 21 are never
                                    // assigned and stay null instead of becoming empty strings.
                                    if (documentTypeCode.HasValue)
                                    {
                                        // The internal code is mapped to the ECIS code; if there
                                        // is no match the cell is empty, otherwise the code is
                                        // zero-padded to two digits, so 1 becomes "01".
                                        int? ecisDocumentTypeCode = helper.GetMatchingEcisCodeWithoutException(documentTypeCode.Value);
                                        exportList[i, 20] = !ecisDocumentTypeCode.HasValue ? string.Empty : string.Format("{0:00}", ecisDocumentTypeCode);
                                        // Only this document type gets a number. The value is
                                        // uppercased and a space is inserted after the first two
                                        // characters when the third is not already a space, so
                                        // "ab123" becomes "AB 123".
                                        if (phys.IdentityDocumentType?.Id == IdentityDocumentTypeConsts.PassportRF)
                                        {
                                            string serieNumber = phys.IdentityDocumentNumber?.ToUpperInvariant();
                                            if (serieNumber != null && serieNumber.Length > 2 && serieNumber[2] != ' ')
                                                serieNumber = serieNumber.Insert(2, " ");
                                            exportList[i, 21] = serieNumber ?? "";
                                        }
                                        else
                                        {
                                            // Other document types get an empty number cell.
                                            exportList[i, 21] = string.Empty;
                                        }
                                    }
                                    // 29 - Полное наименование юридического лица / Фамилия Имя Отчество физического лица
                                    exportList[i, 22] = phys.Fullname ?? "";
                                    // 30 - Адрес плательщика
                                    exportList[i, 23] = phys.Address.FullAddress ?? "";
                                    // 24 - КПП плательщика
                                    exportList[i, 24] = string.Empty;
                                    // 35 - Гражданство плательщика (только для физлиц)
                                    exportList[i, 25] = string.Format("{0}", phys.Citizenship?.CountryCode);
                                }
                            }

                            // Columns 14 and 15 are filled only when a violation is attached: the
                            // resolution number, and the payment deadline in dd.MM.yyyy. A null
                            // decision yields empty text in both cells.
                            if (row.Value != null)
                            {
                                // 31 - Идентификатор (номер) постановления
                                exportList[i, 14] = row.Value.AdministrationViolationDecision?.ResolutionSerieNumber ?? "";
                                // 12 - Срок уплаты
                                exportList[i, 15] = string.Format("{0:dd.MM.yyyy}", row.Value.AdministrationViolationDecision?.MaxPerfomanceDate);

                            }
                        }
                    }
                }//Выгружаем в Excel. (синхронизируем из списка в таблицу)
                // Data is written to rows 2 through rowCount + 1, 26 columns wide. For example, 3
                // entries fill rows 2 to 4.
                ExcelHelper.SetCellValues(xlSheet, 2, 1, rowCount + 2 - 1, 26, exportList);

                // Only an interop Workbook is released with a name and extension; otherwise Excel
                // is released plainly and the method returns null.
                if (xlBook is Workbook)
                {
                    //Формирование имени файла на кодовой странице OEM
                    string name = $"{currentInspectorateCode?.ToString().PadLeft(2, '0')}{DateTime.Now:ddMMyyyyHHmm}";
                    // The extension is kept separate from name, so the returned value does not
                    // include it.
                    string extension = string.Format(".csv");

                    // The reference style is restored only on this path, before the named release.
                    if (objReferenceStyleOld != null)
                    {
                        ((Microsoft.Office.Interop.Excel.Application)appExcel).ReferenceStyle = ((XlReferenceStyle)objReferenceStyleOld);
                    }

                    ExcelHelper.ReleaseExcel(appExcel, xlBook, extension, name);

                    // The caller receives the generated name without the ".csv" extension.
                    return name;
                }
                ExcelHelper.ReleaseExcel(appExcel, xlBook);
                return null;
            }
            catch (Exception ex)
            {
                (xlBook as Workbook)?.Close(0);
                (appExcel as Microsoft.Office.Interop.Excel.Application)?.Quit();
                // Before this line runs, the book has been closed with 0 passed as SaveChanges and
                // the application has been quit. The new exception carries the full text of the
                // original exception in its message but does not set it as InnerException.
                throw new Exception($"При формировании отчёта произошла ошибка: {ex}");
            }
        }
    }
}
