/*
 * Reads and updates application-wide data through the shared unit of work: the logged-in flag on
 * the first application record, and the utility table.
 */
using System;
using System.Linq;
using FenteVo.Source.Models;
using FenteVo.Source.Utilities;
using Mindscape.LightSpeed;

namespace FenteVo.Modules.Home.Service
{
    public class ApplicationService : Repository, IApplicationService, IRepository
    {
        public ApplicationService(IUnitOfWork unitOfWork) 
            : base(unitOfWork)
        {
        }

        public bool IsUserFirstTimeAccess()
        {
            // ToArray loads every application row and takes index 0, so an empty table throws
            // IndexOutOfRangeException before the null check is reached.
            var application = ((ModelUnitOfWork)UnitOfWork).PritavikApplications.ToArray()[0];

            if (application != null && application.IsUserLoggedId != null)
            {
                // A stored null flag falls through and reports false.
                return (bool) application.IsUserLoggedId;
            }

            return false;
        }

        public int GetUtilityCount()
        {
            var utilityIds = from c in ((ModelUnitOfWork)UnitOfWork).PritavikUtilities
                             select c.Id;

            return utilityIds.Count();
        }

        public PritavikUtility GetDefaultUtility()
        {
            var queryUtility = from c in ((ModelUnitOfWork)UnitOfWork).PritavikUtilities
                               orderby c.Id
                               select c;

            // Ordering by Id makes the lowest-id utility the default; the result is null when the
            // table is empty.
            return queryUtility.ToList().FirstOrDefault();
        }

        public void UpdateUserAccess(bool isUserLoggedIn)
        {
            var app = ((ModelUnitOfWork)UnitOfWork).PritavikApplications.ToArray()[0];
            app.IsUserLoggedId = isUserLoggedIn;
            SubmitChanges();
        }
    }
}
