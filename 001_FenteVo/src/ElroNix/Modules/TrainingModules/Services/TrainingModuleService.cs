/*
 * Reads one stored string, the selected training item, from the application record whose Id is 1.
 * It reaches that record by casting the repository's unit of work to the model unit of work and
 * querying its application set.
 */
using System.Linq;
using FenteVo.Source.Models;
using FenteVo.Source.Utilities;
using Mindscape.LightSpeed;

namespace ElroNix.Modules.TrainingModules.Services
{
    public class TrainingModuleService : Repository, ITrainingModuleService
    {
        /// <summary>
        /// Class constructor
        /// </summary>
        /// <param name="unitOfWork"></param>
        public TrainingModuleService(IUnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }
        
        /// <summary>
        /// Returns the last viewed training module
        /// </summary>
        /// <returns></returns>
        public string GetLastViewModule()
        {
            // The cast goes through object first, so it compiles whatever the declared type is,
            // and it throws InvalidCastException at run time if the unit of work is not a
            // ModelUnitOfWork.
            var module = ((ModelUnitOfWork)(object)UnitOfWork).PritavikApplications.Where(i => i.Id == 1);
            return module.FirstOrDefault().SelectedTrainingItem;
        }
    }
}
