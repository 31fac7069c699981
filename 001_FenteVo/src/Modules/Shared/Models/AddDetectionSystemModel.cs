/*
 * Holds two detection-system entities of different types, both created empty at construction, so a
 * bound view starts with non-null instances.
 */
using FenteVo.Source.Models;
using FenteVo.Source.UI;

namespace FenteVo.Modules.Shared.Models
{
    public class AddDetectionSystemModel : BaseViewModel
    {
        public AddDetectionSystemModel()
        {
            Eds = new PritavikPhsEventDetectionSystem();
            TtxEds = new PritavikPhsTtxEventDetectionSystem();
        }

        public PritavikPhsEventDetectionSystem Eds { get; set; }
        public PritavikPhsTtxEventDetectionSystem TtxEds { get; set; }
    }
}
