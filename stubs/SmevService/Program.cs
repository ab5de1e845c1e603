// Stands in for the SMEV service the program calls (contract SMEVServiceReference.IEducationalSupervisionService, outside
// the program: it forwards queries to the federal agencies and writes their answers into the program's database).
// A SOAP 1.1 service (basicHttpBinding) on the address of region option 68. Each query operation is recorded as a row of
// dbo.SMEVQuestionSet (no answer: ResultText stays null) and answered with that row's Id. GET <address>?wsdl gives 200.
// It also stands in for the agencies' services at the addresses of region options 69-72 (MVD, FNS, Rosobrnadzor,
// Rosaccreditation): there it answers GET <address>?wsdl with a description of that service, and nothing more.
// Usage: mono SmevService.exe "<Npgsql connection string of the program's database>"
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using Npgsql;

namespace SmevService
{
    /// <summary>
    /// Main reads the service address from region option 68, and the agency addresses from options
    /// 69-72, through Query. It listens on each distinct scheme, host and port among them and
    /// answers every request on a pool thread; any exception becomes a SOAP Fault with status 500.
    /// Answer routes each request by port and path. An agency address answers only its ?wsdl, and a
    /// port that is neither an agency's nor the service's is refused. On the service address, ?wsdl
    /// gives its description, and any other request is read as a SOAP call. Record inserts that
    /// call as a query row, and the reply carries the row's Id, or for GetFNSResponse the query_Id
    /// it was given.
    /// </summary>
    public static class Program
    {
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace Tempuri = "http://tempuri.org/";

        public static void Main(string[] args)
        {
            string connectionString = args.Length > 0 ? args[0]
                : "Host=127.0.0.1;Port=5432;Database=daldenia;Username=daldenia;Password=daldenia";
            var address = new Uri(Query(connectionString, "select ValueData from dbo.RegionOptionSet where Id = 68").ToString().Trim());
            // The agencies' services by their addresses, as SMEVAgent.GetGisGmpInfo reads them.
            var agencies = new Dictionary<Uri, string>();
            foreach (var option in new[] { Tuple.Create(69L, "MvdService"), Tuple.Create(70L, "FnsService"),
                Tuple.Create(71L, "EducationalSupervisionService"), Tuple.Create(72L, "AccreditationService") })
            {
                object uri = Query(connectionString, "select ValueData from dbo.RegionOptionSet where Id = @p0", option.Item1);
                if (uri is string && !string.IsNullOrWhiteSpace((string)uri))
                {
                    agencies[new Uri(((string)uri).Trim())] = option.Item2;
                }
            }
            var listener = new HttpListener();
            foreach (string prefix in agencies.Keys.Concat(new[] { address }).Select(x => x.GetLeftPart(UriPartial.Authority) + "/").Distinct())
            {
                listener.Prefixes.Add(prefix);
            }
            listener.Start();
            Console.WriteLine("SMEV service stand-in at {0}", address);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                // Each request on a pool thread, so a client that stalls holds up no other.
                ThreadPool.QueueUserWorkItem(state =>
                {
                    try
                    {
                        Answer(context, connectionString, address, agencies);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex);
                        Reply(context, 500, Envelope(new XElement(Soap + "Fault",
                            new XElement("faultcode", "s:Server"), new XElement("faultstring", ex.Message))));
                    }
                });
            }
        }

        private static void Answer(HttpListenerContext context, string connectionString, Uri address, Dictionary<Uri, string> agencies)
        {
            HttpListenerRequest request = context.Request;
            bool wsdl = request.HttpMethod == "GET" && request.Url.Query.Equals("?wsdl", StringComparison.OrdinalIgnoreCase);
            Uri agency = agencies.Keys.FirstOrDefault(x => x.Port == request.Url.Port && x.AbsolutePath == request.Url.AbsolutePath);
            if (agency != null || request.Url.Port != address.Port)
            {
                if (agency == null || !wsdl)
                {
                    throw new InvalidOperationException("По адресу " + request.Url + " отвечает только описание сервиса ведомства (?wsdl).");
                }
                Reply(context, 200, Wsdl(agency, agencies[agency]));
                return;
            }
            if (wsdl)
            {
                Reply(context, 200, Wsdl(address, "EducationalSupervisionService"));
                return;
            }
            XElement call;
            using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
            {
                call = XDocument.Load(reader).Descendants(Soap + "Body").Single().Elements().First();
            }
            Func<string, string> value = name =>
            {
                XElement element = call.Element(Tempuri + name);
                return element == null || element.IsEmpty && element.Attributes().Any(a => a.Name.LocalName == "nil") ? null : element.Value;
            };
            string operation = call.Name.LocalName;
            object id;
            switch (operation)
            {
                case "FederalLicenseRequest":
                    id = Record(connectionString, 6, null, value, "ИНН: " + value("INN") + ", ОГРН: " + value("OGRN"));
                    break;
                case "AccreditationeRequest":
                    id = Record(connectionString, bool.Parse(value("IsDeclaration")) ? 5 : 4, null, value, "Номер: " + value("number"));
                    break;
                case "FNSRequest":
                case "FNSRequestSmev3":
                case "FNSRequestShafl":
                    id = Record(connectionString, operation == "FNSRequest" ? 1 : 2, bool.Parse(value("isUL")), value,
                        "ИНН: " + value("INN") + ", ОГРН: " + value("OGRN") + ", ОГРНИП: " + value("OGRIN"));
                    break;
                case "GetFNSResponse":
                    // The answer will be written into the query asked about; nothing is made up here.
                    id = long.Parse(value("query_Id"));
                    break;
                default:
                    throw new InvalidOperationException("Неизвестная операция: " + operation);
            }
            Console.WriteLine("{0:yyyy-MM-dd HH:mm:ss} {1} -> {2}", DateTime.Now, operation, id);
            Reply(context, 200, Envelope(new XElement(Tempuri + (operation + "Response"), new XElement(Tempuri + (operation + "Result"), id))));
        }

        /// <summary>Inserts the query's row (type as in SMEVQuestionTypeEnum) and returns its Id.</summary>
        private static object Record(string connectionString, int type, bool? isUL, Func<string, string> value, string queryText)
        {
            string person = value("person_Id");
            return Query(connectionString,
                "insert into dbo.SMEVQuestionSet (Type, IsUL, Person_Id, Inspector_Id, QuestionDate, QueryText) values (@p0, @p1, @p2, @p3, @p4, @p5) returning Id",
                type, isUL, person == null ? (object)null : long.Parse(person), long.Parse(value("inspector_Id")), DateTime.Now, queryText);
        }

        private static object Query(string connectionString, string sql, params object[] parameters)
        {
            using (var connection = new NpgsqlConnection(connectionString))
            using (var command = new NpgsqlCommand(sql, connection))
            {
                connection.Open();
                for (int i = 0; i < parameters.Length; i++)
                {
                    command.Parameters.AddWithValue("p" + i, parameters[i] ?? DBNull.Value);
                }
                return command.ExecuteScalar();
            }
        }

        private static XDocument Envelope(XElement body)
        {
            return new XDocument(new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "s", Soap), new XElement(Soap + "Body", body)));
        }

        /// <summary>A description of the service: its name, namespace and address.</summary>
        private static XDocument Wsdl(Uri address, string name)
        {
            XNamespace wsdl = "http://schemas.xmlsoap.org/wsdl/";
            XNamespace soap = "http://schemas.xmlsoap.org/wsdl/soap/";
            return new XDocument(new XElement(wsdl + "definitions", new XAttribute("name", name),
                new XAttribute("targetNamespace", Tempuri.NamespaceName),
                new XElement(wsdl + "service", new XAttribute("name", name),
                    new XElement(wsdl + "port", new XAttribute("name", "BasicHttpBinding_I" + name),
                        new XElement(soap + "address", new XAttribute("location", address))))));
        }

        private static void Reply(HttpListenerContext context, int status, XDocument document)
        {
            byte[] body = Encoding.UTF8.GetBytes(document.ToString(SaveOptions.DisableFormatting));
            context.Response.KeepAlive = false;
            context.Response.StatusCode = status;
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }
    }
}
