/*
 * A disposable consequence management view; toggles the Other response type and takes five flags,
 * one per section, that choose which sections show.
 */
using System;
using FenteVo.Source.UI;
namespace FenteVo.Modules.FunctionalFullScale.Views
{
    public interface IConsequenceManagement : IView, IDisposable
    {
        void ShowOtherResponseType();
        void HideOtherResponseType();
        void ShowSections(bool showSiteCharacterization, bool showWqm, bool showCcsOrPhs, bool showResponsePartner, bool showLaboratorySampleAnalysis);
    }
}
