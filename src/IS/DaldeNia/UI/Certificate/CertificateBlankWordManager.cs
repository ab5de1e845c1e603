using System;
using DocumentFormat.OpenXml.Wordprocessing;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts.Certificate;
using IS.DaldeNia.UI.Common.Helpers;
using static IS.DaldeNia.UI.Common.Helpers.WordHelper;

namespace IS.DaldeNia.UI.Certificate
{
    /// <summary>
    /// Prints certificate blanks: a Word document saved by <see cref="WordHelper.Save"/>. Both kinds
    /// of office templates (<c>templatesType</c> "1" Microsoft Office, "2" OpenOffice) get the same .docx.
    /// </summary>
    public static class CertificateBlankWordManager
    {
        /// <summary>
        /// The person's declaration for issuing a certificate: <paramref name="declaration"/> carries the reason, the
        /// medical certificate and the date, <paramref name="certificate"/> is the person's certificate (issued by
        /// <paramref name="inspectorateName"/>). The address is written without commas when <paramref name="removeCommas"/>.
        /// Returns the path of the document.
        /// </summary>
        public static string PrintDeclaration(CommonCertificateOperation declaration, CommonCertificateOperation certificate, string inspectorateName,
            PhysicalPerson person, TypeCertificate type, string inspectorateShortName, string inspectorPost, string inspectorName,
            bool removeCommas, string templatesType)
        {
            string address = person.Address.FullAddress ?? "";
            Body body = new Body(
                Line("В " + inspectorateShortName, false),
                Line("ЗАЯВЛЕНИЕ", true),
                Line("Прошу выдать удостоверение тракториста-машиниста (тракториста)" + (type == TypeCertificate.Main ? "" : " (временное)"), false),
                Line("Заявитель: " + person.Fullname + ", дата рождения " + Date(person.BirthDate), false),
                Line("Адрес: " + (removeCommas ? address.Replace(",", "") : address), false),
                Line("Документ, удостоверяющий личность: " + person.IdentityDocumentNumber + ", выдан " + person.IdentityDocumentIssued
                     + " " + Date(person.IdentityDocumentIssueDate), false),
                Line("Причина: " + declaration.ReasonIssued, false),
                Line("Удостоверение: серия " + certificate.Serie + " № " + certificate.Number + ", категории " + certificate.Categories
                     + ", выдано " + Date(certificate.IssueDate) + " " + inspectorateName, false),
                Line("Медицинская справка № " + declaration.MedicalCertificateNumber + ", выдана " + declaration.MedicalCertificateIssued
                     + " " + Date(declaration.MedicalCertificateIssueDate), false),
                Line("Отметки: " + declaration.CertificateFinally, false),
                Line("Дата: " + Date(declaration.OperationDate), false),
                Line(inspectorPost + " " + inspectorateShortName + " ____________ " + inspectorName, false));
            return WordHelper.Save("Заявление", certificate.Id, body);
        }

        private static string Date(DateTime? date)
        {
            return date.HasValue ? date.Value.ToString("dd.MM.yyyy") : "";
        }
    }
}
