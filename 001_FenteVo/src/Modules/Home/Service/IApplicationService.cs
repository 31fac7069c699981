/*
 * Application-level repository calls: a first-access check, the utility count, the default
 * utility, and recording the user's access state.
 */
using FenteVo.Source.Models;
using FenteVo.Source.Utilities;

namespace FenteVo.Modules.Home.Service
{
    public interface IApplicationService : IRepository
    {
        bool IsUserFirstTimeAccess();
        int GetUtilityCount();
        PritavikUtility GetDefaultUtility();
        void UpdateUserAccess(bool isUserLoggedIn);
    }
}
