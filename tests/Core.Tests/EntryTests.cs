// Tests of the entries made public because nothing created them: result analysis (J24), the auto
// filter converger (J20), route filtering (J26), the entity reviser (J25) and schemes (J10).
using System;
using System.Linq;
using com.draravan.jopt.framework.body;
using com.draravan.jopt.framework.body.scheme;
using com.draravan.jopt.framework.outcomewrapper;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.revision.algorithm;
using com.draravan.jopt.util.optimizationresultanalyzer.advantages.Comparison;
using com.draravan.jopt.util.optimizationresultanalyzer.advantages.Costs.Comparison;
using com.draravan.jopt.util.optimizationresultanalyzer.exceptions;
using Xunit;

namespace Core.Tests
{
    // An optimization whose current algorithm is given (a real one runs only with a licence).
    public class AlgorithmAtHandOptimization : Optimization
    {
        public IOptimizationAlgorithm Current;
        public override IOptimizationAlgorithm getCurrentOptimizationAlgo() => Current;
    }

    public class EntryTests
    {
        // Two nodes and one resource; closeB closes node B early enough to make it late;
        // twoResources adds a second resource, so there is one route more.
        static IOptimizationResult Result(int closeB = 17, string resource = "R", bool twoResources = false) => Build.Assess(o =>
        {
            o.addElement(Build.Node("A", 50.9, 6.9));
            o.addElement(Build.Node("B", 52.5, 13.4, 8, closeB));
            o.addElement(Build.Resource(resource, 50.9, 6.9));
            if (twoResources) o.addElement(Build.Resource("S", 52.5, 13.4));
        });

        // The analyzer joins the per-route comparisons into one job advantage with the violation
        // summaries of base, compare and their difference; equal results give none.
        [Theory]
        [InlineData(17, false)]
        [InlineData(10, true)]
        public void RouteAdvantageAnalyzerJoinsTheRouteComparisons(int closeB, bool advantage)
        {
            var baseResult = Result();
            var compare = Result(closeB);
            var result = new RouteAdvantageAnalyzer(baseResult, compare).GetAdvantageResult();
            Assert.Equal(advantage, result.isPresent());
            if (!advantage) return;
            var job = (JobAdvantageResult)result.get();
            Assert.True(job.CompareCost() > job.BaseCost());
            Assert.Contains("late", job.Labels().Cast<string>());
            Assert.Equal(0, ((com.draravan.jopt.member.unit.violation.IViolationMetrics)job.BaseViolation().get()).GetNumViolations());
            Assert.True(((com.draravan.jopt.member.unit.violation.IViolationMetrics)job.CompareViolation().get()).GetNumViolations() > 0);
        }

        [Theory]
        [InlineData("S", false, "different visitors")]
        [InlineData("R", true, "different number of routes")]
        public void RouteAdvantageAnalyzerRefusesOtherStructures(string resource, bool twoResources, string message)
        {
            var ex = Assert.Throws<ResultStructureNotMatchingException>(() => new RouteAdvantageAnalyzer(Result(), Result(17, resource, twoResources)));
            Assert.Contains(message, ex.Message);
        }

        // On convergence the auto filter converger asks the current algorithm's auto filter to run
        // and hands back its future; an algorithm without one, or no optimization, is refused.
        [Theory]
        [InlineData(1, null)]
        [InlineData(0, "AutoFilter not present")]
        [InlineData(-1, "Optimization cannot be null")]
        public void AutoFilterConvergerRunsTheAutoFilter(int algorithm, string error)
        {
            var opt = new AlgorithmAtHandOptimization();
            var scheme = Created(opt, new DefaultOptimizationScheme(opt));
            if (algorithm >= 0) opt.Current = (IOptimizationAlgorithm)scheme.getOptimizationAlgorithms().get(algorithm);
            var converger = new com.draravan.jopt.util.costconverger.AutoFilterConverger(opt);
            if (error != null)
            {
                var ex = Assert.ThrowsAny<Exception>(() => converger.onConverged(algorithm < 0 ? null : opt));
                Assert.Contains(error, ex.Message);
                return;
            }
            var future = converger.onConverged(opt);
            // The filter's requested run, done at the algorithm's next post step (unlike the
            // completed future of the base converger).
            Assert.False(future.isDone());
        }

        // The filter replaces the work entity by one with the kept routes only, renumbered from 0.
        [Theory]
        [InlineData(true, "Jupiter", "Jupiter#0,Jupiter#1")]
        [InlineData(false, "Jupiter", "Saturn#0,Saturn#1")]
        [InlineData(true, "Nobody", "")]
        [InlineData(false, "Nobody", "Jupiter#0,Jupiter#1,Saturn#2,Saturn#3")]
        public void RouteFilterKeepsOrRemovesRoutesByResource(bool keep, string resource, string routes)
        {
            var opt = new Optimization();
            Build.Assess(o => Program.AddProblem(o), opt);
            var ids = new java.util.ArrayList();
            ids.add(resource);
            if (keep) com.draravan.jopt.util.RouteFiltering.RouteFilter.KeepRoutes(opt, ids);
            else com.draravan.jopt.util.RouteFiltering.RouteFilter.RemoveRoutes(opt, ids);
            Assert.Equal(routes, string.Join(",", opt.getWorkEntity().getRoutes().Cast<ILogicEntityRoute>()
                .Select(r => ((IOptimizationElement)r.getCurrentVisitingResource()).getId() + "#" + r.getRouteId())));
        }

        [Fact]
        public void RouteFilterNeedsASolution()
        {
            var ex = Assert.ThrowsAny<Exception>(() => com.draravan.jopt.util.RouteFiltering.RouteFilter.KeepRoutes(new Optimization(), new java.util.ArrayList()));
            Assert.Contains("valid solution", ex.Message);
        }

        // The reviser runs its entity stage (one ActionRequired per broken hard constraint), then
        // assesses the staged entity once more in an optimization of its own, which leaves a node
        // with a broken hard constraint unassigned.
        [Theory]
        [InlineData("Plumber", 0, "A")]
        [InlineData("Electrician", 1, "")]
        public void EntityReviserStagesAndReassesses(string skill, int warnings, string routed)
        {
            var opt = new Optimization();
            var constraint = new com.draravan.jopt.member.unit.condition.type.TypeConstraint();
            constraint.addType("Plumber");
            var r = Build.Assess(o =>
            {
                var node = Build.Node("A", 50.9, 6.9);
                node.addConstraint(constraint);
                var resource = Build.Resource("R", 50.9, 6.9);
                var qualification = new com.draravan.jopt.member.unit.condition.type.TypeQualification();
                qualification.addType(skill);
                resource.addQualification(qualification);
                o.addElement(node);
                o.addElement(resource);
            }, opt);
            constraint.setIsHard(true);
            var reviser = new com.draravan.jopt.revision.algorithm.EntityAssessment.EntityReviser();
            reviser.InitEntityStage(opt.getOptimizationScheme().getCostAssessor(), java.util.Optional.of(opt));
            var pair = reviser.ReviseEntity(r.getContainer().getEntity());
            var actions = ((java.util.Collection)pair.getValue()).toArray();
            Assert.Equal(warnings, actions.Length);
            Assert.All(actions, a => Assert.IsType<com.draravan.jopt.util.Scheduling.Warnings.ActionRequired>(a));
            var entity = (com.draravan.jopt.member.bucket.entity.IEntity)pair.getKey();
            Assert.NotSame(r.getContainer().getEntity(), entity);
            Assert.Equal(routed, string.Join(",", entity.getRoutes().Cast<ILogicEntityRoute>().SelectMany(x => x.getRouteOptimizableElements().Cast<IOptimizationElement>()).Select(e => e.getId())));
        }

        // The schemes' algorithms in run order and each one's post steps, after create().
        [Theory]
        [InlineData("comprehensive", "GreedyAlgorithm[];SimulatedAnnealing[PerformanceAveragingAlgorithm,AutoFilterOptimizer,UnassignNodesAlgorithm];GeneticEvolution[PerformanceAveragingAlgorithm,AutoFilterOptimizer,UnassignNodesAlgorithm]")]
        [InlineData("reflective", "GreedyAlgorithm[];SimulatedAnnealing[UnassignNodesAlgorithm];SimulatedAnnealing[AutoFilterOptimizer,UnassignNodesAlgorithm]")]
        [InlineData("reflective-fallback", "GreedyAlgorithm[];SimulatedAnnealing[UnassignNodesAlgorithm];GeneticEvolution[AutoFilterOptimizer,UnassignNodesAlgorithm]")]
        [InlineData("timed", "GreedyAlgorithm[];SimulatedAnnealing[AutoFilterOptimizer,UnassignNodesAlgorithm,EntityOptimizer];GeneticEvolution[AutoFilterOptimizer,UnassignNodesAlgorithm,EntityOptimizer]")]
        [InlineData("custom-node", "ClusteredSequentialSpaceSavingsAlgorithm[];SimulatedAnnealing[AutoFilterOptimizer,UnassignNodesAlgorithm];GeneticEvolution[AutoFilterOptimizer,UnassignNodesAlgorithm]")]
        public void SchemesCreateTheirAlgorithms(string kind, string expected)
        {
            var opt = new Optimization();
            Program.AddProblem(opt);
            BaseOptimizationScheme scheme = kind switch
            {
                "comprehensive" => new ComprehensiveScheme(opt, true, com.draravan.jopt.revision.algorithm.OperatorTuning.OperatorProbabilityTuner.builder()
                    .SetMinProbabilityValue(0.1).SetMaxProbabilityValue(0.9).SetTuningWeightageForCost(1).SetProbabilityWeightageForPrevious(0.5)
                    .SetCanDeactivateOperators(false).SetInDebug(false).Build()),
                "reflective" => new ReflectiveAlgorithmScheme(opt, ikvm.@internal.ClassLiteral<com.draravan.jopt.revision.algorithm.Annealing.SimulatedAnnealing>.Value),
                "reflective-fallback" => new ReflectiveAlgorithmScheme(opt, ikvm.@internal.ClassLiteral<string>.Value),
                "timed" => new TimedRevisionScheme(opt),
                _ => new CustomNodeRestrictionScheme(opt),
            };
            Created(opt, scheme);
            Assert.Equal(expected, string.Join(";", scheme.getOptimizationAlgorithms().Cast<IOptimizationAlgorithm>()
                .Select(a => a.GetType().Name + "[" + string.Join(",", a.getPostStepManager().Cast<object>().Select(p => p.GetType().Name)) + "]")));
        }

        // What a start does before the licence check: the scheme's assessor, then create().
        static BaseOptimizationScheme Created(Optimization opt, BaseOptimizationScheme scheme)
        {
            opt.setOptimizationScheme(scheme);
            scheme.initAssessor(opt.getOptimizationSetup().getPropertyProvider(), new com.draravan.jopt.member.unit.nodeedge.NodeEdgeConnector(), new com.draravan.jopt.member.unit.unassign.NodeUnassigner(opt));
            scheme.create();
            return scheme;
        }
    }
}
