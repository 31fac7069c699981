/*
 * Loads the view's markup at construction and implements IDisposable explicitly, so Dispose is
 * reachable only through an IDisposable reference.
 */
using FenteVo.Source.UI;

namespace FenteVo.Modules.TableTops.Views
{
    /// <summary>
    /// Interaction logic for PhsScenarioIntro.xaml
    /// </summary>
    public partial class PhsScenarioIntro : IPhsScenarioIntro
    {
        #region CONSTRUCTORS

        public PhsScenarioIntro()
        {
            this.InitializeComponent();
        }

        #endregion CONSTRUCTORS

        #region METHODS

        /// <summary>
        /// Empty body: disposing releases nothing.
        /// </summary>
        void System.IDisposable.Dispose()
        {
        }

        #endregion METHODS
    }
}
