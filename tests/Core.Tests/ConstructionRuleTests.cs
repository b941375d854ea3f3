using System.Linq;
using com.draravan.jopt.framework.body.scheme;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.hours;
using com.draravan.jopt.member.unit.node.geo;
using com.draravan.jopt.util.cluster.Linkage;
using com.draravan.jopt.util.spawn;
using java.time;
using Core.Tests;
using Xunit;

public class ConstructionRuleTests
{
    static TimeWindowGeoNode Open(string id, params int[] days)
    {
        java.util.List hours = new java.util.ArrayList();
        foreach (var day in days) hours.add(new OpeningHours(Build.At(day, 8), Build.At(day, 17)));
        // Every node has the same place and visit, so only their open days differ.
        return new TimeWindowGeoNode(id, 50.94, 6.96, hours, Duration.ofMinutes(20), 1);
    }

    // The example's 8 nodes and an optional ninth go over 4 routes, 2 each; the ninth is left
    // over and goes to the last route, as an optional element like those of any other slice.
    [Fact]
    public void OptionalLeftoverNodeStaysOptionalInTheLastRoute()
    {
        var extra = Open("Extra", 6, 7);
        extra.setIsOptional(true);
        var opt = new ObservedOptimization();
        Program.AddProblem(opt);
        // Added after the eight nodes of the problem, so it is the ninth element and the one left
        // over.
        opt.addElement(extra);
        opt.setOptimizationScheme(new EmptyScheme(opt));
        var routes = opt.startRunSync(60, java.util.concurrent.TimeUnit.SECONDS).getResultEntity().getRoutes().Cast<ILogicEntityRoute>().ToList();
        // Extra is absent from the regular elements of every route and sits in the optional list
        // of the last one.
        Assert.DoesNotContain(routes.SelectMany(r => r.getRouteOptimizableElements().Cast<IOptimizationElement>()), e => e.getId() == "Extra");
        Assert.Contains(routes.Last().getRouteOptionalOptimizableElements().Cast<IOptimizationElement>(), e => e.getId() == "Extra");
    }

    // A node open on 6 May against one open on 6, 7 and 8 May: they overlap 9 h, so the link
    // cost is 2 x (9 h + 27 h) / 9 h = 8, counting every window of the second node.
    [Fact]
    public void DutyOverlapCostCountsAllWindowsOfTheSecondNode()
    {
        // The argument order matters. With the nodes swapped, the windows of One would be counted
        // instead, giving 2 x (9 h + 9 h) / 9 h = 4.
        var cost = (java.lang.Long)LinkageFunctions.DutyOverlapFunction.apply(new ClusterPair(Open("One", 6)), new ClusterPair(Open("Three", 6, 7, 8)));
        Assert.Equal(8L, cost.longValue());
    }
}
