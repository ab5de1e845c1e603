using System;
using System.Net;
using System.ServiceModel;
using System.Threading.Tasks;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts.SMEV;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.DAL.Common.SMEVServiceReference;
using IS.DaldeNia.UI.Operation.SMEVServiceReference;

namespace IS.DaldeNia.DAL.SMEV
{
    /// <summary>
    /// Sends the program's SMEV queries. A query the SMEV service's contract has an operation for goes to the service
    /// (SOAP, BasicHttpBinding, at the address of region option 68); the service records it as a SMEVQuestion row and
    /// returns that row's Id, and the row is returned. A query the contract has no operation for is recorded as a row
    /// here. Answers are written into the rows later, by the service.
    /// </summary>
    public class SMEVAgent
    {
        /// <summary>Region option holding the SMEV service's address.</summary>
        internal const long ServiceAddressOption = 68;

        /// <summary>
        /// Whether the SMEV service answers at its address (GET ?wsdl gives 200). The service tells nothing more about
        /// itself, so the version and certificate shown by the screens stay unknown.
        /// </summary>
        public bool GetInfo()
        {
            try
            {
                var request = WebRequest.Create(ServiceAddress().Trim() + "?wsdl");
                request.Timeout = 5000;
                using (var response = (HttpWebResponse)request.GetResponse())
                {
                    return response.StatusCode == HttpStatusCode.OK;
                }
            }
            catch (WebException)
            {
                return false;
            }
        }

        /// <summary>Licence query to Rosobrnadzor. The contract has no SMEV 3 switch, so <paramref name="smev3"/> is not sent.</summary>
        public SMEVQuestion FederalLicenseRequest(string inn, string ogrn, long inspectorId, long personId, bool smev3)
        {
            return Send(s => s.FederalLicenseRequest(inn, ogrn, inspectorId, personId));
        }

        /// <summary>
        /// FNS query (extract). <paramref name="querySmevId"/>, the SMEV id of an earlier query, has no place in the
        /// contract's request and is not sent.
        /// </summary>
        public SMEVQuestion FNSRequest(bool isUL, long inspectorId, long personId, string querySmevId, string inn, string ogrn, string ogrnip)
        {
            return Send(s => s.FNSRequest(isUL, inspectorId, personId, inn, ogrn, ogrnip));
        }

        /// <summary>FNS query for the full extract: through SMEV 3 (FNSRequestSmev3) or not (FNSRequestShafl).</summary>
        public SMEVQuestion FNSRequestFull(bool isUL, long inspectorId, long personId, string querySmevId, string inn, string ogrn, string ogrnip, bool smev3)
        {
            return smev3
                ? Send(s => s.FNSRequestSmev3(isUL, inspectorId, personId, inn, ogrn, ogrnip))
                : Send(s => s.FNSRequestShafl(isUL, inspectorId, personId, inn, ogrn, ogrnip));
        }

        /// <summary>Rosaccreditation query for a certificate or a declaration. <paramref name="smev3"/> is not sent (see above).</summary>
        public SMEVQuestion AccreditationeRequest(string number, long inspectorId, long personId, bool isDeclaration, bool smev3)
        {
            return Send(s => s.AccreditationeRequest(number, inspectorId, personId, isDeclaration));
        }

        /// <summary>Message to the FNS on registering or deregistering the inspectorate's division for the legal entity.</summary>
        public SMEVQuestion FnsDivisionSendMessage(FnsDivisionRequestTypeEnum type, long personId, long inspectorId, long inspectorateId)
        {
            return Record((SMEVQuestionTypeEnum)type, true, personId, inspectorId, "Инспекция: " + inspectorateId);
        }

        /// <summary>Query of the person's administrative violations.</summary>
        public SMEVQuestion AdministrativeViolationRequest(string inn, long inspectorId, long personId)
        {
            return Record(SMEVQuestionTypeEnum.AdministateViolation, null, personId, inspectorId, "ИНН: " + inn);
        }

        /// <summary>Query of the person's payments and charges (GIS GMP).</summary>
        public SMEVQuestion BalanceRequest(string inn, long inspectorId, long personId)
        {
            return Record(SMEVQuestionTypeEnum.Balance, null, personId, inspectorId, "ИНН: " + inn);
        }

        /// <summary>Rosreestr query of real estate at the address.</summary>
        public SMEVQuestion RosRegisterRequest(RosRegisterAddress address, long inspectorId, long personId)
        {
            return Record(SMEVQuestionTypeEnum.RosRegister, null, personId, inspectorId, "Адрес: " + address);
        }

        /// <summary>
        /// Asks the SMEV service for the FNS answer to an earlier extract query (<paramref name="queryId"/>, known to the
        /// service as <paramref name="querySmevId"/>); the service writes the answer into the query's row. True when the
        /// service took the request for that query.
        /// </summary>
        public bool FNSResponseSMEV(bool isUL, long inspectorId, long? personId, string querySmevId, long queryId)
        {
            return Call(s => s.GetFNSResponse(isUL, inspectorId, personId, querySmevId, queryId)) == queryId;
        }

        /// <summary>As <see cref="FNSResponseSMEV"/>, for a query of the full extract.</summary>
        public bool FNSFullResponseSMEV(bool isUL, long inspectorId, long? personId, string querySmevId, long queryId)
        {
            return FNSResponseSMEV(isUL, inspectorId, personId, querySmevId, queryId);
        }

        /// <summary>
        /// Addresses of the agencies' SMEV services, from the region options 69 (MVD), 70 (FNS), 71 (Rosobrnadzor) and
        /// 72 (Rosaccreditation); an option not set gives null.
        /// </summary>
        public GisGmpInfo GetGisGmpInfo()
        {
            var options = new RegionOptionDAO(new UnitOfWork(false));
            Func<long, string> uri = id =>
            {
                var option = options.GetById(id);
                return option == null ? null : option.ValueData;
            };
            return new GisGmpInfo
            {
                MvdServiceUri = uri(69),
                FnsServiceUri = uri(70),
                EducationalSupervisionServiceUri = uri(71),
                AccreditationServiceUri = uri(72)
            };
        }

        private static string ServiceAddress()
        {
            return new RegionOptionDAO(new UnitOfWork(false)).Get(ServiceAddressOption).ValueData;
        }

        /// <summary>
        /// Calls an operation of the service and returns the question row whose Id it answers. The call is made on a
        /// pool thread: Mono's WCF client hands its reply to the caller's synchronization context, which a window's
        /// thread waiting for the call would never serve.
        /// </summary>
        private static SMEVQuestion Send(Func<IEducationalSupervisionService, long> operation)
        {
            return new SMEVQuestionDAO(new UnitOfWork()).GetById(Call(operation));
        }

        /// <summary>Calls an operation of the service and returns its answer.</summary>
        private static long Call(Func<IEducationalSupervisionService, long> operation)
        {
            var client = new EducationalSupervisionServiceClient(new BasicHttpBinding(), new EndpointAddress(ServiceAddress().Trim()));
            try
            {
                long id = Task.Run(() => operation(client)).GetAwaiter().GetResult();
                client.Close();
                return id;
            }
            catch
            {
                client.Abort();
                throw;
            }
        }

        private static SMEVQuestion Record(SMEVQuestionTypeEnum type, bool? isUL, long personId, long inspectorId, string queryText)
        {
            var question = new SMEVQuestion
            {
                Type = type,
                IsUL = isUL,
                Person_Id = personId,
                Inspector_Id = inspectorId,
                QuestionDate = DateTime.Now,
                QueryText = queryText
            };
            new SMEVQuestionDAO(new UnitOfWork()).Save(question);
            return question;
        }
    }
}
