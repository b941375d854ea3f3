using System.Linq;
using com.draravan.jopt.framework.firstentitycreation;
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
    static ZonedDateTime At(int day, int hour) => ZonedDateTime.of(2020, 5, day, hour, 0, 0, 0, ZoneId.of("Europe/Berlin"));

    static string[][] Routes(IOptimizationResult r) =>
        r.getRoutes().Cast<ILogicEntityRoute>().Select(route => r.getOrderedRouteItems(route).Cast<ILogicRouteElementDetailItem>().Select(i => i.getElement().getId()).ToArray()).ToArray();

    // The construction hands its leftover nodes to ReassignPointFinder, which tries every position
    // and inserts at the cheapest. A twin of the last node of a route (same spot, same windows) is
    // cheapest next to it, so it must end up there, not at the front of the route.
    [Fact]
    public void ReinsertedNodeLandsAtItsCheapestPointNextToItsTwin()
    {
        var plan = Runs.Assess();
        var route = plan.getRoutes().Cast<ILogicEntityRoute>().First(rt => plan.getOrderedRouteItems(rt).size() >= 2);
        var items = plan.getOrderedRouteItems(route);
        var last = ((ILogicRouteElementDetailItem)items.get(items.size() - 1)).getElement();
        java.util.List hours = new java.util.ArrayList();
        hours.add(new OpeningHours(At(6, 8), At(6, 17)));
        hours.add(new OpeningHours(At(7, 8), At(7, 17)));
        java.util.List twin = new java.util.ArrayList();
        twin.add(new TimeWindowGeoNode("Twin", last.getLatitude(), last.getLongitude(), hours, Duration.ofMinutes(20), 1));
        var withTwin = Routes(Runs.Assess(plan.getResultEntity(), twin)).Single(rt => rt.Contains("Twin"));
        Assert.Equal(1, System.Math.Abs(System.Array.IndexOf(withTwin, "Twin") - System.Array.IndexOf(withTwin, last.getId())));
    }

    static TimeWindowGeoNode Node(string id, TimeWindowGeoNode followUp = null)
    {
        var node = Core.Tests.Build.Node(id, 50.9, 6.9);
        if (followUp != null) node.addSubsequentSlaveNode(followUp);
        return node;
    }

    // A repeated node added early must not run the one-time checks before the later nodes are in:
    // the follow-up S2, also given as an ordinary node after that, is still taken out and reported.
    [Fact]
    public void EarlyDuplicateLeavesTheFollowUpCheckForLaterNodes()
    {
        var arranger = new LinearEntityArranger();
        arranger.addOptimizationElement(Node("M1", Node("S1")));
        arranger.addOptimizationElement(Node("X"));
        arranger.addOptimizationElement(Node("X"));
        var s2 = Node("S2");
        arranger.addOptimizationElement(Node("M2", s2));
        arranger.addOptimizationElement(s2);
        Assert.Equal(new[] { "X", "S2" }, arranger.getDuplicateNodeIds().toArray().Cast<string>());
        Assert.False(arranger.getNodesSet().contains(s2));
    }

    // After reset the arranger reports only the new run's duplicates and checks its follow-ups again.
    [Fact]
    public void ResetArrangerChecksTheNextRunAfresh()
    {
        var arranger = new LinearEntityArranger();
        arranger.addOptimizationElement(Node("M1", Node("S1")));
        arranger.addOptimizationElement(Node("X"));
        arranger.addOptimizationElement(Node("X"));
        Assert.Equal(new[] { "X" }, arranger.getDuplicateNodeIds().toArray().Cast<string>());
        arranger.reset();
        var s2 = Node("S2");
        arranger.addOptimizationElement(Node("M2", s2));
        arranger.addOptimizationElement(s2);
        Assert.Equal(new[] { "S2" }, arranger.getDuplicateNodeIds().toArray().Cast<string>());
        Assert.False(arranger.getNodesSet().contains(s2));
    }
}
