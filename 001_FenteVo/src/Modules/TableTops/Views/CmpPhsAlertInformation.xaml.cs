/*
 * Code-behind for the Phs alert-information view: it binds to a helper built from the model and
 * service and exposes ShowHideOtherField so the OtherDataStreamType field's visibility can be set
 * from outside; Dispose clears the data context.
 */
using System.Windows;
using System.Windows.Controls;
using FenteVo.Modules.TableTops.Helpers;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Modules.TableTops.Services;
using FenteVo.Source.UI;

namespace FenteVo.Modules.TableTops.Views
{
    public partial class CmpPhsAlertInformation : ICmpPhsAlertInformation
    {
        #region Variable Declaration

        private CmpPhsAlertInformationHelper helper;

        #endregion Variable Declaration

        #region Constructor

        public CmpPhsAlertInformation(CmpTtxModel model, ICmpTtxService service)
        {
            InitializeComponent();

            helper = new CmpPhsAlertInformationHelper(this, model, service);
            DataContext = helper;
            // The OtherDataStreamType field starts collapsed until ShowHideOtherField is called
            // with another value.
            ShowHideOtherField(Visibility.Collapsed);
        }
        #endregion Constructor

        #region Public Methods

        public void ShowHideOtherField(Visibility otherVisibility)
        {
            OtherDataStreamType.Visibility = otherVisibility;
        }

        #endregion Public Methods

        #region IDispose Implementation
        public void Dispose()
        {
            DataContext = null;
        }

        #endregion IDispose Implementation

    }
}
