using FenteVo.Modules.TableTops.Models;

namespace FenteVo.Modules.TableTops.Documents.Shared
{
    /// <summary>
    /// The SC TTX situation manual, opened from the Prepare Documents step.
    /// </summary>
    public class ScSitMan : ScTtxDocument
    {
        public ScSitMan(ScTtxModel model)
            : base(model, TtxDocumentKind.SituationManual)
        {
        }
    }
}
