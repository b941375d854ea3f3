using System.Collections.Generic;
using System.Linq;
using com.draravan.jopt.framework.body;
using com.draravan.jopt.framework.body.scheme;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit.filter.auto;
using com.draravan.jopt.member.unit.filter.auto.filternodeconstraint;
using com.draravan.jopt.member.unit.resource;
using tec.units.ri.quantity;
using tec.units.ri.unit;
using com.draravan.jopt.framework.stream.info.autofilter;
using com.draravan.jopt.member.unit.condition.type;
using com.draravan.jopt.member.unit.filter.auto.reason;
using com.draravan.jopt.member.unit.hours;
using com.draravan.jopt.member.unit.node.geo;
using java.time;
using Core.Tests;
using Xunit;

// A runner host that records the node filtering events reaching its own callback.
public class FilteringRunnerHost : RunnerHost
{
    public readonly List<NodeFilteringEvent> Filterings = new List<NodeFilteringEvent>();
    public override void onNodeFiltering(NodeFilteringEvent e) { lock (Filterings) Filterings.Add(e); }
}

public class AutoFilterTests
{
    // J12: with the auto filter on, a node of the user's plan that cannot be served (open only on
    // a day no resource works, or needing a skill no resource has) is filtered during the
    // algorithms' run: it ends up unassigned with its reason, streamed to the node-filtering
    // subject and to onNodeFiltering. An early arrival within the margin (seconds) is no violation
    // (what the run makes of the node then depends on its random moves).
    [Theory]
    [InlineData(false, "0", "EARLY")]
    [InlineData(true, "0", "CONDITION")]
    [InlineData(false, "1000000", null)]
    public void UnservableNodeIsFilteredDuringTheRun(bool needsSkill, string earlyMargin, string reason)
    {
        java.util.List hours = new java.util.ArrayList();
        var zone = ZoneId.of("Europe/Berlin");
        int day = needsSkill ? 6 : 9; // the resources work on 6 and 7 May
        hours.add(new OpeningHours(ZonedDateTime.of(2020, 5, day, 8, 0, 0, 0, zone), ZonedDateTime.of(2020, 5, day, 17, 0, 0, 0, zone)));
        var node = new TimeWindowGeoNode("Bad", 50.94, 6.96, hours, Duration.ofMinutes(20), 1);
        if (needsSkill)
        {
            var skill = new TypeConstraint();
            skill.addType("Plumber");
            node.addConstraint(skill);
        }
        var first = EventsKit.Assessment(new Optimization());
        first.addElement(node);
        var given = EventsKit.Run(first);
        Assert.Contains("Bad", Runs.RouteNodeIds(given)); // the user's plan serves it
        var opt = new FilteringRunnerHost();
        var subject = EventCollector.On(opt.getOptimizationEvents().nodeFilteringSubject());
        opt.addElement(EventsKit.Props(("JOpt.AutoFilter", "true"), ("JOpt.AutoFilter.EarlyArrivalMargin", earlyMargin)));

        var r = Runs.RunAlgorithms(opt, null, given.getResultEntity());

        Assert.Equal(opt.Filterings.Cast<object>(), subject.Items);
        if (reason == null)
        {
            Assert.DoesNotContain(opt.Filterings.SelectMany(e => e.getFilterReasons().toArray().Cast<INodeFilterReason>()), x => x.getDescription() == "EARLY");
            return;
        }
        // The run's random moves may filter other nodes too; the unservable one is always among them.
        Assert.Contains("Bad", Runs.UnassignedIds(r));
        Assert.Contains(opt.Filterings.SelectMany(e => e.getFilterReasons().toArray().Cast<INodeFilterReason>()),
            x => (x.getNode().getId(), x.getDescription()) == ("Bad", reason));
    }

    // Outside forced mode the resource's acceptable over-distance is the margin, even when a strict
    // limit is set too: with 10000 km acceptable, dropping the first of the stops of a route far
    // over its 1 km limit already ends the step-by-step check.
    [Fact]
    public void NonForcedDistanceFilterKeepsTheAcceptableMargin()
    {
        var zone = ZoneId.of("Europe/Berlin");
        var opt = new Optimization();
        foreach (var (id, lat, lon) in new[] { ("Essen", 51.45, 7.0167), ("Wuppertal", 51.2667, 7.1833), ("Dueren", 50.8, 6.4833) })
        {
            java.util.List hours = new java.util.ArrayList();
            hours.add(new OpeningHours(ZonedDateTime.of(2020, 5, 6, 8, 0, 0, 0, zone), ZonedDateTime.of(2020, 5, 6, 17, 0, 0, 0, zone)));
            opt.addElement(new TimeWindowGeoNode(id, lat, lon, hours, Duration.ofMinutes(20), 1));
        }
        java.util.List working = new java.util.ArrayList();
        working.add(new WorkingHours(ZonedDateTime.of(2020, 5, 6, 8, 0, 0, 0, zone), ZonedDateTime.of(2020, 5, 6, 17, 0, 0, 0, zone)));
        var resource = new CapacityResource("Jupiter", 50.9333, 6.95, Duration.ofHours(13),
            Quantities.getQuantity(java.lang.Double.valueOf(1.0), MetricPrefix.KILO(Units.METRE)), working);
        resource.setAcceptableOverdistance(Quantities.getQuantity(java.lang.Double.valueOf(10000.0), MetricPrefix.KILO(Units.METRE)));
        resource.setStrictOverdistanceLimit(Quantities.getQuantity(java.lang.Double.valueOf(0.0), Units.METRE));
        opt.addElement(resource);
        opt.setOptimizationScheme(new EmptyScheme(opt));
        var entity = EventsKit.Run(opt).getResultEntity();
        var route = entity.getRoutes().Cast<ILogicEntityRoute>().Single();
        java.util.List groups = new java.util.ArrayList();
        foreach (var element in route.getRouteOptimizableElements().toArray())
        {
            java.util.List constraints = new java.util.ArrayList();
            constraints.add(new MaximalDistanceExceededAutoFilterConstraint());
            ((com.draravan.jopt.member.unit.node.INode)element).getAutoFilterViolationCollector().invokeAutoFilterConstraintsFromUser(constraints);
            java.util.List group = new java.util.ArrayList();
            group.add(element);
            groups.add(group);
        }

        var dropped = AutoFilterHelper.AssessGroupsIteratively(groups, opt.getOptimizationScheme().getCostAssessor(), opt.getPropertyProvider(),
            entity, route, opt.getNodeConnector(), ikvm.@internal.ClassLiteral<MaximalDistanceExceededAutoFilterConstraint>.Value, false);

        Assert.Equal(1, dropped.size());
    }
}
