using System.Drawing;

namespace IS.DaldeNia.Platform.DAL.Common
{
    /// <summary>
    /// Row colours of the lists and the edit permissions of universal and regional inspectorates.
    /// </summary>
    public static class Options
    {
        /// <summary>Person under a constraint.</summary>
        public static Color ConstraintColor = Color.LightCoral;

        /// <summary>Person deprived of the right to drive (or with an invalid deprivation).</summary>
        public static Color DeprivationColor = Color.Orange;

        /// <summary>Person banned from using machines by the bailiffs (FSSP).</summary>
        public static Color UTMLimitationByFSSPColor = Color.Plum;

        /// <summary>Organisation in receivership.</summary>
        public static Color OnReceivershipColor = Color.LightSkyBlue;

        /// <summary>Person under guard control.</summary>
        public static Color GuardControlColor = Color.Khaki;

        /// <summary>Liquidated organisation.</summary>
        public static Color JuridicalPersonIsLiquidated = Color.Silver;

        /// <summary>Person whose use of machines is paused.</summary>
        public static Color PauseUtmColor = Color.LightSteelBlue;

        /// <summary>Operation with an unpaid rest.</summary>
        public static Color HasRestColor = Color.MistyRose;

        /// <summary>Operation paid in full.</summary>
        public static Color FullPaidColor = Color.PaleGreen;

        /// <summary>A universal inspectorate may edit other inspectorates' persons when working online or as the main one.</summary>
        public static bool CheckAllowEditPersonToUnivInspectionsInOnlineMode { get; set; }

        /// <summary>The main inspectorate may edit other inspectorates' persons (receivership data).</summary>
        public static bool CheekEditReceivership { get; set; }
    }
}
