using FenteVo.Modules.TableTops.Models;
using FenteVo.Modules.TableTops.Documents.Shared;

namespace FenteVo.Modules.TableTops.Documents.Phs
{
    /// <summary>
    /// The PHS TTX situation manual, opened from the Prepare Documents step.
    /// </summary>
    public class PhsSitMan : PhsTtxDocument
    {
        public PhsSitMan(PhsTtxModel model)
            : base(model, TtxDocumentKind.SituationManual)
        {
        }
    }
}
