/*
 * Contract that turns a cost and a route occurrence count, with or without a route, into an
 * adjusted cost.
 */
namespace com.draravan.jopt.assessment.costadjustment
{
	public interface ICostAdjuster
	{
		double getAdjustedCost(com.draravan.jopt.member.bucket.route.ILogicEntityRoute ilogicEntityRoute, double cost, int routeOccurenceCounter);

		double getAdjustedCost(double cost, int routeOccurenceCounter);

	}

}
