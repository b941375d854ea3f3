/*
 * Extends the outcome view with access to the IEntityContainer, an ordered item list per route and
 * an overview string.
 */
using com.draravan.jopt.io.shared;

namespace com.draravan.jopt.framework.outcomewrapper
{
   using ILogicEntityRoute = com.draravan.jopt.member.bucket.route.ILogicEntityRoute;
   using Optional = java.util.Optional;
   using INodeUnassigner = com.draravan.jopt.member.unit.unassign.INodeUnassigner;

   public interface IOptimizationResult : IOptimizationOutcome
   {
        IEntityContainer getContainer();

        /// <summary>
        /// Takes the route and returns a java.util.List whose element type the signature leaves
        /// open.
        /// </summary>
        java.util.List getOrderedRouteItems(ILogicEntityRoute iler);

        string toOverviewResult();
    }
}
