using System;
using System.Collections.Generic;
using System.Linq;
using Mindscape.LightSpeed;
using Mindscape.LightSpeed.Querying;

namespace FenteVo.Source.Utilities
{
    /// <summary>
    /// Repository Pattern implementation
    /// </summary>
    public class Repository : IRepository
    {
        /// <summary>
        /// Supplied by the caller. This class never disposes it, so the caller owns its lifetime.
        /// </summary>
        private IUnitOfWork unitOfWork;

        /// <summary>
        /// Parameterized Constructor
        /// </summary>
        /// <param name="unitOfWork">A unit of work object that will allow access to the database objects.</param>
        public Repository(IUnitOfWork unitOfWork)
            : base()
        {
            this.unitOfWork = unitOfWork;
        }

        /// <summary>
        /// Finds an item or throws an error if none is found
        /// </summary>
        /// <typeparam name="T">The object type</typeparam>
        /// <typeparam name="Tpk">The table's primary key</typeparam>
        /// <param name="id">The primary key of the object</param>
        /// <returns>The object</returns>
        public T Find<T, Tpk>(Tpk id)
            where T : Entity
        {
            return this.unitOfWork.FindById<T>(id);
        }

        /// <summary>
        /// Finds all items
        /// </summary>
        /// <typeparam name="T">The object type</typeparam>
        /// <returns>A list of objects</returns>
        public List<T> Find<T>()
            where T : Entity
        {
            // ToList runs the query here and returns a separate list, so later changes to the unit
            // of work do not show in it.
            return this.unitOfWork.Find<T>().ToList<T>();
        }

        /// <summary>
        /// Finds all or some items querying against some criteria
        /// </summary>
        /// <typeparam name="T">The object type</typeparam>
        /// <param name="criteria">The criteria to query against</param>
        /// <returns>A list of objects</returns>
        public List<T> Find<T>(Query criteria)
            where T : Entity
        {
            // Same as above, with the query filtered by criteria.
            return this.unitOfWork.Find<T>(criteria).ToList<T>();
        }

        /// <summary>
        /// Inserts a new object
        /// </summary>
        /// <typeparam name="T">The object type</typeparam>
        /// <param name="entity">The object to insert</param>
        public void Insert<T>(T entity)
            where T : Entity
        {
            // Add and Remove only stage the change. Nothing is written until SubmitChanges.
            this.unitOfWork.Add(entity);
        }

        /// <summary>
        /// Deletes an existing object
        /// </summary>
        /// <typeparam name="T">The object type</typeparam>
        /// <param name="entity">The object to delete</param>
        public void Delete<T>(T entity)
            where T : Entity
        {
            this.unitOfWork.Remove(entity);
        }

        /// <summary>
        /// Deletes an existing object based on its primary key
        /// </summary>
        /// <typeparam name="T">The object type</typeparam>
        /// <typeparam name="Tpk">The table's primary key</typeparam>
        /// <param name="id">The primary key of the object</param>
        public void Delete<T, Tpk>(Tpk id)
            where T : Entity
        {
            // Loads the entity by key first, then stages its removal, so this costs one lookup.
            this.unitOfWork.Remove(this.Find<T, Tpk>(id));
        }

        /// <summary>
        /// Finds the count of all objects
        /// </summary>
        /// <typeparam name="T">The object type</typeparam>
        /// <returns>The count</returns>
        public long Count<T>()
            where T : Entity
        {
            return this.unitOfWork.Count<T>();
        }

        /// <summary>
        /// Finds the count of all or some objects querying against some criteria
        /// </summary>
        /// <typeparam name="T">The object type</typeparam>
        /// <param name="criteria">The criteria to query against</param>
        /// <returns>The count</returns>
        public long Count<T>(Query criteria)
            where T : Entity
        {
            return this.unitOfWork.Count<T>(criteria);
        }

        /// <summary>
        /// Submits any changes to the database. Throws an error if there were items that can not be saved.
        /// </summary>
        public void SubmitChanges()
        {
            // Writes every change staged on this unit of work, including those staged through
            // other repositories that share it.
            this.unitOfWork.SaveChanges(true);
        }

        /// <summary>
        /// Returns the unit of work object being used to access the object
        /// </summary>
        public IUnitOfWork UnitOfWork
        {
            // Exposed so subclasses can cast it to a richer type for typed queries.
            get { return this.unitOfWork; }
        }
    }
}
