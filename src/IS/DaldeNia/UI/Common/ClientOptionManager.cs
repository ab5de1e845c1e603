using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace IS.DaldeNia.UI.Common
{
    /// <summary>
    /// Options of this workstation's user, kept in ClientOptions.xml under the user's application data folder
    /// (DaldeNia). Read on first use; <see cref="Save"/> writes them back.
    /// </summary>
    public static class ClientOptionManager
    {
        private static readonly string _file = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "DaldeNia", "ClientOptions.xml");

        static ClientOptionManager()
        {
            if (File.Exists(_file))
            {
                foreach (var element in XDocument.Load(_file).Root.Elements())
                {
                    var property = typeof(ClientOptionManager).GetProperty(element.Name.LocalName, BindingFlags.Public | BindingFlags.Static);
                    if (property != null)
                    {
                        property.SetValue(null, Convert.ChangeType(element.Value, property.PropertyType, CultureInfo.InvariantCulture));
                    }
                }
            }
        }

        /// <summary>Office templates for prints: "1" Microsoft Office, "2" OpenOffice.</summary>
        public static string TemplatesType { get; set; } = "1";

        /// <summary>Inspectorate chosen in the person register: its code, -1 all, -2 the user's own.</summary>
        public static int PersonFormInspectorate { get; set; } = -2;

        public static bool OpenOperationFormAfterAddedPerson { get; set; }

        public static bool UsePhotocopy { get; set; }

        public static bool RemoveCommas { get; set; }

        public static bool ShowPhotoInPersonDataForm { get; set; }

        public static bool CheckPassportFields { get; set; }

        public static bool CheckFine { get; set; }

        /// <summary>Grids export to PDF instead of Excel.</summary>
        public static bool PrintToPDF { get; set; }

        /// <summary>
        /// Writes the options to the user's settings file.
        /// </summary>
        public static void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(_file));
            new XDocument(new XElement("ClientOptions",
                typeof(ClientOptionManager).GetProperties(BindingFlags.Public | BindingFlags.Static)
                    .Select(p => new XElement(p.Name, Convert.ToString(p.GetValue(null), CultureInfo.InvariantCulture))))).Save(_file);
        }
    }
}
