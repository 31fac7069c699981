using FenteVo.Modules.TableTops.Models;

namespace FenteVo.Modules.TableTops.Documents.Shared
{
    /// <summary>
    /// The SC TTX scenario document as the exercise wizard's review step writes it: the same
    /// document as ScScenario.
    /// </summary>
    public class ScReviewDocument : ScScenario
    {
        public ScReviewDocument(ScTtxModel model)
            : base(model)
        {
        }
    }
}
