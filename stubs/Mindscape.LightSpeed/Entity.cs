// Stand-in for the Mindscape LightSpeed ORM, written for this project: see README.md.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace Mindscape.LightSpeed
{
    public enum EntityState
    {
        New,
        Default,
        Modified,
        Deleted
    }

    /// <summary>
    /// Base of every stored class. Values live in the subclass's private fields, which the unit of
    /// work reads and writes through EntityMap.
    /// </summary>
    [Serializable]
    public abstract class Entity : INotifyPropertyChanged
    {
        [NonSerialized]
        internal UnitOfWork unitOfWork;

        internal EntityState state = EntityState.New;

        public event PropertyChangedEventHandler PropertyChanged;

        public EntityState EntityState
        {
            get { return state; }
        }

        internal abstract int Key { get; set; }

        internal EntityMap Map
        {
            get { return EntityMap.For(GetType()); }
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>Runs before the entity is saved; setting Cancel refuses the save.</summary>
        protected virtual void OnValidating(CancelEventArgs e)
        {
        }

        /// <summary>Runs after the entity was read from the database.</summary>
        protected virtual void AfterLoad()
        {
        }

        internal bool RunValidating()
        {
            var e = new CancelEventArgs();
            OnValidating(e);
            return !e.Cancel;
        }

        internal void RunAfterLoad()
        {
            AfterLoad();
        }

        internal void MarkModified()
        {
            if (state == EntityState.Default)
                state = EntityState.Modified;
        }

        protected T Get<T>(ref T field, string propertyName)
        {
            return field;
        }

        protected void Set<T>(ref T field, T value, string propertyName)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
                return;
            field = value;
            MarkModified();
            OnPropertyChanged(propertyName);
        }

        protected EntityCollection<T> Get<T>(EntityCollection<T> collection) where T : Entity
        {
            if (collection.Owner == null)
                collection.Bind(this, Map.CollectionFor(this, collection));
            collection.EnsureLoaded();
            return collection;
        }

        protected T Get<T>(EntityHolder<T> holder) where T : Entity
        {
            return (T)Map.HolderFor(this, holder).GetValue(this);
        }

        protected void Set<T>(EntityHolder<T> holder, T value) where T : Entity
        {
            var map = Map.HolderFor(this, holder);
            map.SetValue(this, value);
            OnPropertyChanged(map.PropertyName);
        }

        protected ThroughAssociation<TThrough, TTarget> Get<TThrough, TTarget>(ThroughAssociation<TThrough, TTarget> association)
            where TThrough : Entity
            where TTarget : Entity
        {
            Get(association.Collection);
            return association;
        }
    }

    [Serializable]
    public abstract class Entity<TId> : Entity
    {
        private TId _id;

        public TId Id
        {
            get { return _id; }
            set { _id = value; }
        }

        internal override int Key
        {
            // Only ids that convert to int work here, so an Entity<Guid> throws on
            // Convert.ToInt32, unlike LightSpeed, which also supports non-integer identity types
            // such as Guid.
            get { return Convert.ToInt32(_id); }
            set { _id = (TId)Convert.ChangeType(value, typeof(TId)); }
        }
    }
}
