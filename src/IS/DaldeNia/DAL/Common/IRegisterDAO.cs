using System;
using System.Collections.Generic;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.DAL.Common
{
    /// <summary>
    /// A DAO that gives a register its rows: those of an inspectorate (null = all) from one date to another.
    /// </summary>
    public interface IRegisterDAO<T>
    {
        List<T> Get(Inspectorate inspectorate, DateTime? startDate, DateTime? endDate);
    }
}
