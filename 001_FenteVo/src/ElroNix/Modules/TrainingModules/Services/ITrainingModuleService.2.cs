/*
 * Extends the generic repository contract with one string-returning query, GetLastViewModule.
 */
using FenteVo.Source.Utilities;

namespace ElroNix.Modules.TrainingModules.Services
{
    public interface ITrainingModuleService : IRepository
    {
        string GetLastViewModule();
    }
}
