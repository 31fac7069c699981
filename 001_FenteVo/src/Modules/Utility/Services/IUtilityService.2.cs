/*
 * Repository-based contract for utilities, states and response plans. Callers can check a utility
 * name or plan title before inserting, load lists as ObservableCollections, and move response
 * plans between storage and a UtilityProfilesModel through the Populate and Save calls.
 */
using FenteVo.Modules.Utility.Models;
using FenteVo.Source.Constants;
using FenteVo.Source.Models;
using FenteVo.Source.Utilities;
using System.Collections.Generic;
using System.Collections.ObjectModel;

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
        /// <summary>
        /// Main plans are fetched by type and utility; their children come from
        /// GetSubResponsePlans, keyed by the parent plan's id.
        /// </summary>
        ObservableCollection<PritavikResponsePlan> GetMainResponsePlans(ResponsePlanType type, int utilityId);
        ObservableCollection<PritavikResponsePlan> GetSubResponsePlans(int parentId);
    }
}
