using System.Linq;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.bucket.route.controller.detail;
using Xunit;

public class ResultTests
{
    [Fact]
    public void ResultGettersAgreeWithTheAssessedEntity()
    {
        var r = Runs.Assess();
        var routes = r.getRoutes().Cast<ILogicEntityRoute>().ToList();
        // CostAssessor.assess: the joined cost is the route costs plus working-hour and relationship costs (none here).
        Assert.Equal(r.getJobCost(), routes.Sum(r.getRouteCost) + r.getJobRelationshipCost(), 6);
        Assert.Equal(routes.Count, r.getJobRouteCount());
        foreach (var route in routes)
        {
            var arrivals = r.getOrderedRouteItems(route).Cast<ILogicRouteElementDetailItem>().Select(i => i.getArrivalTime()).ToList();
            Assert.Equal(arrivals.OrderBy(a => a), arrivals);
        }
        Assert.Contains("Number of Route         : " + routes.Count, r.toOverviewResult());
    }
}
