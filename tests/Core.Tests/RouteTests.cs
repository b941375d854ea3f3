using System.Linq;
using com.draravan.jopt.framework.body.scheme;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.Placement;
using com.draravan.jopt.member.unit.hours;
using com.draravan.jopt.member.unit.node.geo;
using com.draravan.jopt.member.unit.resource;
using Core.Tests;
using java.time;
using tec.units.ri.quantity;
using tec.units.ri.unit;
using Xunit;

public class RouteTests
{
    static ZonedDateTime At(int hour) => ZonedDateTime.of(2020, 5, 6, hour, 0, 0, 0, ZoneId.of("Europe/Berlin"));

    // Three joint-visit nodes at one place form one run of 3, worth 3 * 3 * 10 * 0.5 = 45 off the
    // route's cost, whether the resource starts there (the first node lies within the radius) or
    // in Essen (the first node starts the run from afar).
    [Theory]
    [InlineData(50.9333, 6.95)]
    [InlineData(51.45, 7.0167)]
    public void OneRunOfJointVisitNodesEarnsItsBonus(double lat, double lon)
    {
        var p = new ObservedOptimization();
        p.addElement(EventsKit.Props(("JOpt.JointVisitDuration.routeTimeBonusFactor", "0.5")));
        foreach (var id in new[] { "J1", "J2", "J3" })
        {
            java.util.List hours = new java.util.ArrayList();
            hours.add(new OpeningHours(At(8), At(17)));
            var node = new TimeWindowGeoNode(id, 50.9333, 6.95, hours, Duration.ofMinutes(20), 1);
            node.setJointVisitDuration(Duration.ofMinutes(10));
            p.addElement(node);
        }
        java.util.List working = new java.util.ArrayList();
        working.add(new WorkingHours(At(8), At(17)));
        p.addElement(new CapacityResource("Jupiter", lat, lon, Duration.ofHours(13),
            Quantities.getQuantity(java.lang.Double.valueOf(1200.0), MetricPrefix.KILO(Units.METRE)), working));
        p.setOptimizationScheme(new EmptyScheme(p));

        var r = EventsKit.Run(p);

        var route = r.getRoutes().Cast<ILogicEntityRoute>().Single();
        Assert.Equal(3, r.getOrderedRouteItems(route).size());
        Assert.Equal(-45.0, route.getRouteCostAndViolationController().getCostMisc(), 6);
    }

    // Matching a copy's route to the reference route strips the fixed (none-optimizable) element it
    // brings from the copy's other route, so the element is held by one route only.
    [Fact]
    public void RedistributedFixedElementLeavesTheCopysOtherRoute()
    {
        var opt = new ObservedOptimization();
        IEntity reference = Runs.Assess(opt: opt).getResultEntity();
        IEntity copy = reference.copy();
        var x = (IOptimizationElement)reference.getRoute(1).getRouteOptimizableElements().get(0);
        var fixedX = new java.util.ArrayList();
        fixedX.add(x);
        reference.getRoute(1).removeAllFromOptimizableElements(fixedX);
        reference.getRoute(0).addAllToNoneOptimizableElements(fixedX);
        copy.getRoute(1).removeAllFromOptimizableElements(fixedX);
        copy.getRoute(1).addAllToNoneOptimizableElements(fixedX);
        java.util.List entities = new java.util.ArrayList();
        entities.add(reference);
        entities.add(copy);

        new RouteRedistributor().RedistributeEntityRoutes(entities, 0, opt.getOptimizationScheme().getCostAssessor(),
            java.util.Optional.empty(), java.util.Optional.empty(), false);

        Assert.Single(copy.getRoutes().Cast<ILogicEntityRoute>(), rt => rt.getRouteNoneOptimizableElements().contains(x));
    }
}
