using System;
using System.Collections.Generic;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Platform.DAL.Common
{
    /// <summary>
    /// The session: the signed-in inspector, the inspectorate and region, their rights and flags.
    /// Filled by <see cref="SignIn"/> at start.
    /// </summary>
    public static class Current
    {
        private static HashSet<string> _rights = new HashSet<string>();

        public static Inspector Inspector { get; private set; }

        public static Inspectorate Inspectorate { get; private set; }

        public static Region Region { get; private set; }

        public static long Inspector_Id
        {
            get { return Inspector.Id; }
        }

        public static long Inspectorate_Id
        {
            get { return Inspectorate.Id; }
        }

        public static int InspectorateCode
        {
            get { return Inspectorate.Code ?? 0; }
        }

        public static int RegionCode
        {
            get { return Region.Code; }
        }

        /// <summary>The inspectorate is the regional (main) one, code 0.</summary>
        public static bool IsMain
        {
            get { return InspectorateCode == 0; }
        }

        /// <summary>The inspector is the system administrator.</summary>
        public static bool IsSA
        {
            get { return Inspector.IsSA; }
        }

        public static bool IsOnlineClient
        {
            get { return Inspectorate.IsOnlineClient; }
        }

        public static bool IsUniversal
        {
            get { return Inspectorate.IsUniversal; }
        }

        /// <summary>The person open in the person card, for forms opened from it.</summary>
        public static PersonView SelectedPersonInPersonDataForm { get; set; }

        /// <summary>Version of the SMEV service, as the service reports it (null until asked).</summary>
        public static decimal? VersionSMEVService { get; set; }

        /// <summary>The SMEV service version the program needs (null: any).</summary>
        public static decimal? ValidVersionSMEVService { get; set; }

        public static bool IsValidVersionSMEVService
        {
            get { return !ValidVersionSMEVService.HasValue || VersionSMEVService >= ValidVersionSMEVService; }
        }

        /// <summary>End date of the inspector's signing certificate (null until known).</summary>
        public static DateTime? CertDate { get; set; }

        public static bool IsNotValidCertificateDate
        {
            get { return !CertDate.HasValue || CertDate.Value.Date < DateTime.Today; }
        }

        /// <summary>
        /// Signs in the inspector with this Id: reads the inspector, the inspectorate, its region and the rights.
        /// </summary>
        public static void SignIn(long inspectorId)
        {
            using (var unitOfWork = new UnitOfWork(false))
            {
                var inspector = new InspectorDAO(unitOfWork).GetById(inspectorId);
                if (inspector == null)
                {
                    throw new InvalidOperationException(string.Format("Инспектор с кодом {0} не найден.", inspectorId));
                }
                Inspector = inspector;
                Inspectorate = new InspectorateDAO(unitOfWork).GetById(inspector.Inspectorate_Id.Value);
                Region = new RegionDAO(unitOfWork).GetById(Inspectorate.Region_Id.Value);
                _rights = new HashSet<string>(unitOfWork.ExecuteQuery<string>(
                    "select Code from dbo.InspectorRightSet where Inspector_Id = {0}", inspectorId));
            }
        }

        /// <summary>
        /// True when the signed-in inspector has the right with this code (the system administrator has all).
        /// </summary>
        public static bool HasRight(string code)
        {
            return IsSA || _rights.Contains(code);
        }
    }
}
