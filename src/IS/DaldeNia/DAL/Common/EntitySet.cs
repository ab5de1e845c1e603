using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using IS.DaldeNia.Platform.Core.Data;
using Npgsql;

namespace IS.DaldeNia.DAL.Common
{
    /// <summary>
    /// The rows of one entity class within a <see cref="UnitOfWork"/>, in the manner of an EF DbSet.
    /// <see cref="Local"/> holds the tracked objects: one object per row read (a row read again gives the same
    /// object, unchanged), plus those added. On save, an object of Local with Id 0 is inserted (its Id is filled),
    /// a read object whose values changed is updated, and a read object no longer in Local is deleted.
    /// Enumerating the set (LINQ) reads the whole table. Rows of *View classes are never tracked.
    /// </summary>
    public class EntitySet<T> : IEnumerable<T>, IEntitySet where T : DomainObject, new()
    {
        private readonly UnitOfWork _unitOfWork;
        private readonly EntityMap _map = EntityMap.Get(typeof(T));
        private readonly Dictionary<long, T> _read = new Dictionary<long, T>();
        private readonly Dictionary<T, object[]> _original = new Dictionary<T, object[]>();

        internal EntitySet(UnitOfWork unitOfWork)
        {
            _unitOfWork = unitOfWork;
            Local = new ObservableCollection<T>();
        }

        /// <summary>
        /// The tracked objects.
        /// </summary>
        public ObservableCollection<T> Local { get; private set; }

        /// <summary>
        /// Tracks a new object: it is inserted by the next save.
        /// </summary>
        public T Add(T item)
        {
            if (!Local.Contains(item))
            {
                Local.Add(item);
            }
            return item;
        }

        /// <summary>
        /// Removes an object: a saved row is deleted by the next save, a new object is just dropped.
        /// </summary>
        public T Remove(T item)
        {
            Local.Remove(item);
            if (item.Id != 0 && !_read.ContainsKey(item.Id) && !_map.IsView)
            {
                _read[item.Id] = item;
                _original[item] = _map.Values(item);
            }
            return item;
        }

        /// <summary>
        /// The object of the row with this Id: the tracked one if it was read already, else read from the database;
        /// null when there is no such row (or it is removed).
        /// </summary>
        public T Find(long id)
        {
            T item;
            if (!_map.IsView && _read.TryGetValue(id, out item))
            {
                return Local.Contains(item) ? item : null;
            }
            return SqlQuery("select * from " + _map.Table + " where " + (_map.Filter ?? "true") + " and Id = {0}", id)
                .FirstOrDefault();
        }

        /// <summary>
        /// Runs a query that returns rows of T ({0}, {1} … are parameters) and tracks them.
        /// </summary>
        public List<T> SqlQuery(string sql, params object[] parameters)
        {
            return _unitOfWork.Read(sql, parameters, r => (T)_map.Read(r)).Select(Attach).Where(x => x != null).ToList();
        }

        /// <summary>
        /// Forgets the tracked objects and pending changes, then reads the whole table into Local again.
        /// </summary>
        public void Load()
        {
            Local.Clear();
            _read.Clear();
            _original.Clear();
            SqlQuery(SelectAll());
        }

        public IEnumerator<T> GetEnumerator()
        {
            return SqlQuery(SelectAll()).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        void IEntitySet.Check()
        {
            foreach (var item in Local.Where(x => x.Id == 0 || Changed(x).Any()))
            {
                var error = ((IDataErrorInfo)item).Error;
                if (!string.IsNullOrEmpty(error))
                {
                    throw new InvalidOperationException(error);
                }
            }
        }

        int IEntitySet.Save(NpgsqlConnection connection, NpgsqlTransaction transaction, List<Action> done)
        {
            if (_map.IsView)
            {
                return 0;
            }
            int count = 0;
            var local = new HashSet<T>(Local);
            foreach (var item in _read.Values.Where(x => !local.Contains(x)).ToList())
            {
                Run(connection, transaction, "delete from " + _map.Table + " where Id = {0}", item.Id).ExecuteNonQuery();
                done.Add(() => { _read.Remove(item.Id); _original.Remove(item); });
                count++;
            }
            foreach (var item in Local)
            {
                var map = EntityMap.Get(item.GetType());
                var columns = map.Columns.Where(p => p.Name != "Id").ToList();
                if (item.Id == 0)
                {
                    var sql = "insert into " + map.Table + " (" + string.Join(", ", columns.Select(p => p.Name)) + ") values ("
                              + string.Join(", ", columns.Select((p, i) => "{" + i + "}")) + ") returning Id";
                    var id = (long)Run(connection, transaction, sql, columns.Select(p => p.GetValue(item)).ToArray()).ExecuteScalar();
                    done.Add(() => { item.Id = id; Track(item); });
                    count++;
                }
                else
                {
                    var changed = Changed(item).ToList();
                    if (changed.Count > 0)
                    {
                        var sql = "update " + map.Table + " set " + string.Join(", ", changed.Select((p, i) => p.Name + " = {" + (i + 1) + "}"))
                                  + " where Id = {0}";
                        Run(connection, transaction, sql, new object[] { item.Id }.Concat(changed.Select(p => p.GetValue(item))).ToArray())
                            .ExecuteNonQuery();
                        done.Add(() => Track(item));
                        count++;
                    }
                }
            }
            return count;
        }

        private static NpgsqlCommand Run(NpgsqlConnection connection, NpgsqlTransaction transaction, string sql, params object[] parameters)
        {
            return UnitOfWork.Command(connection, transaction, sql, parameters);
        }

        private string SelectAll()
        {
            return "select * from " + _map.Table + (_map.Filter == null ? "" : " where " + _map.Filter);
        }

        /// <summary>
        /// The tracked object for a row just read: the row itself when new to the set, the object read before
        /// otherwise, null when that object was removed. View rows are returned as they are.
        /// </summary>
        private T Attach(T row)
        {
            if (_map.IsView)
            {
                return row;
            }
            T item;
            if (_read.TryGetValue(row.Id, out item))
            {
                return Local.Contains(item) ? item : null;
            }
            Track(row);
            Local.Add(row);
            return row;
        }

        private void Track(T item)
        {
            _read[item.Id] = item;
            _original[item] = EntityMap.Get(item.GetType()).Values(item);
        }

        /// <summary>
        /// Columns whose values differ from those read; all columns but Id for an object not read by this set.
        /// </summary>
        private IEnumerable<System.Reflection.PropertyInfo> Changed(T item)
        {
            var map = EntityMap.Get(item.GetType());
            object[] original;
            _original.TryGetValue(item, out original);
            return map.Columns.Where((p, i) => p.Name != "Id" && (original == null || !Equals(original[i], p.GetValue(item))));
        }
    }
}
