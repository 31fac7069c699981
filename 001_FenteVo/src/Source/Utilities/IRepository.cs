using System.Collections.Generic;
using Mindscape.LightSpeed;
using Mindscape.LightSpeed.Querying;

namespace FenteVo.Source.Utilities
{
    /// <summary>
    /// Generic data access over LightSpeed entities, sharing one unit of work.
    /// </summary>
    public interface IRepository
    {
        /// <summary>
        /// The LightSpeed unit of work that holds this repository's pending changes.
        /// </summary>
        IUnitOfWork UnitOfWork { get; }

        /// <summary>
        /// Gets one entity instance by its Id
        /// </summary>
        /// <param name="id">Id of the entity</param>
        /// <returns>found entity instance</returns>
        T Find<T, Tpk>(Tpk id) where T : Entity;

        /// <summary>
        /// Finds all instances of entity in the unit of work
        /// </summary>
        /// <returns>List of entities</returns>        
        List<T> Find<T>() where T : Entity;

        /// <summary>
        /// Finds all instances of the entity that match the criteria
        /// </summary>
        /// <param name="criteria">criteria to satisfy</param>
        /// <returns>List of entities</returns>
        List<T> Find<T>(Query criteria) where T : Entity;

        /// <summary>
        /// Inserts the entity. For those toolboxes that allow for batched inserts,
        /// this will not cause a database trip. Call Unit of Work save to force 
        /// the inserts to flush
        /// </summary>        
        /// <param name="entity">Entity to insert</param>
        void Insert<T>(T entity) where T : Entity;

        void Delete<T>(T entity) where T : Entity;

        /// <summary>
        /// Deletes by a primary key of type Tpk instead of by an entity instance.
        /// </summary>
        void Delete<T, Tpk>(Tpk id) where T : Entity;

        /// <summary>
        /// Returns a long. The Query overload below counts only the matching entities.
        /// </summary>
        long Count<T>() where T : Entity;

        long Count<T>(Query criteria) where T : Entity;

        /// <summary>
        /// Call this to send all outstanding inserts, updates, etc.. to the
        /// database.
        /// </summary>
        void SubmitChanges();
    }
}
