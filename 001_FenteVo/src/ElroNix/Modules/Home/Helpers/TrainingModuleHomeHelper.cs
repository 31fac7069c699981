/*
 * Sets the overview Id and the four module Ids from the key of the entry in each list whose value
 * equals the second value in the overview list. One method adds one to that key and the other
 * subtracts one.
 */
using FenteVo.Modules.Home.Views;
using FenteVo.Source.UI;
using ElroNix.Modules.Home.Models;
using System.Linq;
using System.Windows.Threading;

namespace ElroNix.Modules.Home.Helpers
{
    public partial class TrainingModuleHomeHelper : BaseViewHelper<ITrainingModuleHome, TrainingModuleModel>
    {
        #region Methods

        /// <summary>
        /// Converts the active module4.
        /// </summary>
        public void ConvertActiveModule4()
        {
            // The array needs at least two values, because modules[1] is read on every following
            // line; with fewer, the index throws.
            var modules = Model.OverviewList.Select(s => s.Value).ToArray();
            // Example: if the overview entry holding that value has key 2, OverviewId becomes 3.
            // Each module list is searched for the same value, so its key, and its Id, can differ
            // from the overview's.
            Model.OverviewId = Model.OverviewList.FirstOrDefault(s => s.Value == modules[1]).Key + 1;
            Model.Module1Id = Model.Module1List.FirstOrDefault(s => s.Value == modules[1]).Key + 1;
            Model.Module2Id = Model.Module2List.FirstOrDefault(s => s.Value == modules[1]).Key + 1;
            Model.Module3Id = Model.Module3List.FirstOrDefault(s => s.Value == modules[1]).Key + 1;
            Model.Module4Id = Model.Module4List.FirstOrDefault(s => s.Value == modules[1]).Key + 1;
        }

        /// <summary>
        /// Converts to prevoiews module4.
        /// </summary>
        public void ConvertToPrevoiewsModule4()
        {
            // This mirrors ConvertActiveModule4 but subtracts one from each key. A key of 2 gives
            // an Id of 1, and a key of 0 gives -1.
            var modules = Model.OverviewList.Select(s => s.Value).ToArray();
            Model.OverviewId = Model.OverviewList.FirstOrDefault(s => s.Value == modules[1]).Key - 1;
            Model.Module1Id = Model.Module1List.FirstOrDefault(s => s.Value == modules[1]).Key - 1;
            Model.Module2Id = Model.Module2List.FirstOrDefault(s => s.Value == modules[1]).Key - 1;
            Model.Module3Id = Model.Module3List.FirstOrDefault(s => s.Value == modules[1]).Key - 1;
            Model.Module4Id = Model.Module4List.FirstOrDefault(s => s.Value == modules[1]).Key - 1;
        }

        #endregion
    }
}
