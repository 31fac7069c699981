/*
 * Service contract that adds to IRepository one method returning a string.
 */
using FenteVo.Source.Utilities;

namespace ElroNix.Modules.TrainingModules.Services
{
    public interface ITrainingModuleService : IRepository
    {
        string GetLastViewModule();
    }
}
