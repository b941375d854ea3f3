// Operators and savings constructions, run on plans made by the single assessment.
using System.Linq;
using com.draravan.jopt.framework.body;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit.hours;
using com.draravan.jopt.member.unit.node.geo;
using com.draravan.jopt.member.unit.resource;
using com.draravan.jopt.revision.algorithm;
using com.draravan.jopt.revision.algorithm.Savings;
using com.draravan.jopt.revision.@operator.a.c;
using java.time;
using tec.units.ri.quantity;
using tec.units.ri.unit;
using Xunit;

namespace Core.Tests
{
    public class OperatorTests
    {
        // R works on 6 and 7 May, both shifts open for a stay, and its last shift holds stay
        // pillar P. Moving the stay onto P there must not reach for a route after R's last one.
        [Fact]
        public void StayAtPillarInTheLastShiftLeavesThePlanWhole()
        {
            // The optimization is created here so that its scheme's cost assessor can be reached
            // after the assessment.
            var opt = new Optimization();
            var r = Build.Assess(o =>
            {
                java.util.List hours = new java.util.ArrayList();
                foreach (var day in new[] { 6, 7 })
                {
                    var shift = new WorkingHours(Build.At(day, 8), Build.At(day, 17));
                    shift.setIsAvailableForStay(true);
                    hours.add(shift);
                }
                var resource = new CapacityResource("R", 50.9, 6.9, Duration.ofHours(13), Quantities.getQuantity(java.lang.Double.valueOf(1200.0), MetricPrefix.KILO(Units.METRE)), hours);
                // P is open only on 7 May, the day of R's last shift.
                var p = new PillarTimeWindowGeoNode("P", 50.95, 6.95, new OpeningHours(Build.At(7, 8), Build.At(7, 17)), Duration.ofMinutes(20), true);
                p.setIsStayNode(true);
                p.attachResource(resource);
                o.addElement(Build.Node("A", 51.0, 7.0));
                o.addElement(p);
                o.addElement(resource);
            }, opt);
            IEntity entity = r.getContainer().getEntity();
            // Precondition for the operator: P is among the pillars of the last route.
            Assert.Contains(entity.getRoutes().Cast<ILogicEntityRoute>().Last().getRoutePillars().Cast<object>(), x => ((PillarTimeWindowGeoNode)x).getId() == "P");
            var mutation = new StayOutMutationOperator(opt.getOptimizationScheme().getCostAssessor());
            // The operator is invoked 300 times on the same entity. The route count must hold on
            // every invocation.
            for (int i = 0; i < 300; i++)
            {
                java.util.List entities = new java.util.ArrayList();
                entities.add(entity);
                Assert.Equal(entity.getRouteCount(), ((IEntity)mutation.invoke(entities).get(0)).getRouteCount());
            }
        }

        // Both savings constructions may run without an optimization; they then build and settle
        // the example's plan with every node routed once.
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void SavingsConstructionRunsWithoutAnOptimization(bool clustered)
        {
            var opt = new ObservedOptimization();
            IEntity entity = Runs.Assess(opt: opt).getContainer().getEntity();
            var assessor = opt.getOptimizationScheme().getCostAssessor();
            // null stands in for the optimization.
            OptimizationAlgorithmBase savings = clustered ? new ClusteredSequentialSpaceSavingsAlgorithm(assessor, null) : new SequentialSavingsAlgorithm(assessor, null);
            java.util.List entities = new java.util.ArrayList();
            entities.add(entity);
            // The order is init, then the initial entities, then run.
            savings.init();
            savings.setInitialEntities(entities);
            savings.run();
            var ids = savings.getCurrentBestEntity().getRoutes().Cast<ILogicEntityRoute>().SelectMany(rt => rt.getRouteOptimizableElements().Cast<com.draravan.jopt.member.unit.IOptimizationElement>()).Select(e => e.getId());
            // Both sides are sorted, so routing order is ignored, but a node routed twice or left
            // out would fail the match.
            Assert.Equal(Runs.NodeIds.OrderBy(x => x), ids.OrderBy(x => x));
        }
    }
}
