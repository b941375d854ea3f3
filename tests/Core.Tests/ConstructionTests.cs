using System.Linq;
using com.draravan.jopt.framework.outcomewrapper;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.bucket.route.controller.detail;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.hours;
using com.draravan.jopt.member.unit.node.geo;
using java.time;
using Xunit;

public class ConstructionTests
{
    /// <summary>
    /// All times are on the hour in May 2020, Berlin zone.
    /// </summary>
    static ZonedDateTime At(int day, int hour) => ZonedDateTime.of(2020, 5, day, hour, 0, 0, 0, ZoneId.of("Europe/Berlin"));

    /// <summary>
    /// Element ids of every route, in visiting order.
    /// </summary>
    static string[][] Routes(IOptimizationResult r) =>
        r.getRoutes().Cast<ILogicEntityRoute>().Select(route => r.getOrderedRouteItems(route).Cast<ILogicRouteElementDetailItem>().Select(i => i.getElement().getId()).ToArray()).ToArray();

    // The construction hands its leftover nodes to ReassignPointFinder, which tries every position
    // and inserts at the cheapest. A twin of the last node of a route (same spot, same windows) is
    // cheapest next to it, so it must end up there, not at the front of the route.
    [Fact]
    public void ReinsertedNodeLandsAtItsCheapestPointNextToItsTwin()
    {
        var plan = Runs.Assess();
        // A route of at least two stops is needed: with one stop the front and the place next to
        // the last node would be the same.
        var route = plan.getRoutes().Cast<ILogicEntityRoute>().First(rt => plan.getOrderedRouteItems(rt).size() >= 2);
        var items = plan.getOrderedRouteItems(route);
        var last = ((ILogicRouteElementDetailItem)items.get(items.size() - 1)).getElement();
        java.util.List hours = new java.util.ArrayList();
        hours.add(new OpeningHours(At(6, 8), At(6, 17)));
        hours.add(new OpeningHours(At(7, 8), At(7, 17)));
        java.util.List twin = new java.util.ArrayList();
        twin.add(new TimeWindowGeoNode("Twin", last.getLatitude(), last.getLongitude(), hours, Duration.ofMinutes(20), 1));
        // Single requires the twin to land in exactly one route.
        var withTwin = Routes(Runs.Assess(plan.getResultEntity(), twin)).Single(rt => rt.Contains("Twin"));
        // The twin may land on either side of the last node, so only the distance between the two
        // positions is checked: 1 means adjacent.
        Assert.Equal(1, System.Math.Abs(System.Array.IndexOf(withTwin, "Twin") - System.Array.IndexOf(withTwin, last.getId())));
    }
}
