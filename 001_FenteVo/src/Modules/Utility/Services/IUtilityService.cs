/*
 * Repository contract for utility profiles: inserting and listing utilities and states, checking
 * utility names, and loading and saving response plans per utility. Plans are read by type and
 * utility, with main plans and sub plans fetched separately, the latter by parent id.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using FenteVo.Modules.Utility.Models;
using FenteVo.Source.Constants;
using FenteVo.Source.Models;
using FenteVo.Source.Utilities;

namespace FenteVo.Modules.Utility.Services
{
    public interface IUtilityService : IRepository
    {
        void InsertUtility(PritavikUtility utility);
        ObservableCollection<PritavikState> GetStates();
        ObservableCollection<PritavikUtility> GetUtilities();
        void PopulateDefaultUtility(UtilityProfilesModel model);
        bool CheckUtilityExists(string utilityName);
        void SaveResponsePlans(UtilityProfilesModel model);
        bool ExistsResponsePlan(string title, int type);
        IList<PritavikUtilityResponsePlan> GetUtilityResponsePlans(int utilityId);
        void PopulateResponsePlans(UtilityProfilesModel model, int utilityId);
        ObservableCollection<PritavikResponsePlan> GetResponsePlans(ResponsePlanType type, int utilityId);
        ObservableCollection<PritavikResponsePlan> GetMainResponsePlans(ResponsePlanType type, int utilityId);
        ObservableCollection<PritavikResponsePlan> GetSubResponsePlans(int parentId);
    }
}
