// Stand-in for the maker's repository library behind Base_db: rows of every entity type are kept
// in memory and written to one local JSON file after each change, so they survive a restart.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Garretor.Entities;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Garretor.Repositories
{
    public class Repository
    {
        private readonly string path;
        private readonly object sync = new object();
        private readonly Dictionary<string, JArray> tables;

        public Repository(string path)
        {
            this.path = path;
            tables = File.Exists(path)
                ? JsonConvert.DeserializeObject<Dictionary<string, JArray>>(File.ReadAllText(path))
                : new Dictionary<string, JArray>();
        }

        private List<T> Rows<T>() where T : Entity
        {
            return tables.TryGetValue(typeof(T).FullName, out JArray rows) ? rows.ToObject<List<T>>() : new List<T>();
        }

        private void Store<T>(List<T> rows) where T : Entity
        {
            tables[typeof(T).FullName] = JArray.FromObject(rows);
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
            File.WriteAllText(path, JsonConvert.SerializeObject(tables));
        }

        private Task Change<T>(Action<List<T>> change) where T : Entity
        {
            return Task.Run(() =>
            {
                lock (sync)
                {
                    List<T> rows = Rows<T>();
                    change(rows);
                    Store(rows);
                }
            });
        }

        public Task InsertAsync<T>(T entity) where T : Entity
        {
            return InsertManyAsync(new[] { entity });
        }

        public Task InsertManyAsync<T>(IEnumerable<T> entities) where T : Entity
        {
            return Change<T>(rows =>
            {
                long id = rows.Count == 0 ? 0 : rows.Max(r => r.Id);
                foreach (T entity in entities)
                {
                    entity.Id = ++id;
                    rows.Add(entity);
                }
            });
        }

        public Task UpdateAsync<T>(T entity) where T : Entity
        {
            return Change<T>(rows =>
            {
                int i = rows.FindIndex(r => r.Id == entity.Id);
                if (i < 0)
                {
                    throw new InvalidOperationException("No stored row has the identity " + entity.Id);
                }
                rows[i] = entity;
            });
        }

        public Task DeleteAsync<T>(Expression<Func<T, bool>> predicate) where T : Entity
        {
            Func<T, bool> match = predicate.Compile();
            return Change<T>(rows => rows.RemoveAll(r => match(r)));
        }

        /// <summary>The matching rows in the order they were stored, and their number.</summary>
        public Task<Tuple<List<T>, int>> GetListAsync<T>(Expression<Func<T, bool>> predicate) where T : Entity
        {
            Func<T, bool> match = predicate.Compile();
            return Task.Run(() =>
            {
                lock (sync)
                {
                    List<T> found = Rows<T>().Where(match).OrderBy(r => r.Id).ToList();
                    return Tuple.Create(found, found.Count);
                }
            });
        }
    }
}
