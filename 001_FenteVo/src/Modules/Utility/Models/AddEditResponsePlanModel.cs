/*
 * Holds the response plan being added or edited and the list of response plans. Assigning
 * NewResponsePlan calls NotifyPropertyChanged, but replacing ResponsePlans sends no notification.
 */
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using System.Collections.ObjectModel;

namespace FenteVo.Modules.Utility.Models
{
    internal class AddEditResponsePlanModel : BaseViewModel
    {
        private PritavikResponsePlan newResponsePlan;

        public AddEditResponsePlanModel()
        {
        }

        public PritavikResponsePlan NewResponsePlan
        {
            get { return newResponsePlan; }
            set
            {
                newResponsePlan = value;
                NotifyPropertyChanged("NewResponsePlan");
            }
        }
        public ObservableCollection<PritavikResponsePlan> ResponsePlans { get; set; }
    }
}
