using System.Collections.Generic;

namespace ElroNix.Modules.Home.Models
{
    /// <summary>
    /// The course's pages, one list per section, keyed 1 to Count in page order. Each value is the
    /// page's view name under ElroNix.Modules.TrainingModules.Views.&lt;Section&gt;.
    /// </summary>
    public partial class TrainingModuleModel
    {
        private string lastSelectedItem;

        public Dictionary<int, string> OverviewList { get; } = new Dictionary<int, string> { { 1, "Overview1" } };
        public Dictionary<int, string> Module1List { get; } = new Dictionary<int, string> { { 1, "Module1Page1" } };
        public Dictionary<int, string> Module2List { get; } = new Dictionary<int, string> { { 1, "Module2Page1" } };
        public Dictionary<int, string> Module3List { get; } = new Dictionary<int, string> { { 1, "Module3Page1" } };
        public Dictionary<int, string> Module4List { get; } = new Dictionary<int, string> { { 1, "Module4Page1" } };

        public int OverviewId { get; set; }
        public int Module1Id { get; set; }
        public int Module2Id { get; set; }
        public int Module3Id { get; set; }
        public int Module4Id { get; set; }

        /// <summary>
        /// The current page as "Section.Page", e.g. "Overview.Overview1".
        /// </summary>
        public string LastSelectedItem
        {
            get { return lastSelectedItem; }
            set
            {
                lastSelectedItem = value;
                NotifyPropertyChanged("LastSelectedItem");
            }
        }
    }
}
