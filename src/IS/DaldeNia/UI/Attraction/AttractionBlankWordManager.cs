using System;
using System.Collections.Generic;
using DocumentFormat.OpenXml.Wordprocessing;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.Helpers;
using static IS.DaldeNia.UI.Common.Helpers.WordHelper;

namespace IS.DaldeNia.UI.Attraction
{
    /// <summary>
    /// Prints the attraction blanks: a Word document (.docx) saved by <see cref="WordHelper.Save"/>.
    /// </summary>
    public static class AttractionBlankWordManager
    {
        /// <summary>
        /// Writes the certificate of registration actions on an attraction: the inspectorate, the attraction, its
        /// operations, the inspector. The document is always .docx, whatever the templates type ("1" Word, "2" Open Office).
        /// Returns the file's path.
        /// </summary>
        public static string PrintCertificateOfActionsAttraction(List<AttractionOperationViewIssueCertificate> operations, string inspectorate,
            string inspector, string post, AttractionIssueReferenceOperation certificate, string templatesType)
        {
            Body body = new Body();
            body.Append(Line(inspectorate, false));
            body.Append(Line("СПРАВКА о совершённых регистрационных действиях в отношении аттракциона", true));
            body.Append(Line("от " + (certificate.OperationDate ?? DateTime.Now).ToString("dd.MM.yyyy"), false));
            foreach (string line in (certificate.AttractionInformation ?? "").Split('\n'))
            {
                body.Append(Line(line.TrimEnd('\r'), false));
            }
            body.Append(Line("Регистрационные действия:", true));
            if (operations == null || operations.Count == 0)
            {
                body.Append(Line("не найдены", false));
            }
            for (int i = 0; operations != null && i < operations.Count; i++)
            {
                var operation = operations[i];
                body.Append(Line($"{i + 1}. {operation.OperationDate:dd.MM.yyyy} {operation.OperationTypeName}; владелец: {operation.PersonName}; "
                    + $"гос. рег. знак: {operation.AttractionGrz}; свидетельство: {operation.AttractionSvr}; место установки: {operation.Placement}", false));
            }
            body.Append(Line(post + " " + inspector, false));
            return WordHelper.Save("Справка по аттракциону", certificate.Id, body);
        }
    }
}
