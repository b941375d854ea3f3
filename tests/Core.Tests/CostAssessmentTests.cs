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
        /// <summary>
        /// Only the first route is read; these problems have a single resource.
        /// </summary>
        static ILogicRouteCostAndViolationController Costs(IOptimizationResult r) =>
            ((com.draravan.jopt.member.bucket.route.ILogicEntityRoute)r.getRoutes().get(0)).getRouteCostAndViolationController();

        // Node B in Berlin, served by a resource from Cologne.
        static IOptimizationResult Berlin(CapacityResource resource, params (string, string)[] props) => Build.Assess(o =>
        {
            // The properties, when given, are added before the node and the resource.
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
            // The window runs 9:00 to 9:10, but the visit takes 20 minutes and counts within the
            // window (set below), so the visit ends after it closes.
            hours.add(new OpeningHours(Build.At(6, 9), ZonedDateTime.of(2020, 5, 6, 9, 10, 0, 0, Build.Berlin)));
            var node = new TimeWindowGeoNode("A", 50.9, 6.9, hours, Duration.ofMinutes(20), 1);
            node.setIsDutyHoursIncludesVisitDuration(true);
            var r = Build.Assess(o =>
            {
                o.addElement(node);
                o.addElement(Build.Resource("R", 50.9, 6.9));
            });
            var a = Build.Item(r, "A");
            // 3600000 ms is one hour of waiting before the window opens at 9:00.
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
            // Capacity 10 with an initial load of 8 leaves room for 2, so picking up 5 puts on
            // only 2.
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
            // Berlin lies hundreds of kilometres from the start, well past 10 km.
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
            // Both types are 2, but the importance is applied once: 2 * 3 = 6, not 2 * 3 * 2.
            a.setLastNodeInRouteImportance(2);
            var r = Build.Assess(o =>
            {
                o.addElement(a);
                // With a second node, A cannot be both first and last.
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
            // One working hour is far too short for Cologne to Berlin, and a 10-minute first-node
            // radius is exceeded too, so both costs are charged.
            var resource = Build.Resource("R", 50.9, 6.9, maxHours: 1);
            resource.setMaxDrivingTimeFirstNode(Duration.ofMinutes(10));
            var c = Costs(Berlin(resource));
            // The route cost is just these three parts. The radius cost has no term of its own
            // here, so counting it again would break the equality.
            Assert.Equal(c.getCostDistance() + c.getCostRouteTime() + c.getCostMaxRouteTime(), c.getCost(), 6);
        }

        // The distance pattern weight scales the pattern cost.
        [Fact]
        public void DistancePatternWeightScalesItsCost()
        {
            // Each call builds the same three-node problem; only the weight differs.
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

        // A converger whose onConverged future is still running.
        sealed class SlowConverger : com.draravan.jopt.util.costconverger.AbstractCostConverger
        {
            public SlowConverger(IOptimization io) : base(io) { }
            public override double getConvergenceCost(IOptimizationProgress iop) => 1.0;
            /// <summary>
            /// This future is never completed, so onConverged stays running for the whole test.
            /// </summary>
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
            // Two seconds outlasts the loop below, so the timeout cannot end onConverged early.
            converger.setOnConvergedTimeOut(2, java.util.concurrent.TimeUnit.SECONDS);
            var statuses = EventCollector.On(opt.getOptimizationEvents().han);
            // Four identical costs would reach the threshold of 1 several times. The unfinished
            // future allows only one report.
            for (int i = 0; i < 4; i++)
                opt.getOptimizationEvents().hak.onNext(new OptimizationProgress(EventsKit.EntityA.Value, opt, "SA", 50.0, "PC 50"));
            Assert.Equal(1, statuses.Codes.Count(c => c == StatusCode.EXTERNAL_STATUS_EVENT.getCode()));
        }
    }
}
