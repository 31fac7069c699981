/*
 * Ties an alert-information view to a TtxModel through the base view helper, keeping the given
 * ITtxService in a field and exposing three settable command properties.
 */
using FenteVo.Modules.TableTops.Models;
using FenteVo.Modules.TableTops.Services;
using FenteVo.Modules.TableTops.Views;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using System.Windows.Input;

namespace FenteVo.Modules.TableTops.Helpers;

public class OtherAlertInformationHelper : BaseViewHelper<IOtherAlertInformation, TtxModel>
{
    private ITtxService service;

    public OtherAlertInformationHelper(IOtherAlertInformation view, TtxModel model, ITtxService service)
        : base(view, model)
    {
        this.service = service;
    }

    #region Commands

    public ICommand AddInfoClicked { get; set; }
    public ICommand AddEditDetailsClicked { get; set; }
    public ICommand SaveClicked { get; set; }

    #endregion
}
