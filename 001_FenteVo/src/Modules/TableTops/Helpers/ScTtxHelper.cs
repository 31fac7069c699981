/*
 * Binds the generic tabletop helper to the SC types: the IScTtx view, ScTtxModel, ScTtxService and
 * ScTtxModelValidator. It adds no members, so all of its behavior comes from TtxHelper.
 */
using FenteVo.Modules.Shared.Commands;
using FenteVo.Modules.Shared.Data;
using FenteVo.Modules.Shared.Helpers;
using FenteVo.Modules.Shared.Operations;
using FenteVo.Modules.Shared.ViewModels;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Modules.TableTops.Necessary;
using FenteVo.Modules.TableTops.Services;
using FenteVo.Modules.TableTops.Validators;
using FenteVo.Modules.TableTops.Views;
using FenteVo.Source.Commands;
using FenteVo.Source.Constants;
using FenteVo.Source.Events;
using FenteVo.Source.ExtensionMethods;
using FenteVo.Source.Models;


namespace FenteVo.Modules.TableTops.Helpers
{
    public class ScTtxHelper :
        TtxHelper<IScTtx, ScTtxModel, ScTtxService, ScTtxModelValidator>
    {
    }
}
