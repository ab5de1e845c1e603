using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using IS.DaldeNia.Platform.Core.Data;
using Npgsql;

namespace IS.DaldeNia.DAL.Common
{
    /// <summary>
    /// A unit of work over the database named by the connection string "DaldeNia", in the manner of an EF
    /// DbContext: sets of tracked rows (<see cref="DbSet{T}"/>), whose additions, changes and removals
    /// <see cref="SaveChanges"/> writes in one transaction, and raw SQL whose {0}, {1} … are sent as parameters.
    /// Each statement takes a pooled connection of its own, so an undisposed unit of work holds no connection.
    /// </summary>
    public class UnitOfWork : IDisposable
    {
        private static readonly Regex _placeholder = new Regex(@"\{(\d+)\}");

        private readonly Dictionary<Type, IEntitySet> _sets = new Dictionary<Type, IEntitySet>();
        private readonly List<IEntitySet> _order = new List<IEntitySet>();

        public UnitOfWork()
        {
        }

        /// <param name="lazyLoading">EF's lazy loading switch of the original; rows here have no navigation
        /// properties to load, so it changes nothing.</param>
        public UnitOfWork(bool lazyLoading)
        {
        }

        /// <summary>
        /// The set of rows of T tracked by this unit of work (made on first use).
        /// </summary>
        public EntitySet<T> DbSet<T>() where T : DomainObject, new()
        {
            IEntitySet set;
            if (!_sets.TryGetValue(typeof(T), out set))
            {
                set = new EntitySet<T>(this);
                _sets[typeof(T)] = set;
                _order.Add(set);
            }
            return (EntitySet<T>)set;
        }

        /// <summary>
        /// Writes the tracked changes after checking each added or changed object's <c>Error</c>
        /// (IDataErrorInfo); an error stops the save with an exception. Returns the number of rows written.
        /// </summary>
        public int SaveChanges()
        {
            return Save(true);
        }

        /// <summary>
        /// Writes the tracked changes without the validation check. Returns the number of rows written.
        /// </summary>
        public int SaveChangesWithoutCheck()
        {
            return Save(false);
        }

        /// <summary>
        /// Runs a query; {0}, {1} … in the text are the parameters. Rows become T by column names (T a class),
        /// or the first column is taken when T is a simple type. The rows are not tracked.
        /// </summary>
        public List<T> ExecuteQuery<T>(string sql, params object[] parameters)
        {
            if (EntityMap.IsSimple(typeof(T)))
            {
                return Read(sql, parameters, r => r.IsDBNull(0) ? default(T) : (T)EntityMap.ToType(r.GetValue(0), typeof(T)));
            }
            var map = EntityMap.Get(typeof(T));
            return Read(sql, parameters, r => (T)map.Read(r));
        }

        /// <summary>
        /// Runs a statement; {0}, {1} … in the text are the parameters. Returns the number of rows affected.
        /// </summary>
        public int ExecuteCommand(string sql, params object[] parameters)
        {
            using (var connection = Open())
            using (var command = Command(connection, null, sql, parameters))
            {
                return command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Forgets the tracked rows.
        /// </summary>
        public void Dispose()
        {
            _sets.Clear();
            _order.Clear();
        }

        internal List<T> Read<T>(string sql, object[] parameters, Func<IDataRecord, T> read)
        {
            var rows = new List<T>();
            using (var connection = Open())
            using (var command = Command(connection, null, sql, parameters))
            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    rows.Add(read(reader));
                }
            }
            return rows;
        }

        /// <summary>
        /// A command whose {n} placeholders are turned into the parameters @pn with the given values.
        /// </summary>
        internal static NpgsqlCommand Command(NpgsqlConnection connection, NpgsqlTransaction transaction, string sql, object[] parameters)
        {
            var command = new NpgsqlCommand(_placeholder.Replace(sql, "@p$1"), connection, transaction);
            for (int i = 0; parameters != null && i < parameters.Length; i++)
            {
                var value = parameters[i];
                if (value != null && value.GetType().IsEnum)
                {
                    value = Convert.ChangeType(value, Enum.GetUnderlyingType(value.GetType()));
                }
                command.Parameters.AddWithValue("p" + i, value ?? DBNull.Value);
            }
            return command;
        }

        private static NpgsqlConnection Open()
        {
            var connection = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["DaldeNia"].ConnectionString);
            connection.Open();
            return connection;
        }

        private int Save(bool check)
        {
            if (check)
            {
                foreach (var set in _order)
                {
                    set.Check();
                }
            }
            var done = new List<Action>();
            int count = 0;
            using (var connection = Open())
            using (var transaction = connection.BeginTransaction())
            {
                foreach (var set in _order)
                {
                    count += set.Save(connection, transaction, done);
                }
                transaction.Commit();
            }
            done.ForEach(a => a());
            return count;
        }
    }

    /// <summary>
    /// What the unit of work asks of each of its sets when saving.
    /// </summary>
    internal interface IEntitySet
    {
        /// <summary>Throws when an added or changed object reports an error.</summary>
        void Check();

        /// <summary>Writes the set's changes; adds to <paramref name="done"/> what to record once committed.</summary>
        int Save(NpgsqlConnection connection, NpgsqlTransaction transaction, List<Action> done);
    }
}
