using System.Linq;
using FenteVo.Source.Constants;
using FenteVo.Source.Events;
using FenteVo.Source.Exceptions;
using FenteVo.Source.Models;
using FenteVo.Source.Utilities;
using FenteVo.Modules.Home.Views;
using Mindscape.LightSpeed;

namespace FenteVo.Modules.Home.Service
{
    public class HomeService : Repository, IHomeService, IRepository
    {
        public HomeService(IUnitOfWork unitOfWork)
            : base(unitOfWork)
        { }

        public PritavikUtility GetDefaultUtility()
        {
            var queryUtility = from c in ((ModelUnitOfWork)UnitOfWork).PritavikUtilities
                               orderby c.Id
                               select c;

            // Unlike ApplicationService, the first row is taken without loading the whole list.
            // Returns null when no utilities exist.
            return queryUtility.FirstOrDefault();
        }

        public void DeleteDrill(int id)
        {
            Delete<PritavikDrill, int>(id);
        }

        public void DeleteFfs(int id)
        {
            Delete<PritavikFfs, int>(id);
        }

        /// <summary>
        /// Workshops and seminars are both PritavikSw rows, so these two deletes hit the same table by
        /// id.
        /// </summary>
        public void DeleteWorkshop(int id)
        {
            Delete<PritavikSw, int>(id);
        }

        public void DeleteSeminar(int id)
        {
            Delete<PritavikSw, int>(id);
        }

        public void DeleteTableTop(int id)
        {
            Delete<PritavikTtx, int>(id);
        }
    }
}
