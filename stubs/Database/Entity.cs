// Stand-in for Entity Framework 6 (System.Data.Entity) as the database-first model LoggingEntities1 and TagController
// use it: EF6 is served but has no provider for a server that runs here. The connection is the provider connection
// string of App.config, reached through the SqlConnection stand-in (PostgreSQL). Tables and columns are named exactly
// like the entity classes and their properties, keyed by "Id". A query loads the table and runs LINQ to Objects over
// the tracked entities (one instance per row and context); SaveChanges writes additions, changes and removals.
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Configuration;
using System.Data.Common;
using System.Data.Entity.Infrastructure;
using System.Data.SqlClient;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using Npgsql;

namespace System.Data.Entity
{
    public class DbModelBuilder
    {
    }

    internal interface IEntitySet
    {
        int Save(NpgsqlConnection connection);
        void Accept();
    }

    public class DbContext : IDisposable
    {
        private readonly string connectionString;
        private readonly List<IEntitySet> sets = new List<IEntitySet>();

        protected DbContext(string nameOrConnectionString)
        {
            string name = nameOrConnectionString.Substring(nameOrConnectionString.IndexOf('=') + 1);
            var entityConnection = new DbConnectionStringBuilder();
            entityConnection.ConnectionString = ConfigurationManager.ConnectionStrings[name].ConnectionString;
            connectionString = new SqlConnectionStringBuilder((string)entityConnection["provider connection string"]).ToPostgreSQL();
            // database-first: the sets are the model, OnModelCreating is not called
            foreach (PropertyInfo property in GetType().GetProperties())
            {
                if (property.PropertyType.IsGenericType && property.PropertyType.GetGenericTypeDefinition() == typeof(DbSet<>))
                {
                    object set = Activator.CreateInstance(property.PropertyType, BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { this }, null);
                    sets.Add((IEntitySet)set);
                    property.SetValue(this, set);
                }
            }
        }

        protected virtual void OnModelCreating(DbModelBuilder modelBuilder)
        {
        }

        internal NpgsqlConnection Open()
        {
            var connection = new NpgsqlConnection(connectionString);
            connection.Open();
            return connection;
        }

        public DbEntityEntry<TEntity> Entry<TEntity>(TEntity entity) where TEntity : class
        {
            return new DbEntityEntry<TEntity>(sets.OfType<DbSet<TEntity>>().Single(), entity);
        }

        public virtual int SaveChanges()
        {
            int count = 0;
            using (NpgsqlConnection connection = Open())
            using (NpgsqlTransaction transaction = connection.BeginTransaction())
            {
                foreach (IEntitySet set in sets)
                    count += set.Save(connection);
                transaction.Commit();
            }
            foreach (IEntitySet set in sets)
                set.Accept();
            return count;
        }

        /// <summary>
        /// Unlike EF6, where Dispose releases the context's connection and what it tracks, this
        /// body is empty: each query, Reload and SaveChanges opens and disposes its own connection,
        /// so nothing stays open between calls.
        /// </summary>
        public void Dispose()
        {
        }
    }

    public class DbSet<TEntity> : IQueryable<TEntity>, IEntitySet where TEntity : class
    {
        private static readonly string table = "\"" + typeof(TEntity).Name + "\"";
        private static readonly PropertyInfo key = typeof(TEntity).GetProperty("Id");
        private static readonly PropertyInfo[] columns = typeof(TEntity).GetProperties().Where(p => p.CanWrite).ToArray();

        private readonly DbContext context;
        private readonly IQueryable<TEntity> query;
        private readonly Dictionary<int, TEntity> tracked = new Dictionary<int, TEntity>();
        private readonly Dictionary<TEntity, object[]> snapshots = new Dictionary<TEntity, object[]>();
        private readonly List<TEntity> added = new List<TEntity>();
        private readonly HashSet<TEntity> deleted = new HashSet<TEntity>();
        private readonly Dictionary<TEntity, int> inserted = new Dictionary<TEntity, int>();

        internal DbSet(DbContext context)
        {
            this.context = context;
            // a plain enumerable underneath, so that LINQ runs as LINQ to Objects over the loaded rows
            query = new EnumerableQuery<TEntity>(Rows());
        }

        /// <summary>
        /// EF6 gives one live collection kept in step with the context, where adding or removing
        /// items adds or removes entities; here each get builds a new copy, so changes to it reach
        /// nothing.
        /// </summary>
        public ObservableCollection<TEntity> Local
        {
            get { return new ObservableCollection<TEntity>(snapshots.Keys.Where(e => !deleted.Contains(e)).Concat(added)); }
        }

        /// <summary>
        /// Unlike EF6's Add, only this entity is queued for insert: entities reachable through its
        /// navigation properties are not added.
        /// </summary>
        public TEntity Add(TEntity entity)
        {
            if (!added.Contains(entity))
                added.Add(entity);
            return entity;
        }

        public TEntity Attach(TEntity entity)
        {
            TEntity known;
            if (tracked.TryGetValue(Id(entity), out known))
            {
                if (known != entity)
                    throw new InvalidOperationException("Attaching an entity of type '" + typeof(TEntity).FullName + "' failed because another entity of the same type already has the same primary key value.");
                return entity;
            }
            Track(entity);
            return entity;
        }

        public TEntity Remove(TEntity entity)
        {
            if (added.Remove(entity))
                return entity;
            if (!snapshots.ContainsKey(entity))
                throw new InvalidOperationException("The object cannot be deleted because it was not found in the ObjectStateManager.");
            deleted.Add(entity);
            return entity;
        }

        public IEnumerator<TEntity> GetEnumerator()
        {
            var rows = new List<TEntity>();
            using (NpgsqlConnection connection = context.Open())
            using (var command = new NpgsqlCommand("SELECT * FROM " + table + " ORDER BY \"Id\"", connection))
            using (NpgsqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    TEntity entity;
                    if (!tracked.TryGetValue((int)reader["Id"], out entity))
                    {
                        entity = Activator.CreateInstance<TEntity>();
                        Fill(entity, reader);
                        Track(entity);
                    }
                    rows.Add(entity);
                }
            }
            return rows.GetEnumerator();
        }

        /// <summary>
        /// EF6 throws when Reload is called for an entity the context does not track; this stub
        /// instead loads the row, drops any pending removal and starts tracking the entity.
        /// </summary>
        internal void Reload(TEntity entity)
        {
            using (NpgsqlConnection connection = context.Open())
            using (var command = new NpgsqlCommand("SELECT * FROM " + table + " WHERE \"Id\" = @Id", connection))
            {
                command.Parameters.AddWithValue("Id", Id(entity));
                using (NpgsqlDataReader reader = command.ExecuteReader())
                {
                    if (!reader.Read())
                        throw new InvalidOperationException("The entity of type '" + typeof(TEntity).FullName + "' no longer exists in the database.");
                    Fill(entity, reader);
                }
            }
            deleted.Remove(entity);
            Track(entity);
        }

        int IEntitySet.Save(NpgsqlConnection connection)
        {
            int count = 0;
            inserted.Clear();
            foreach (TEntity entity in deleted)
                count += Execute(connection, "DELETE FROM " + table + " WHERE \"Id\" = @Id", entity, new[] { key });
            foreach (KeyValuePair<TEntity, object[]> entry in snapshots)
            {
                if (deleted.Contains(entry.Key))
                    continue;
                PropertyInfo[] changed = columns.Where((c, i) => c != key && !Equals(c.GetValue(entry.Key), entry.Value[i])).ToArray();
                if (changed.Length > 0)
                    count += Execute(connection, "UPDATE " + table + " SET " + string.Join(", ", changed.Select(c => "\"" + c.Name + "\" = @" + c.Name)) + " WHERE \"Id\" = @Id", entry.Key, changed.Concat(new[] { key }));
            }
            PropertyInfo[] values = columns.Where(c => c != key).ToArray();
            string insert = "INSERT INTO " + table + " (" + string.Join(", ", values.Select(c => "\"" + c.Name + "\"")) + ") VALUES (" + string.Join(", ", values.Select(c => "@" + c.Name)) + ") RETURNING \"Id\"";
            foreach (TEntity entity in added)
            {
                using (NpgsqlCommand command = Command(connection, insert, entity, values))
                    inserted[entity] = (int)command.ExecuteScalar();
                count++;
            }
            return count;
        }

        void IEntitySet.Accept()
        {
            foreach (TEntity entity in deleted)
            {
                tracked.Remove(Id(entity));
                snapshots.Remove(entity);
            }
            deleted.Clear();
            foreach (KeyValuePair<TEntity, int> entry in inserted)
                key.SetValue(entry.Key, entry.Value);
            added.Clear();
            foreach (TEntity entity in inserted.Keys.Concat(snapshots.Keys).ToList())
                Track(entity);
            inserted.Clear();
        }

        private IEnumerable<TEntity> Rows()
        {
            foreach (TEntity entity in this)
                yield return entity;
        }

        private void Track(TEntity entity)
        {
            tracked[Id(entity)] = entity;
            snapshots[entity] = columns.Select(c => c.GetValue(entity)).ToArray();
        }

        private static int Id(TEntity entity)
        {
            return (int)key.GetValue(entity);
        }

        private static void Fill(TEntity entity, NpgsqlDataReader reader)
        {
            foreach (PropertyInfo column in columns)
            {
                object value = reader[column.Name];
                column.SetValue(entity, value is DBNull ? null : value);
            }
        }

        private static NpgsqlCommand Command(NpgsqlConnection connection, string sql, TEntity entity, IEnumerable<PropertyInfo> parameters)
        {
            var command = new NpgsqlCommand(sql, connection);
            foreach (PropertyInfo column in parameters)
                command.Parameters.AddWithValue(column.Name, column.GetValue(entity) ?? DBNull.Value);
            return command;
        }

        private static int Execute(NpgsqlConnection connection, string sql, TEntity entity, IEnumerable<PropertyInfo> parameters)
        {
            using (NpgsqlCommand command = Command(connection, sql, entity, parameters))
                return command.ExecuteNonQuery();
        }

        Type IQueryable.ElementType
        {
            get { return typeof(TEntity); }
        }

        Expression IQueryable.Expression
        {
            get { return query.Expression; }
        }

        IQueryProvider IQueryable.Provider
        {
            get { return query.Provider; }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}

namespace System.Data.Entity.Infrastructure
{
    /// <summary>
    /// Only Reload is offered here, while EF6's entry also exposes the state, the property values
    /// and more.
    /// </summary>
    public class DbEntityEntry<TEntity> where TEntity : class
    {
        private readonly DbSet<TEntity> set;
        private readonly TEntity entity;

        internal DbEntityEntry(DbSet<TEntity> set, TEntity entity)
        {
            this.set = set;
            this.entity = entity;
        }

        public void Reload()
        {
            set.Reload(entity);
        }
    }

    public class UnintentionalCodeFirstException : InvalidOperationException
    {
        public UnintentionalCodeFirstException()
            : base("The context is being used in Code First mode with code that was generated from an EDMX file for either Database First or Model First development.")
        {
        }
    }
}
