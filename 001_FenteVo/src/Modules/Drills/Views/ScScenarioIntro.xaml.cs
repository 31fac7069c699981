/*
 * Builds the scenario intro view's XAML-defined content when constructed and keeps no other state.
 */
using System;

namespace FenteVo.Modules.Drills.Views
{
    /// <summary>
    /// Interaction logic for ScScenarioIntro.xaml
    /// </summary>
    public partial class ScScenarioIntro : IDisposable, IScScenarioIntro
    {
        public ScScenarioIntro()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Explicit and empty, so there is nothing to release.
        /// </summary>
        void IDisposable.Dispose()
        { }
    }
}
