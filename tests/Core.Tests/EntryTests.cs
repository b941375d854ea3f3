// Tests of the entries made public because nothing created them: the auto filter converger (J20),
// route filtering (J26) and schemes (J10). (J23, J24, J25: AnalysisTests.)
using System;
using System.Collections.Generic;
using System.Linq;
using com.draravan.jopt.framework.body;
using com.draravan.jopt.framework.body.scheme;
using com.draravan.jopt.framework.codedefinition;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.revision.algorithm;
using com.draravan.jopt.revision.algorithm.Objectives;
using com.google.common.collect;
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
        // Each error of the entity checks is found by its own code and says its own message.
        [Fact]
        public void EntityCheckErrorsHaveTheirOwnCodeAndMessage()
        {
            var checks = ErrorCode.values().Where(e => e.name().StartsWith("ENTITY_CORRUPT")).ToArray();
            Assert.All(checks, e => Assert.Same(e, checks.Single(c => c.getCode() == e.getCode())));
            Assert.Equal(checks.Length, checks.Select(e => e.getCodeMessage()).Distinct().Count());
        }

        // On convergence of the annealing's job cost the auto filter converger has the running
        // algorithm's auto filter run at its next step (the auto filter itself is off).
        [Fact]
        public void AutoFilterConvergerRunsTheAutoFilter()
        {
            var opt = new RunnerHost();
            var converger = new com.draravan.jopt.util.costconverger.AutoFilterConverger(opt);
            converger.addExecutionAlgorithm("SimulatedAnnealing");
            converger.setConvergenceThreshold(1);
            var statuses = EventCollector.On(opt.getOptimizationEvents().han);
            Runs.RunAlgorithms(opt);
            Assert.Contains(StatusCode.AUTOFILTER_EXECUTE.getCode(), statuses.Codes);
        }

        // An algorithm without an auto filter, or no optimization, is refused.
        [Theory]
        [InlineData(0, "AutoFilter not present")]
        [InlineData(-1, "Optimization cannot be null")]
        public void AutoFilterConvergerRefusesWithoutAutoFilter(int algorithm, string error)
        {
            var opt = new AlgorithmAtHandOptimization();
            var scheme = Created(opt, new DefaultOptimizationScheme(opt));
            if (algorithm >= 0) opt.Current = (IOptimizationAlgorithm)scheme.getOptimizationAlgorithms().get(algorithm);
            var converger = new com.draravan.jopt.util.costconverger.AutoFilterConverger(opt);
            var ex = Assert.ThrowsAny<Exception>(() => converger.onConverged(algorithm < 0 ? null : opt));
            Assert.Contains(error, ex.Message);
        }

        // The filter replaces the work entity by one with the kept routes only, renumbered from 0.
        [Theory]
        [InlineData(true, "Jupiter", "Jupiter#0,Jupiter#1")]
        [InlineData(false, "Jupiter", "Saturn#0,Saturn#1")]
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

        sealed class CallbackRecorder : java.util.function.Consumer, java.util.function.BiConsumer
        {
            public readonly List<object> Entities = new List<object>(), Optimizations = new List<object>();
            public void accept(object optimization) { lock (Optimizations) Optimizations.Add(optimization); }
            public void accept(object entities, object optimization) { lock (Entities) Entities.Add(entities); }
        }

        // The callbacks a user sets on a TimedRevisionScheme reach the entity optimizers of its
        // stages, which hand them the working entities and the optimization on each report.
        [Fact]
        public void TimedSchemeHandsTheCallbacksToItsEntityOptimizers()
        {
            var opt = new RunnerHost();
            var scheme = new TimedRevisionScheme(opt);
            var calls = new CallbackRecorder();
            scheme.SetEntitiesAssignedCallback(calls);
            scheme.SetOptimizationCallback(calls);
            Runs.RunAlgorithms(opt, scheme);
            Assert.NotEmpty(calls.Entities);
            Assert.All(calls.Entities, e => Assert.NotEmpty(((java.util.List)e).toArray()));
            Assert.Equal(calls.Entities.Count, calls.Optimizations.Count);
            Assert.All(calls.Optimizations, o => Assert.Same(opt, o));
        }

        static BucketWithDesiredContribution Bucket(string name, java.lang.Iterable weights, double share) =>
            BucketWithDesiredContribution.NewBuilder()
                .WithCostBucket(CostBucket.NewBuilder().SetName(name)
                    .SetJoinedCostFunction(new JoinedCost()).AddWeightItems(weights).Build())
                .WithDesiredContribution(share).Build();

        sealed class JoinedCost : java.util.function.Function
        {
            public object apply(object algorithm) => java.lang.Double.valueOf(((IOptimizationAlgorithm)algorithm).getCurrentBestEntity().getJoinedCost());
        }

        // After each heuristic step the extended scheme's revision algorithm rescales the cost
        // weights towards the objective's desired contributions.
        [Fact]
        public void ExtendedSchemeRevisesTheWeightsTowardsItsObjective()
        {
            var opt = new RunnerHost();
            var objective = new Objective.ObjectiveBuilder()
                .AddAllContributions(ImmutableList.of(Bucket("all", WeightProperties.All, 0.7),
                    Bucket("distance", ImmutableList.of(WeightProperties.RouteDistance), 0.3)))
                .Build();
            var helper = opt.getOptimizationSetup().getPropertyProvider().getPropertyProviderHelper();
            var before = helper.getjOptWeightRouteDistance();
            var r = Runs.RunAlgorithms(opt, new ExtendedOptimizationScheme(opt, objective));
            Assert.Empty(Runs.UnassignedIds(r));
            Runs.AssertAllNodesAccounted(r);
            Assert.NotEqual(before, helper.getjOptWeightRouteDistance());
        }

        [Fact]
        public void ObjectiveOfASingleWeightIsRefused()
        {
            var builder = new Objective.ObjectiveBuilder()
                .AddAllContributions(ImmutableList.of(Bucket("distance", ImmutableList.of(WeightProperties.RouteDistance), 1)));
            var ex = Assert.Throws<java.lang.IllegalStateException>(() => builder.Build());
            Assert.Contains("at least two different cost weights", ex.Message);
            Assert.Contains("routeTime", ex.Message);
            Assert.Contains("[all]", ex.Message);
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
