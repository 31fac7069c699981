// Stand-in for the Mindscape LightSpeed ORM, written for this project: see README.md.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Mindscape.LightSpeed
{
    /// <summary>The many-to-one end of an association: holds the parent entity.</summary>
    [Serializable]
    public class EntityHolder<T> : IEntityHolder where T : Entity
    {
        public Entity Value { get; set; }

        public bool Loaded { get; set; }
    }

    internal interface IEntityHolder
    {
        Entity Value { get; set; }

        bool Loaded { get; set; }
    }

    /// <summary>
    /// The one-to-many end of an association: the children whose holder points at the owner. It
    /// loads them the first time the owner's property is read.
    /// </summary>
    [Serializable]
    public class EntityCollection<T> : BindingList<T>, IEntityCollection where T : Entity
    {
        private bool loading;
        private bool loaded;

        internal Entity Owner { get; private set; }

        internal CollectionMap Map { get; private set; }

        internal void Bind(Entity owner, CollectionMap map)
        {
            Owner = owner;
            Map = map;
        }

        internal void EnsureLoaded()
        {
            if (loaded || Owner.unitOfWork == null || Owner.state == EntityState.New)
                return;
            loaded = true;
            var children = Owner.unitOfWork.LoadChildren(Map, Owner.Key);
            loading = true;
            try
            {
                foreach (T child in children)
                    if (child.state != EntityState.Deleted)
                        Add(child);
            }
            finally
            {
                loading = false;
            }
        }

        bool IEntityCollection.IsLoaded
        {
            get { return loaded; }
        }

        IEnumerable<Entity> IEntityCollection.Items
        {
            get { return this.Cast<Entity>(); }
        }

        Entity IEntityCollection.Owner
        {
            get { return Owner; }
        }

        void IEntityCollection.Bind(Entity owner, CollectionMap map)
        {
            Bind(owner, map);
        }

        void IEntityCollection.AddLoaded(Entity child)
        {
            loading = true;
            try { Add((T)child); }
            finally { loading = false; }
        }

        void IEntityCollection.RemoveQuietly(Entity child)
        {
            int i = IndexOf((T)child);
            if (i < 0)
                return;
            loading = true;
            try { RemoveAt(i); }
            finally { loading = false; }
        }

        /// <summary>
        /// A child is in its parent's collection once: adding one that setting its holder already put
        /// there changes nothing.
        /// </summary>
        protected override void InsertItem(int index, T item)
        {
            if (Contains(item))
                return;
            base.InsertItem(index, item);
            if (!loading && Owner != null)
                Map.Reverse.Attach(item, Owner);
        }

        protected override void RemoveItem(int index)
        {
            T item = this[index];
            base.RemoveItem(index);
            if (!loading && Owner != null)
                Map.Reverse.Detach(item, Owner);
        }

        protected override void ClearItems()
        {
            var items = this.ToList();
            base.ClearItems();
            if (!loading && Owner != null)
                foreach (var item in items)
                    Map.Reverse.Detach(item, Owner);
        }
    }

    internal interface IEntityCollection
    {
        Entity Owner { get; }

        void Bind(Entity owner, CollectionMap map);

        bool IsLoaded { get; }

        IEnumerable<Entity> Items { get; }

        void AddLoaded(Entity child);

        void RemoveQuietly(Entity child);
    }

    /// <summary>A many-to-many association: the targets held by the rows of a through collection.</summary>
    public class ThroughAssociation<TThrough, TTarget> : IEnumerable<TTarget>
        where TThrough : Entity
        where TTarget : Entity
    {
        /// <summary>
        /// This stub only enumerates the targets, as a fresh list on each call. The real LightSpeed
        /// ThroughAssociation also lets you add and remove targets directly, creating or deleting
        /// the through rows for you.
        /// </summary>
        public ThroughAssociation(EntityCollection<TThrough> collection)
        {
            Collection = collection;
        }

        internal EntityCollection<TThrough> Collection { get; private set; }

        public IEnumerator<TTarget> GetEnumerator()
        {
            var holder = EntityMap.For(typeof(TThrough)).Holders.First(h => h.TargetType == typeof(TTarget));
            return Collection.Select(row => (TTarget)holder.GetValue(row)).Where(t => t != null).ToList().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
