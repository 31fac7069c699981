// Stand-in for the Mindscape LightSpeed ORM, written for this project: see README.md.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Microsoft.Data.Sqlite;
using Mindscape.LightSpeed.Querying;
using Mindscape.LightSpeed.Validation;

namespace Mindscape.LightSpeed
{
    public interface IUnitOfWork : IDisposable
    {
        IList<T> Find<T>() where T : Entity;

        IList<T> Find<T>(Query query) where T : Entity;

        T FindById<T>(object id) where T : Entity;

        long Count<T>() where T : Entity;

        long Count<T>(Query query) where T : Entity;

        void Add(Entity entity);

        void Remove(Entity entity);

        void SaveChanges();

        void SaveChanges(bool reset);

        IDbTransaction BeginTransaction();
    }

    /// <summary>
    /// Reads entities from the SQLite database through one identity map (one object per row), tracks
    /// what is added, changed and removed, and writes it all on SaveChanges.
    /// </summary>
    public class UnitOfWork : IUnitOfWork
    {
        private readonly Dictionary<(Type, int), Entity> identityMap = new Dictionary<(Type, int), Entity>();
        private readonly List<Entity> added = new List<Entity>();
        private SqliteConnection connection;
        private Transaction transaction;

        internal string ConnectionString { get; set; }

        private SqliteConnection Connection
        {
            get
            {
                if (connection == null)
                {
                    connection = new SqliteConnection(ConnectionString);
                    connection.Open();
                }
                return connection;
            }
        }

        private SqliteCommand Command(string sql, params object[] values)
        {
            var command = Connection.CreateCommand();
            command.CommandText = sql;
            command.Transaction = transaction != null ? transaction.Inner : null;
            for (int i = 0; i < values.Length; i++)
                command.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
            return command;
        }

        #region Reading

        internal IQueryable<T> QueryAll<T>() where T : Entity
        {
            // Loads every row of the table into memory and then filters with LINQ to Objects,
            // unlike LightSpeed, whose Query provider turns the LINQ expression into SQL.
            return Load(typeof(T), null, 0).Cast<T>().ToList().AsQueryable();
        }

        public IList<T> Find<T>() where T : Entity
        {
            return QueryAll<T>().ToList();
        }

        public IList<T> Find<T>(Query query) where T : Entity
        {
            // A non-null query throws in this stub, whereas LightSpeed's Find applies the query's
            // criteria; a null query returns every row.
            if (query != null)
                throw new NotSupportedException("Query objects are not supported by this stand-in.");
            return Find<T>();
        }

        public T FindById<T>(object id) where T : Entity
        {
            return (T)FindById(typeof(T), Convert.ToInt32(id));
        }

        internal Entity FindById(Type type, int id)
        {
            Entity entity;
            if (identityMap.TryGetValue((type, id), out entity))
                return entity.state == EntityState.Deleted ? null : entity;
            return Load(type, EntityMap.For(type).IdColumn, id).FirstOrDefault();
        }

        public long Count<T>() where T : Entity
        {
            using (var command = Command("SELECT COUNT(*) FROM " + Quote(EntityMap.For(typeof(T)).Table)))
                return Convert.ToInt64(command.ExecuteScalar());
        }

        public long Count<T>(Query query) where T : Entity
        {
            // A non-null query throws here, whereas LightSpeed counts only the rows matching the
            // query.
            if (query != null)
                throw new NotSupportedException("Query objects are not supported by this stand-in.");
            return Count<T>();
        }

        internal List<Entity> LoadChildren(CollectionMap map, int parentId)
        {
            return Load(map.ChildType, map.Reverse.FkColumn, parentId);
        }

        private static string Quote(string name)
        {
            return "\"" + name + "\"";
        }

        /// <summary>The rows of the type's table (where column = value when a column is given), through the identity map.</summary>
        private List<Entity> Load(Type type, string column, int value)
        {
            var map = EntityMap.For(type);
            var result = new List<Entity>();
            string sql = "SELECT * FROM " + Quote(map.Table) + (column != null ? " WHERE " + Quote(column) + " = @p0" : "");
            using (var command = column != null ? Command(sql, value) : Command(sql))
            using (var reader = command.ExecuteReader())
            {
                var ordinals = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
                for (int i = 0; i < reader.FieldCount; i++)
                    ordinals[reader.GetName(i)] = i;
                var fresh = new List<Entity>();
                while (reader.Read())
                {
                    int id = Convert.ToInt32(reader.GetValue(ordinals[map.IdColumn]));
                    Entity entity;
                    if (!identityMap.TryGetValue((type, id), out entity))
                    {
                        entity = (Entity)Activator.CreateInstance(type, true);
                        entity.Key = id;
                        foreach (var field in map.Fields)
                        {
                            int ordinal;
                            if (ordinals.TryGetValue(field.Column, out ordinal))
                                field.FromDb(entity, reader.GetValue(ordinal));
                        }
                        entity.unitOfWork = this;
                        entity.state = EntityState.Default;
                        identityMap[(type, id)] = entity;
                        fresh.Add(entity);
                    }
                    if (entity.state != EntityState.Deleted)
                        result.Add(entity);
                }
                foreach (var entity in fresh)
                    entity.RunAfterLoad();
            }
            return result;
        }

        #endregion

        #region Changing

        public void Add(Entity entity)
        {
            if (entity.unitOfWork == this && entity.state != EntityState.New)
                return;
            entity.unitOfWork = this;
            entity.state = EntityState.New;
            if (!added.Contains(entity))
                added.Add(entity);
        }

        /// <summary>
        /// Marks the entity for deletion. Children that can't be without it go with it; children whose
        /// id field may be empty are cut loose.
        /// </summary>
        public void Remove(Entity entity)
        {
            if (entity == null || entity.state == EntityState.Deleted)
                return;
            var map = entity.Map;
            foreach (var holder in map.Holders)
            {
                var parent = holder.GetValue(entity);
                if (parent != null)
                    holder.ReverseCollection(parent)?.RemoveQuietly(entity);
            }
            if (entity.state == EntityState.New)
            {
                added.Remove(entity);
                entity.unitOfWork = null;
                return;
            }
            entity.state = EntityState.Deleted;
            foreach (var collection in map.Collections)
            {
                var children = (IEntityCollection)collection.Field.GetValue(entity);
                if (children.Owner == null)
                    children.Bind(entity, collection);
                var loaded = children.IsLoaded ? children.Items.ToList() : LoadChildren(collection, entity.Key);
                foreach (var child in loaded)
                {
                    if (collection.Reverse.FkNullable)
                        collection.Reverse.SetFk(child, null);
                    else
                        Remove(child);
                }
            }
        }

        public void SaveChanges()
        {
            SaveChanges(true);
        }

        /// <summary>Validates every new and changed entity, then writes inserts, updates and deletes in one transaction.</summary>
        public void SaveChanges(bool reset)
        {
            // The reset argument is never read, so the identity map and loaded entities are kept
            // after the save either way, whereas LightSpeed resets the unit of work when reset is
            // true.
            var newOnes = Discover();
            var changed = identityMap.Values.Where(e => e.state == EntityState.Modified).ToList();

            var errors = new List<string>();
            foreach (var entity in newOnes.Concat(changed))
            {
                foreach (var field in entity.Map.Fields)
                {
                    string error = field.Validate(entity);
                    if (error != null)
                        errors.Add(entity.GetType().Name + ": " + error);
                }
                if (!entity.RunValidating())
                    errors.Add(entity.GetType().Name + " is not valid.");
            }
            if (errors.Count > 0)
                throw new ValidationException(string.Join(Environment.NewLine, errors));

            var local = transaction == null ? BeginTransaction() : null;
            try
            {
                var pending = new List<Entity>(newOnes);
                while (pending.Count > 0)
                {
                    var ready = pending.Where(e => e.Map.Holders.All(h => { var p = HolderValue(h, e); return p == null || p.state != EntityState.New || p == e; })).ToList();
                    if (ready.Count == 0)
                        ready = pending.ToList();
                    foreach (var entity in ready)
                    {
                        Insert(entity);
                        pending.Remove(entity);
                    }
                }
                foreach (var entity in changed)
                    Update(entity);
                foreach (var entity in identityMap.Values.Where(e => e.state == EntityState.Deleted).ToList())
                {
                    using (var command = Command("DELETE FROM " + Quote(entity.Map.Table) + " WHERE " + Quote(entity.Map.IdColumn) + " = @p0", entity.Key))
                        command.ExecuteNonQuery();
                    identityMap.Remove((entity.GetType(), entity.Key));
                    entity.unitOfWork = null;
                }
                if (local != null)
                    local.Commit();
            }
            finally
            {
                if (local != null)
                    local.Dispose();
            }
            added.Clear();
        }

        private static Entity HolderValue(HolderMap holder, Entity entity)
        {
            var h = (IEntityHolder)holder.Field.GetValue(entity);
            return h.Loaded ? h.Value : null;
        }

        /// <summary>
        /// The new entities to insert: those added, and those reached from this unit of work's entities
        /// through their collections and holders.
        /// </summary>
        private List<Entity> Discover()
        {
            var found = new List<Entity>();
            var seen = new HashSet<Entity>();
            var stack = new Queue<Entity>(identityMap.Values.Where(e => e.state != EntityState.Deleted).Concat(added));
            while (stack.Count > 0)
            {
                var entity = stack.Dequeue();
                if (!seen.Add(entity))
                    continue;
                if (entity.state == EntityState.New)
                {
                    entity.unitOfWork = this;
                    found.Add(entity);
                }
                var map = entity.Map;
                foreach (var collection in map.Collections)
                {
                    var children = (IEntityCollection)collection.Field.GetValue(entity);
                    if (children.Owner != null)
                        foreach (var child in children.Items)
                            if (child.state == EntityState.New)
                                stack.Enqueue(child);
                }
                foreach (var holder in map.Holders)
                {
                    var parent = HolderValue(holder, entity);
                    if (parent != null && parent.state == EntityState.New)
                        stack.Enqueue(parent);
                }
            }
            return found;
        }

        private void SyncForeignKeys(Entity entity)
        {
            foreach (var holder in entity.Map.Holders)
            {
                var parent = HolderValue(holder, entity);
                if (parent != null && parent.state != EntityState.New)
                    holder.SetFk(entity, parent.Key);
            }
        }

        private void Insert(Entity entity)
        {
            SyncForeignKeys(entity);
            var map = entity.Map;
            var columns = map.Fields.Select(f => f.Column).ToList();
            var values = map.Fields.Select(f => f.ToDb(entity)).ToList();
            if (entity.Key != 0)
            {
                columns.Insert(0, map.IdColumn);
                values.Insert(0, entity.Key);
            }
            string sql = "INSERT INTO " + Quote(map.Table) + " (" + string.Join(", ", columns.Select(Quote)) + ") VALUES ("
                + string.Join(", ", values.Select((v, i) => "@p" + i)) + "); SELECT last_insert_rowid();";
            using (var command = Command(sql, values.ToArray()))
                entity.Key = Convert.ToInt32(command.ExecuteScalar());
            entity.state = EntityState.Default;
            identityMap[(entity.GetType(), entity.Key)] = entity;
            foreach (var holder in map.Holders)
            {
                var parent = holder.GetValue(entity);
                if (parent != null)
                {
                    var reverse = holder.ReverseCollection(parent);
                    if (reverse != null && reverse.IsLoaded)
                        reverse.AddLoaded(entity);
                }
            }
        }

        private void Update(Entity entity)
        {
            SyncForeignKeys(entity);
            var map = entity.Map;
            var values = map.Fields.Select(f => f.ToDb(entity)).ToList();
            var sql = new StringBuilder("UPDATE " + Quote(map.Table) + " SET ");
            sql.Append(string.Join(", ", map.Fields.Select((f, i) => Quote(f.Column) + " = @p" + i)));
            sql.Append(" WHERE " + Quote(map.IdColumn) + " = @p" + values.Count);
            values.Add(entity.Key);
            using (var command = Command(sql.ToString(), values.ToArray()))
                command.ExecuteNonQuery();
            entity.state = EntityState.Default;
        }

        #endregion

        #region Transactions and disposal

        /// <summary>
        /// Starts a transaction that SaveChanges writes in until it is committed; disposed without
        /// Commit, it rolls back. A transaction begun while another is open joins the outer one.
        /// </summary>
        public IDbTransaction BeginTransaction()
        {
            if (transaction != null)
                return new Transaction(this, null);
            transaction = new Transaction(this, Connection.BeginTransaction());
            return transaction;
        }

        private class Transaction : IDbTransaction
        {
            private readonly UnitOfWork owner;

            public Transaction(UnitOfWork owner, SqliteTransaction inner)
            {
                this.owner = owner;
                Inner = inner;
            }

            public SqliteTransaction Inner { get; private set; }

            public IDbConnection Connection
            {
                get { return owner.connection; }
            }

            public IsolationLevel IsolationLevel
            {
                get { return Inner != null ? Inner.IsolationLevel : IsolationLevel.Unspecified; }
            }

            public void Commit()
            {
                if (Inner == null)
                    return;
                Inner.Commit();
                End();
            }

            public void Rollback()
            {
                if (Inner == null)
                    return;
                Inner.Rollback();
                End();
            }

            public void Dispose()
            {
                if (Inner == null)
                    return;
                Inner.Dispose();
                End();
            }

            private void End()
            {
                Inner = null;
                if (owner.transaction == this)
                    owner.transaction = null;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing && connection != null)
            {
                if (transaction != null)
                    transaction.Dispose();
                connection.Dispose();
                connection = null;
            }
        }

        #endregion
    }
}

namespace Mindscape.LightSpeed.Linq
{
    public static class UnitOfWorkExtensions
    {
        /// <summary>Every row of the entity's table, as objects of this unit of work.</summary>
        public static System.Linq.IQueryable<T> Query<T>(this UnitOfWork unitOfWork) where T : Entity
        {
            return unitOfWork.QueryAll<T>();
        }
    }
}
