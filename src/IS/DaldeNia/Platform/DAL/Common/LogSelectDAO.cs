using IS.DaldeNia.DAL.Common;

namespace IS.DaldeNia.Platform.DAL.Common
{
    /// <summary>
    /// The audit log of looking at data (table dbo.LogSelectSet): who looked at what and when.
    /// </summary>
    public static class LogSelectDAO
    {
        /// <summary>Records that the signed-in inspector looked at <paramref name="description"/> through <paramref name="kind"/>.</summary>
        public static void WriteLog(string kind, string description)
        {
            using (var unitOfWork = new UnitOfWork())
            {
                unitOfWork.ExecuteCommand("insert into dbo.LogSelectSet (Inspector_Id, Kind, Description, LogDate) values ({0}, {1}, {2}, now())",
                                          Current.Inspector_Id, kind, description);
            }
        }
    }
}
