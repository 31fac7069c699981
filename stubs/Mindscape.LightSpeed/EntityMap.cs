// Stand-in for the Mindscape LightSpeed ORM, written for this project: see README.md.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using Mindscape.LightSpeed.Validation;

namespace Mindscape.LightSpeed
{
    /// <summary>How an entity class maps to its table: the stored fields, holders and collections.</summary>
    internal class EntityMap
    {
        private static readonly ConcurrentDictionary<Type, EntityMap> maps = new ConcurrentDictionary<Type, EntityMap>();

        public static EntityMap For(Type type)
        {
            return maps.GetOrAdd(type, t => new EntityMap(t));
        }

        private EntityMap(Type type)
        {
            Type = type;
            var table = type.GetCustomAttribute<TableAttribute>();
            // A class without [Table] throws in this stub, whereas LightSpeed falls back to a
            // table name taken from the class name.
            if (table == null)
                throw new InvalidOperationException(type.Name + " has no [Table] attribute.");
            Table = table.Name;
            IdColumn = table.IdColumnName ?? "ID";

            foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                var fieldType = field.FieldType;
                if (fieldType.IsGenericType && fieldType.GetGenericTypeDefinition() == typeof(EntityHolder<>))
                    Holders.Add(new HolderMap(this, field));
                else if (fieldType.IsGenericType && fieldType.GetGenericTypeDefinition() == typeof(EntityCollection<>))
                    Collections.Add(new CollectionMap(this, field));
                else if (!(fieldType.IsGenericType && fieldType.GetGenericTypeDefinition() == typeof(ThroughAssociation<,>))
                    && !typeof(Delegate).IsAssignableFrom(fieldType)
                    && !field.IsDefined(typeof(TransientAttribute))
                    && !field.IsDefined(typeof(NonSerializedAttribute))
                    && !field.IsDefined(typeof(CompilerGeneratedAttribute)))
                    Fields.Add(new FieldMap(field));
            }
        }

        public Type Type { get; private set; }

        public string Table { get; private set; }

        public string IdColumn { get; private set; }

        public List<FieldMap> Fields { get; } = new List<FieldMap>();

        public List<HolderMap> Holders { get; } = new List<HolderMap>();

        public List<CollectionMap> Collections { get; } = new List<CollectionMap>();

        public HolderMap HolderFor(Entity owner, object holder)
        {
            return Holders.First(h => ReferenceEquals(h.Field.GetValue(owner), holder));
        }

        public CollectionMap CollectionFor(Entity owner, object collection)
        {
            return Collections.First(c => ReferenceEquals(c.Field.GetValue(owner), collection));
        }

        /// <summary>alarmTypeId → ALARM_TYPE_ID.</summary>
        public static string UpperSnake(string name)
        {
            var sb = new StringBuilder();
            name = name.TrimStart('_');
            for (int i = 0; i < name.Length; i++)
            {
                char c = name[i];
                if (char.IsUpper(c) && i > 0 && (char.IsLower(name[i - 1]) || char.IsDigit(name[i - 1])))
                    sb.Append('_');
                sb.Append(char.ToUpperInvariant(c));
            }
            return sb.ToString();
        }
    }

    /// <summary>One stored field and its column.</summary>
    internal class FieldMap
    {
        public FieldMap(FieldInfo field)
        {
            Field = field;
            var column = field.GetCustomAttribute<ColumnAttribute>();
            Column = column != null && !string.IsNullOrEmpty(column.Name) ? column.Name : EntityMap.UpperSnake(field.Name);
            Length = field.GetCustomAttribute<ValidateLengthAttribute>();
            Presence = field.IsDefined(typeof(ValidatePresenceAttribute));
        }

        public FieldInfo Field { get; private set; }

        public string Column { get; private set; }

        public ValidateLengthAttribute Length { get; private set; }

        public bool Presence { get; private set; }

        /// <summary>The error for the entity's value, or null when it is valid.</summary>
        public string Validate(Entity entity)
        {
            object value = Field.GetValue(entity);
            string name = Field.Name.TrimStart('_');
            if (Presence && (value == null || (value is string && string.IsNullOrWhiteSpace((string)value)) || (value is DateTime && (DateTime)value == default(DateTime))))
                return name + " must be present.";
            var text = value as string;
            if (Length != null && text != null && (text.Length < Length.Minimum || text.Length > Length.Maximum))
                return name + " must be between " + Length.Minimum + " and " + Length.Maximum + " characters long.";
            return null;
        }

        public object ToDb(Entity entity)
        {
            object value = Field.GetValue(entity);
            if (value == null)
                return DBNull.Value;
            if (value is DateTime)
                return ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss.fff");
            if (value is bool)
                return (bool)value ? 1 : 0;
            if (value is Enum)
                return System.Convert.ToInt64(value);
            return value;
        }

        public void FromDb(Entity entity, object value)
        {
            Field.SetValue(entity, Convert(value, Field.FieldType));
        }

        public static object Convert(object value, Type type)
        {
            var target = Nullable.GetUnderlyingType(type) ?? type;
            if (value == null || value is DBNull)
                return type.IsValueType && Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : null;
            if (target == typeof(DateTime))
                return DateTime.Parse(value.ToString(), System.Globalization.CultureInfo.InvariantCulture);
            if (target == typeof(bool))
                return System.Convert.ToInt64(value) != 0;
            if (target.IsEnum)
                return Enum.ToObject(target, System.Convert.ToInt64(value));
            if (target == typeof(string))
                return value.ToString();
            return System.Convert.ChangeType(value, target, System.Globalization.CultureInfo.InvariantCulture);
        }
    }

    /// <summary>A many-to-one association: the holder field and the id field beside it (_drill and _drillId).</summary>
    internal class HolderMap
    {
        public HolderMap(EntityMap owner, FieldInfo field)
        {
            Owner = owner;
            Field = field;
            TargetType = field.FieldType.GetGenericArguments()[0];
            string name = field.Name.TrimStart('_');
            PropertyName = char.ToUpperInvariant(name[0]) + name.Substring(1);
            FkField = owner.Type.GetField(field.Name + "Id", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            if (FkField == null)
                throw new InvalidOperationException(owner.Type.Name + "." + field.Name + " has no id field " + field.Name + "Id.");
            FkColumn = new FieldMap(FkField).Column;
        }

        public EntityMap Owner { get; private set; }

        public FieldInfo Field { get; private set; }

        public FieldInfo FkField { get; private set; }

        public string FkColumn { get; private set; }

        public Type TargetType { get; private set; }

        public string PropertyName { get; private set; }

        public bool FkNullable
        {
            get { return Nullable.GetUnderlyingType(FkField.FieldType) != null; }
        }

        public int? GetFk(Entity entity)
        {
            object value = FkField.GetValue(entity);
            if (value == null)
                return null;
            int id = System.Convert.ToInt32(value);
            return id == 0 ? (int?)null : id;
        }

        public void SetFk(Entity entity, int? id)
        {
            object value = id.HasValue ? FieldMap.Convert(id.Value, FkField.FieldType) : FieldMap.Convert(null, FkField.FieldType);
            if (Equals(FkField.GetValue(entity), value))
                return;
            FkField.SetValue(entity, value);
            entity.MarkModified();
        }

        private IEntityHolder HolderOf(Entity entity)
        {
            return (IEntityHolder)Field.GetValue(entity);
        }

        /// <summary>The parent, loaded from the unit of work the first time or when the id field changed.</summary>
        public Entity GetValue(Entity entity)
        {
            var holder = HolderOf(entity);
            int? fk = GetFk(entity);
            if (holder.Loaded && holder.Value != null && (holder.Value.state == EntityState.New || holder.Value.Key == fk))
                return holder.Value;
            if (fk == null)
            {
                holder.Value = null;
                holder.Loaded = true;
                return null;
            }
            if (entity.unitOfWork == null)
                return null;
            holder.Value = entity.unitOfWork.FindById(TargetType, fk.Value);
            holder.Loaded = true;
            return holder.Value;
        }

        /// <summary>Points the entity at a new parent, keeping the id field and loaded collections in step.</summary>
        public void SetValue(Entity entity, Entity value)
        {
            var holder = HolderOf(entity);
            var old = holder.Loaded ? holder.Value : null;
            holder.Value = value;
            holder.Loaded = true;
            SetFk(entity, value == null || value.state == EntityState.New ? (int?)null : value.Key);
            if (old != null && old != value)
                ReverseCollection(old)?.RemoveQuietly(entity);
            if (value != null)
            {
                var reverse = ReverseCollection(value);
                if (reverse != null && (reverse.IsLoaded || value.state == EntityState.New))
                    reverse.AddLoaded(entity);
            }
        }

        /// <summary>The parent's collection that holds this entity, once it is bound.</summary>
        public IEntityCollection ReverseCollection(Entity parent)
        {
            foreach (var c in EntityMap.For(parent.GetType()).Collections)
                if (c.Reverse == this)
                {
                    var collection = (IEntityCollection)c.Field.GetValue(parent);
                    if (collection.Owner == null)
                        collection.Bind(parent, c);
                    return collection;
                }
            return null;
        }

        /// <summary>A child was added to the parent's collection.</summary>
        public void Attach(Entity child, Entity parent)
        {
            var holder = HolderOf(child);
            holder.Value = parent;
            holder.Loaded = true;
            SetFk(child, parent.state == EntityState.New ? (int?)null : parent.Key);
        }

        /// <summary>
        /// A child was taken out of the parent's collection: a child that can't be without its parent
        /// is removed; otherwise its id field is cleared.
        /// </summary>
        public void Detach(Entity child, Entity parent)
        {
            if (!FkNullable && child.state != EntityState.New && parent.unitOfWork != null)
            {
                parent.unitOfWork.Remove(child);
                return;
            }
            var holder = HolderOf(child);
            holder.Value = null;
            holder.Loaded = true;
            SetFk(child, null);
        }
    }

    /// <summary>A one-to-many association: the collection field and the holder on the child that points back.</summary>
    internal class CollectionMap
    {
        private HolderMap reverse;
        private readonly string reverseName;

        public CollectionMap(EntityMap owner, FieldInfo field)
        {
            Owner = owner;
            Field = field;
            ChildType = field.FieldType.GetGenericArguments()[0];
            var attribute = field.GetCustomAttribute<ReverseAssociationAttribute>();
            reverseName = attribute != null ? attribute.Name : null;
        }

        public EntityMap Owner { get; private set; }

        public FieldInfo Field { get; private set; }

        public Type ChildType { get; private set; }

        public HolderMap Reverse
        {
            get
            {
                if (reverse == null)
                {
                    var holders = EntityMap.For(ChildType).Holders.Where(h => h.TargetType.IsAssignableFrom(Owner.Type)).ToList();
                    reverse = holders.FirstOrDefault(h => h.PropertyName == reverseName) ?? (holders.Count == 1 ? holders[0] : null);
                    if (reverse == null)
                        throw new InvalidOperationException(Owner.Type.Name + "." + Field.Name + ": no holder " + reverseName + " on " + ChildType.Name + ".");
                }
                return reverse;
            }
        }
    }
}
