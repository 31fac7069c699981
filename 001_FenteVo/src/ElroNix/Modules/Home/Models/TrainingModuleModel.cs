/*
 * Training home model whose constructor just passes its PritavikScreen to BaseModel.
 */
using FenteVo.Source.Models;

namespace ElroNix.Modules.Home.Models
{
    public partial class TrainingModuleModel : BaseModel
    {
        public TrainingModuleModel(PritavikScreen screen) 
            : base(screen)
        {
        }
    }
}
