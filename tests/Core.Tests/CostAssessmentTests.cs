// Tests of the cost assessment: the time window and load of a stop, node and route cost parts, and
// the cost converger.
using System.Linq;
using com.draravan.jopt.framework.body;
using com.draravan.jopt.framework.codedefinition;
using com.draravan.jopt.framework.outcomewrapper;
using com.draravan.jopt.member.bucket.route.controller.costandviolation;
using com.draravan.jopt.member.unit.hours;
using com.draravan.jopt.member.unit.node.geo;
using com.draravan.jopt.member.unit.resource;
using java.time;
using tec.units.ri.quantity;
using tec.units.ri.unit;
using Xunit;

namespace Core.Tests
{
    public class CostAssessmentTests
    {
        static ILogicRouteCostAndViolationController Costs(IOptimizationResult r) =>
            ((com.draravan.jopt.member.bucket.route.ILogicEntityRoute)r.getRoutes().get(0)).getRouteCostAndViolationController();

        // Node B in Berlin, served by a resource from Cologne.
        static IOptimizationResult Berlin(CapacityResource resource, params (string, string)[] props) => Build.Assess(o =>
        {
            if (props.Length > 0) o.addElement(EventsKit.Props(props));
            o.addElement(Build.Node("B", 52.5, 13.4));
            o.addElement(resource);
        });

        // A window that needs a wait and then closes before the visit ends: the early candidate
        // (waiting, no deviation) is still compared after the late one has set the idle time.
        [Fact]
        public void WaitingWindowIsStillAnEarlyCandidate()
        {
            java.util.List hours = new java.util.ArrayList();
            hours.add(new OpeningHours(Build.At(6, 9), ZonedDateTime.of(2020, 5, 6, 9, 10, 0, 0, Build.Berlin)));
            var node = new TimeWindowGeoNode("A", 50.9, 6.9, hours, Duration.ofMinutes(20), 1);
            node.setIsDutyHoursIncludesVisitDuration(true);
            var r = Build.Assess(o =>
            {
                o.addElement(node);
                o.addElement(Build.Resource("R", 50.9, 6.9));
            });
            var a = Build.Item(r, "A");
            Assert.Equal(3600000L, a.getIdleTime());
            Assert.Equal(0L, a.getLateDeviation());
        }

        // The load change of a stop is what it really took off or put on: unloading 5 of a load of 3
        // takes off 3, picking up 5 with room for 2 puts on 2.
        [Theory]
        [InlineData(3.0, 5.0, -3.0)]
        [InlineData(8.0, -5.0, 2.0)]
        public void ClampedLoadChangeHasTheSignOfWhatWasApplied(double initial, double nodeLoad, double change)
        {
            var node = Build.Node("A", 50.9, 6.9);
            node.setLoad(new[] { nodeLoad });
            var resource = Build.Resource("R", 50.9, 6.9);
            resource.setCapacity(new[] { 10.0 });
            resource.setInitialLoad(new[] { initial });
            var r = Build.Assess(o =>
            {
                o.addElement(node);
                o.addElement(resource);
            });
            Assert.Equal(new[] { change }, Build.Item(r, "A").getLoadChange());
        }

        // The only stop is also the last one: a last-node radius of 10 km is charged for it.
        [Fact]
        public void LastNodeRadiusIsChecked()
        {
            var resource = Build.Resource("R", 50.9, 6.9);
            resource.setMaxDrivingDistanceLastNode(Quantities.getQuantity(java.lang.Double.valueOf(10.0), MetricPrefix.KILO(Units.METRE)));
            Assert.True(Costs(Berlin(resource)).getCostMaxRouteDistance() > 0.0);
        }

        // Node A wants to be first and last (type 2); one of them always fails. Its importance 3
        // weighs the type cost once: 2 * 3 = 6.
        [Fact]
        public void NodeTypeCostIsWeighedByImportanceOnce()
        {
            java.util.List hours = new java.util.ArrayList();
            hours.add(new OpeningHours(Build.At(6, 8), Build.At(6, 17)));
            var a = new TimeWindowGeoNode("A", 50.95, 6.95, hours, Duration.ofMinutes(20), 3);
            a.setFirstNodeInRouteImportance(2);
            a.setLastNodeInRouteImportance(2);
            var r = Build.Assess(o =>
            {
                o.addElement(a);
                o.addElement(Build.Node("B", 51.0, 7.0));
                o.addElement(Build.Resource("R", 50.9, 6.9));
            });
            Assert.Equal(6.0, Costs(r).getCostNodeType(), 6);
        }

        // A route over its one working hour whose first stop is also beyond the driving-time radius:
        // the radius cost, kept with the max route time cost, is counted once in the route cost.
        [Fact]
        public void RadiusCostIsCountedOnceWithTheOvertime()
        {
            var resource = Build.Resource("R", 50.9, 6.9, maxHours: 1);
            resource.setMaxDrivingTimeFirstNode(Duration.ofMinutes(10));
            var c = Costs(Berlin(resource));
            Assert.Equal(c.getCostDistance() + c.getCostRouteTime() + c.getCostMaxRouteTime(), c.getCost(), 6);
        }

        // The distance pattern weight scales the pattern cost.
        [Fact]
        public void DistancePatternWeightScalesItsCost()
        {
            double Pattern(string weight) => Costs(Build.Assess(o =>
            {
                o.addElement(EventsKit.Props(("JOptWeight.DistanceVariationPattern", weight)));
                o.addElement(Build.Node("A", 50.95, 6.95));
                o.addElement(Build.Node("B", 51.5, 7.5));
                o.addElement(Build.Node("C", 51.0, 7.0));
                o.addElement(Build.Resource("R", 50.9, 6.9));
            })).getCostRouteDistancePattern();
            Assert.Equal(2 * Pattern("1.0"), Pattern("2.0"), 6);
        }

        // Hours and kilometres are charged at the route's own rates: 2 h at 20 per hour is 40,
        // 3 km at 4 per km is 12.
        [Fact]
        public void HourAndKilometreCostsUseTheRouteRates()
        {
            var resource = Build.Resource("R", 50.9, 6.9);
            resource.setPerHourCost(20.0);
            resource.setPerKilometerCost(4.0);
            var route = (com.draravan.jopt.member.bucket.route.ILogicEntityRoute)Berlin(resource).getRoutes().get(0);
            var adjuster = new com.draravan.jopt.assessment.costadjustment.EntityCostAdjuster();
            Assert.Equal(40.0, adjuster.getAdjustedCost(route, 2.0, com.draravan.jopt.assessment.costadjustment.EntityCostAdjuster.TIME_UNIT_H), 6);
            Assert.Equal(12.0, adjuster.getAdjustedCost(route, 3.0, com.draravan.jopt.assessment.costadjustment.EntityCostAdjuster.DISTANCE_UNIT_KM), 6);
        }

        // A closed route's clock ends when the drive back ends: the last departure plus the return
        // transit, counted once.
        [Fact]
        public void ClosedRouteClockEndsWithOneReturnTransit()
        {
            var route = (com.draravan.jopt.member.bucket.route.ILogicEntityRoute)Berlin(Build.Resource("R", 50.9, 6.9)).getRoutes().get(0);
            var details = route.getJoinedDetailController();
            Assert.True(route.isClosedRoute() && details.getTerminationTransitTime() > 0);
            Assert.Equal(route.getEffectiveRouteStopTime(), details.getCurAbsoluteClockTime());
            // The route's totals hold the return once as well.
            Assert.Equal((route.getEffectiveRouteStopTime() - route.getEffectiveRouteStartTime()) / 1000d, details.getTotalRouteTimeSeconds(), 0);
            Assert.Equal(details.getCurDistance(), route.getTotalRouteDistanceMeter(), 3);
        }

        // Load left on a resource depot at the route end (4 of Fresh) is charged as capacity
        // cost; the distance cost stays what the distance gave.
        [Fact]
        public void DepotLoadAtRouteEndIsChargedAsCapacity()
        {
            var route = (com.draravan.jopt.member.bucket.route.ILogicEntityRoute)Berlin(Build.Resource("R", 50.9, 6.9)).getRoutes().get(0);
            var depot = new com.draravan.jopt.member.unit.pnd.depot.resource.simple.SimpleResourceDepot("D", 10);
            depot.add(new com.draravan.jopt.member.unit.pnd.capacity.simple.SimpleLoadCapacity("Fresh", 10, 4));
            route.getJoinedDetailController().setCurResourceDepot(depot);
            var c = route.getRouteCostAndViolationController();
            double distance = c.getCostDistance(), capacity = c.getCostCapacity();
            new com.draravan.jopt.assessment.costassessorrestriction.routelevel.ResourceDepotRestriction(null).invokeRestriction(java.util.Optional.empty(), route, null, false);
            Assert.Equal(distance, c.getCostDistance(), 6);
            Assert.Equal(capacity + 4.0, c.getCostCapacity(), 6);
        }

        // Pillar P is R's first pillar, with a 30-minute start reduction for driving only. Reached
        // at 08:10 after a 2 h drive, the drive began 110 minutes before the 08:00 start: the 80
        // minutes beyond the reduction push the arrival to 09:30.
        [Fact]
        public void DrivingBeyondThePillarReductionDelaysTheArrival()
        {
            var opt = new Optimization();
            var resource = Build.Resource("R", 50.9, 6.9);
            resource.setMaxRouteStartReductionTimePillar(Duration.ofMinutes(30), true);
            var p = new com.draravan.jopt.member.unit.node.geo.PillarTimeWindowGeoNode("P", 50.95, 6.95, new OpeningHours(Build.At(6, 8), Build.At(6, 17)), Duration.ofMinutes(20), true);
            p.attachResource(resource);
            var r = Build.Assess(o =>
            {
                o.addElement(p);
                o.addElement(resource);
            }, opt);
            var route = r.getRoutes().Cast<com.draravan.jopt.member.bucket.route.ILogicEntityRoute>().First(x => x.hasRoutePillars());
            var holder = new com.draravan.jopt.assessment.costassessor.EvaluatedNodeDataHolder();
            new com.draravan.jopt.assessment.costassessor.RouteNodeCostAssessor().EvaluateNode(opt.getPropertyProvider(), route, 0.0, 7200000L, p, holder, Build.At(6, 8).toInstant().toEpochMilli() + 600000L, false);
            Assert.Equal(ZonedDateTime.of(2020, 5, 6, 9, 30, 0, 0, Build.Berlin).toInstant().toEpochMilli(), holder.getArrivalTime());
        }

        // A converger whose onConverged future is still running.
        sealed class SlowConverger : com.draravan.jopt.util.costconverger.AbstractCostConverger
        {
            public SlowConverger(IOptimization io) : base(io) { }
            public override double getConvergenceCost(IOptimizationProgress iop) => 1.0;
            public override java.util.concurrent.CompletableFuture onConverged(IOptimization io) => new java.util.concurrent.CompletableFuture();
        }

        // While onConverged has not finished, further unchanged costs report no new convergence.
        [Fact]
        public void ConvergenceFiresOnceWhileOnConvergedRuns()
        {
            var opt = new EventRecordingOptimization();
            var converger = new SlowConverger(opt);
            converger.addExecutionAlgorithm("SA");
            converger.setConvergenceThreshold(1);
            converger.setOnConvergedTimeOut(2, java.util.concurrent.TimeUnit.SECONDS);
            var statuses = EventCollector.On(opt.getOptimizationEvents().han);
            for (int i = 0; i < 4; i++)
                opt.getOptimizationEvents().hak.onNext(new OptimizationProgress(EventsKit.EntityA.Value, opt, "SA", 50.0, "PC 50"));
            Assert.Equal(1, statuses.Codes.Count(c => c == StatusCode.EXTERNAL_STATUS_EVENT.getCode()));
        }
    }
}
