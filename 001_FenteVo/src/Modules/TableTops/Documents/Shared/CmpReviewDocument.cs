using FenteVo.Modules.TableTops.Models;

namespace FenteVo.Modules.TableTops.Documents.Shared
{
    /// <summary>
    /// The CMP TTX scenario document as the exercise wizard's review step writes it: the same
    /// document as CmpScenario.
    /// </summary>
    public class CmpReviewDocument : CmpScenario
    {
        public CmpReviewDocument(CmpTtxModel model)
            : base(model)
        {
        }
    }
}
