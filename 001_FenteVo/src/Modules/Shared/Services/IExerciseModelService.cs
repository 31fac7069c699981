/*
 * Generic model lifecycle: create, load by id, insert returning an int, and update.
 */
namespace FenteVo.Modules.Shared.Services
{
    public interface IExerciseModelService<T>
    {
        T CreateModel();
        T LoadModel(int id);
        int InsertModel(T model);
        void UpdateModel(T model);
    }
}
