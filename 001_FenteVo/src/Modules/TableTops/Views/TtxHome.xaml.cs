/*
 * Hosts a view whose bindings resolve against a TtxHomeHelper that holds a reference back to this
 * view. Dispose releases the helper and then detaches it as the data context.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using FenteVo.Modules.Shared;
using FenteVo.Modules.TableTops.Helpers;
using FenteVo.Source.UI;

namespace FenteVo.Modules.TableTops.Views
{
    public partial class TtxHome : UserControl, ITtxHome
    {
        private TtxHomeHelper helper;

        /// <summary>
        /// Class constructor
        /// </summary>
        public TtxHome()
        {
            InitializeComponent();
            // InitializeComponent runs first, so the XAML-defined controls exist before the helper
            // is given the view.
            helper = new TtxHomeHelper(this);
            DataContext = helper;
        }

        #region IView Implementation
        /// <summary>
        /// Dispose method from interface 
        /// </summary>
        public void Dispose()
        {
            helper.Dispose();
            // Clearing the data context stops bindings from reading the helper after it has been
            // disposed.
            DataContext = null;
        }
        #endregion
    }
}
