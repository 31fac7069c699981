/*
 * Creates one shared LightSpeed context from the "dbContext" configuration on first use; each call
 * then gets a new unit of work from it.
 */
using FenteVo.Source.Models;
using Mindscape.LightSpeed;

namespace FenteVo.Source.Utilities
{   
    public static class UnitOfWorkFactory
    {
        static LightSpeedContext<ModelUnitOfWork> ctx;
        static UnitOfWorkFactory()
        {
            ctx = new LightSpeedContext<ModelUnitOfWork>("dbContext");
        }

        public static ModelUnitOfWork CreateUnitOfWork()
        {
            var unitOfWork = ctx.CreateUnitOfWork();

            return unitOfWork;
        }
    }
}
