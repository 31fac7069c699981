/*
 * Exercise window for the CM tabletop. Both constructors set the fixed title and then build a
 * CmpTtxHelper as the binding source. One starts without arguments, and the other hands an
 * exercise id and step to the helper. Dispose disposes the helper before clearing the DataContext.
 */
using System.Windows;
using System.Windows.Controls;
using FenteVo.Modules.Shared.Views;
using FenteVo.Modules.TableTops.Helpers;
using FenteVo.Source.UI;

namespace FenteVo.Modules.TableTops.Views
{
    public partial class CmpTtx : Exercise, ICmpTtx
    {
        CmpTtxHelper helper;

        public CmpTtx()
        {
            CheckType();
            SetTitle();
            helper = new CmpTtxHelper(this);
            DataContext = helper;
        }

        public CmpTtx(int ttxId, int step)
        {
            CheckType();
            SetTitle();
            // ttxId and step go to the helper unchanged.
            helper = new CmpTtxHelper(this, ttxId, step);
            DataContext = helper;
        }

        void CheckType()
        {
        }

        void SetTitle()
        {
            // Calls the string overload of SetTitle with the fixed caption.
            SetTitle("CM Tabletop Exercise");
        }

        public override void Dispose()
        {
            helper.Dispose();
            DataContext = null;
        }
    }
}
