/*
 * Exercise page for CCS drills: each constructor sets the page title, creates a CcsDrillHelper
 * around this page and binds it as DataContext.
 */
using System.Windows.Controls;
using FenteVo.Modules.Drills.Helpers;
using FenteVo.Modules.Shared.Views;
using FenteVo.Source.Constants;
using FenteVo.Source.Utilities;
using FenteVo.Source.Models;
using ListView = System.Windows.Controls.ListView;
using System.Windows;
using DocumentFormat.OpenXml.Packaging;
using FenteVo.Modules.Shared;

namespace FenteVo.Modules.Drills.Views {
    public class CcsDrill : Shared.Views.Exercise, ICcsDrill
    {
        private CcsDrillHelper helper;
        
        public CcsDrill()
        {
            SetTitle("CCS Drill Development and Documentation");
            helper = new CcsDrillHelper(this);
            DataContext = helper;
        }

        /// <summary>
        /// Opens an existing drill at a given step, passing both values to the helper.
        /// </summary>
        public CcsDrill(int drillId, int step)
        {
            SetTitle("CCS Drill Development and Documentation");
            helper = new CcsDrillHelper(this, drillId, step);
            DataContext = helper;
        }
        
        /// <summary>
        /// The helper is disposed first, while the binding still refers to it.
        /// </summary>
        public override void Dispose()
        {
            helper.Dispose();
            DataContext = null;
        }      
    }    
}
