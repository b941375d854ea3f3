using System.Collections.Generic;
using System.Linq;
using com.draravan.jopt.framework.body;
using com.draravan.jopt.framework.body.scheme;
using com.draravan.jopt.framework.body.scheme.helper;
using com.draravan.jopt.framework.exception.caught;
using com.draravan.jopt.framework.inputplausibility;
using com.draravan.jopt.framework.outcomewrapper;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.bucket.route.controller.detail;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.hours;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.node.geo;
using com.draravan.jopt.member.unit.nodeedge;
using com.draravan.jopt.member.unit.nodeedge.backupconnector;
using com.draravan.jopt.member.unit.pnd.util;
using com.draravan.jopt.member.unit.unassign;
using java.time;
using java.util.concurrent;
using Xunit;

// An optimization whose algorithms the test drives through its own OptimizationRunner, the
// runner reporting its current algorithm and every entity it hands back.
public class RunnerHost : Optimization
{
    public readonly OptimizationRunner Runner;
    /// <summary>
    /// One entry per entity an algorithm hands back, in order. The distinct titles show which
    /// stages ran, and the costs show how the cost moved.
    /// </summary>
    public readonly List<(string Algo, double Cost)> Steps = new List<(string, double)>();
    public RunnerHost() { Runner = new OptimizationRunner(this); }
    public override com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm getCurrentOptimizationAlgo() => Runner.GetCurrentAlgorithm();
    public override void setWorkEntity(IEntity ie)
    {
        // The null-conditional covers any setWorkEntity call that arrives before the constructor
        // body has assigned Runner. Entities handed back while no algorithm is current are not
        // recorded in Steps.
        if (Runner?.GetCurrentAlgorithm() != null) Steps.Add((Runner.GetCurrentAlgorithm().getTitle(), ie.getJoinedCost()));
        base.setWorkEntity(ie);
    }
}

// Calls one of the run controls from the first step of the simulated annealing.
public class ControlledHost : RunnerHost
{
    public string Control;
    public bool StepWhilePaused;
    bool done;
    volatile bool proceeded;
    public override void setWorkEntity(IEntity ie)
    {
        base.setWorkEntity(ie);
        // The base call has already recorded the step. Only simulated annealing steps drive the
        // control.
        if (Runner?.GetCurrentAlgorithm()?.getTitle() != "SimulatedAnnealing") return;
        // Any later annealing step that arrives before the helper thread has proceeded counts as a
        // step taken while paused. The test asserts this never happens.
        if (done) { StepWhilePaused |= Control == "pause" && !proceeded; return; }
        done = true;
        // Only the first annealing step triggers a control. An unknown Control value falls through
        // to pause.
        if (Control == "stop") stopOptimization();
        else if (Control == "jump") jumpToNextStage();
        else { pause(); new System.Threading.Thread(() => { System.Threading.Thread.Sleep(20); proceeded = true; proceed(); }).Start(); }
    }
}

public static class Runs
{
    /// <summary>
    /// AssertAllNodesAccounted compares results against this list, so it must name exactly the
    /// nodes the example problem adds.
    /// </summary>
    public static readonly string[] NodeIds = { "Koeln", "Essen", "Dueren", "Nuernberg", "Heilbronn", "Stuttgart", "Wuppertal", "Aachen" };

    public static java.util.Properties Fast(int saIterations = 200)
    {
        var p = new java.util.Properties();
        // The default of 200 iterations is what the run-control test counts to tell a full
        // annealing stage from a cut-short one.
        p.setProperty("JOpt.Algorithm.PreOptimization.SA.NumIterations", saIterations.ToString());
        // Five generations give the GeneticEvolution iteration count of 5, which the heuristic and
        // progress tests expect.
        p.setProperty("JOptExitCondition.JOptGenerationCount", "5");
        p.setProperty("JOpt.JOptPopulationSize", "6");
        return p;
    }

    // The example's problem, assessed once with the EmptyScheme (no licence needed).
    public static IOptimizationResult Assess(IEntity initial = null, java.util.List reassign = null, ObservedOptimization opt = null)
    {
        opt ??= new ObservedOptimization();
        // An initial entity already holds the problem, so the example's nodes are not added a
        // second time.
        if (initial == null) Program.AddProblem(opt); else opt.setInitialEntity(initial);
        if (reassign != null) opt.addReassignNodes(reassign);
        // With no algorithms, the run only assesses the plan once.
        opt.setOptimizationScheme(new EmptyScheme(opt));
        return opt.startRunSync(60, TimeUnit.SECONDS);
    }

    // Prepares the optimization as Optimization.prepareOptimizationStart does with the same
    // members (default connector, scheme, initAssessor, create, entity arranger, repair,
    // restrictions, depots), leaving out the licence check, then runs the runner on it.
    // With an initial entity, it is set as the user's and repaired instead of being arranged.
    public static IOptimizationResult RunAlgorithms(RunnerHost opt, IOptimizationScheme scheme = null, IEntity initial = null, int saIterations = 200)
    {
        if (initial == null) Program.AddProblem(opt); else opt.setInitialEntity(initial);
        // The short-run properties go in before prePreparation, so the scheme and arranger read
        // them from the property provider.
        opt.addElement(Fast(saIterations));
        opt.prePreparation();
        opt.setUnassignNodeManager(new NodeUnassigner(opt));
        opt.setNodeConnector(new NodeEdgeConnector(new DefaultFlatEarthAverageSpeedBackupElementConnector(true)));
        opt.setOptimizationScheme(scheme ?? new DefaultOptimizationScheme(opt));
        var s = opt.getOptimizationScheme();
        var pp = opt.getOptimizationSetup().getPropertyProvider();
        s.initAssessor(pp, opt.getNodeConnector(), opt.getUnassignNodeManager());
        s.create();
        // A given entity is used as it stands, and the arranger creates one only when none is
        // given.
        IEntity created = initial ?? opt.getOptimizationSetup().getEntityArranger().createEntity(pp, s.getCostAssessor(), opt.getUnassignNodeManager(), opt);
        opt.setWorkEntity((IEntity)((IEntityFixer)new EntityPlausibilityValidator()).TryRepairEntity(created, pp, s.getCostAssessor(), opt.getUnassignNodeManager()).get());
        // The restrictions and depots are taken from the repaired entity, not the created one,
        // because the repair may change it.
        s.getCostAssessor().updateRestrictions(opt.getWorkEntity());
        s.getAutoFilter()?.ReleaseEntity(opt.getWorkEntity());
        DepotSearch.SearchAllDepots(opt.getWorkEntity());
        opt.Runner.run();
        // The runner hands the result over through the events' result future. Waiting at most 60 s
        // keeps a stalled run from hanging the test.
        return (IOptimizationResult)opt.getOptimizationEvents().resultFuture().get(60, TimeUnit.SECONDS);
    }

    // A plan other than the entity arranger's: the sequential savings construction alone.
    public static IOptimizationResult SavingsPlan()
    {
        var host = new RunnerHost();
        var savings = ConstructionOptimizationAlgorithmConfig.of(AbstractConstructionOptimizationAlgorithmConfig.ConstructionOptimizationAlgorithm.SEQUENTIAL_SPACE_SAVINGS_ALGO);
        // This scheme has the sequential savings construction and an empty heuristic list, so its
        // plan differs from the entity arranger's.
        return RunAlgorithms(host, new DefaultOptimizationScheme(host, java.util.Optional.of(savings), java.util.Optional.of(new java.util.ArrayList())));
    }

    /// <summary>
    /// The ids come in route order, so comparing two of these lists also compares the order of the
    /// visits.
    /// </summary>
    public static List<string> RouteNodeIds(IOptimizationResult r) =>
        r.getRoutes().Cast<ILogicEntityRoute>().SelectMany(route => r.getOrderedRouteItems(route).Cast<ILogicRouteElementDetailItem>())
            .Select(i => i.getElement().getId()).ToList();

    public static List<string> UnassignedIds(IOptimizationResult r) => r.getUnassignedNodes().Cast<INode>().Select(n => n.getId()).ToList();

    // Every node of the problem is either in a route or unassigned, exactly once.
    public static void AssertAllNodesAccounted(IOptimizationResult r)
    {
        // Both sides are sorted, so order does not matter. A node that appears twice, or is
        // missing, changes the list and fails the assertion.
        var ids = RouteNodeIds(r).Concat(UnassignedIds(r)).OrderBy(x => x).ToList();
        Assert.Equal(NodeIds.OrderBy(x => x), ids);
    }
}

public class OptimizationRunTests
{
    [Fact]
    public void SingleAssessmentOfTheExampleGivesRoutesCostsAndInTimeArrivals()
    {
        var opt = new ObservedOptimization();
        var r = Runs.Assess(opt: opt);
        Assert.Contains(opt.Events, e => e.Contains("SINGLEASSESS_LICENSE_SKIP"));
        Assert.DoesNotContain(opt.Events, e => e.Contains("OPTIMIZATION_USING_PROVIDED_SOLUTION"));
        var routes = r.getRoutes().Cast<ILogicEntityRoute>().ToList();
        // Distinct is used because one resource can own several routes. The overview shows 4
        // routes for these two resources.
        Assert.Equal(new[] { "Jupiter", "Saturn" }, routes.Select(r.getResourceId).Distinct().OrderBy(x => x));
        Runs.AssertAllNodesAccounted(r);
        Assert.True(r.getJobCost() > 0);
        int inTime = 0;
        foreach (var item in routes.SelectMany(route => r.getOrderedRouteItems(route).Cast<ILogicRouteElementDetailItem>()))
        {
            // Only items scheduled in time are checked against their window. Late or other
            // statuses are skipped.
            if (item.getScheduleStatus() != ILogicRouteElementDetailItem.ScheduleStatus.INTIME) continue;
            inTime++;
            // The chosen index picks the opening hours the item was actually scheduled into.
            var hours = ((IDutyHours)((INode)item.getElement()).getDutyHours().get(item.getChoosenOpeningHoursIndex())).getTimeWindow();
            // The whole visit must fit in the window. For example, with 8:00–17:00 and 20 minutes
            // of duration, the latest allowed arrival is 16:40.
            Assert.InRange(item.getArrivalTime(), hours.getBegin().toEpochMilli(), hours.getEnd().toEpochMilli() - item.getDurationTime());
        }
        // This guards against the loop passing without checking anything.
        Assert.True(inTime > 0);
    }

    [Fact]
    public void DefaultSchemeAlgorithmsAssignAllNodesAndDoNotRaiseTheCost()
    {
        var opt = new RunnerHost();
        var r = Runs.RunAlgorithms(opt);
        var algos = opt.getOptimizationScheme().getOptimizationAlgorithms().Cast<com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm>().ToList();
        Assert.Equal(new[] { "ClusteredSequentialSpaceSavingsAlgorithm", "SimulatedAnnealing", "GeneticEvolution" }, algos.Select(a => a.GetType().Name));
        // The distinct titles match the scheme's order, so every stage handed back at least one
        // entity, in sequence.
        Assert.Equal(algos.Select(a => a.getTitle()), opt.Steps.Select(s => s.Algo).Distinct());
        Assert.Empty(Runs.UnassignedIds(r));
        Runs.AssertAllNodesAccounted(r);
        Assert.True(r.getJobCost() <= AfterConstruction(opt) + 1e-6, $"construction {AfterConstruction(opt)}, final {r.getJobCost()}");
    }

    /// <summary>
    /// This is the cost of the last entity the first recorded algorithm handed back, i.e. the plan
    /// when the construction finished. It throws if nothing was recorded.
    /// </summary>
    static double AfterConstruction(RunnerHost opt) => opt.Steps.Last(s => s.Algo == opt.Steps[0].Algo).Cost;

    // Every start refuses a scheme with algorithms (even a construction alone) without a licence,
    // and the refused optimization cannot be started again.
    [Theory]
    [InlineData("sync", false)]
    [InlineData("async", false)]
    [InlineData("deprecated", false)]
    [InlineData("sync", true)]
    public void StartWithoutLicenceIsRefusedAndCannotBeRetried(string start, bool constructionOnly)
    {
        var opt = new Optimization();
        Program.AddProblem(opt);
        // Even a scheme with just one construction and no heuristics counts as having algorithms.
        if (constructionOnly)
            opt.setOptimizationScheme(new DefaultOptimizationScheme(opt, java.util.Optional.of(ConstructionOptimizationAlgorithmConfig.of(
                AbstractConstructionOptimizationAlgorithmConfig.ConstructionOptimizationAlgorithm.SEQUENTIAL_SPACE_SAVINGS_ALGO)), java.util.Optional.of(new java.util.ArrayList())));
        System.Action run = start == "sync" ? () => opt.startRunSync(10, TimeUnit.SECONDS)
            : start == "async" ? () => opt.startRunAsync() : () => opt.startAsynchronousOptimizationRun();
        Assert.Throws<InvalidLicenceException>(run);
        // The refused first start still uses up the optimization, so any second start throws.
        Assert.Throws<java.lang.IllegalStateException>(() => opt.startRunSync(10, TimeUnit.SECONDS));
    }

    [Fact]
    public void WarmStartKeepsTheGivenRoutes()
    {
        var first = Runs.SavingsPlan();
        // Without this difference, the next check could not tell a kept plan from a rebuilt one.
        Assert.NotEqual(Runs.RouteNodeIds(Runs.Assess()), Runs.RouteNodeIds(first)); // not the arranger's own plan
        var opt = new ObservedOptimization();
        var second = Runs.Assess(first.getResultEntity(), opt: opt);
        Assert.Equal(Runs.RouteNodeIds(first), Runs.RouteNodeIds(second));
        Assert.Contains(opt.Events, e => e.Contains("OPTIMIZATION_USING_PROVIDED_SOLUTION"));
        // Costs are compared to 6 decimal places.
        Assert.Equal(first.getJobCost(), second.getJobCost(), 6);
    }

    [Fact]
    public void ResetInitialEntityBringsBackTheArrangedPlanOnlyBeforeTheStart()
    {
        var opt = new ObservedOptimization();
        Program.AddProblem(opt);
        opt.setInitialEntity(Runs.SavingsPlan().getResultEntity());
        // Resetting before the start drops the savings plan, so the arranger builds the plan
        // again.
        opt.resetInitialEntity();
        opt.setOptimizationScheme(new EmptyScheme(opt));
        var r = opt.startRunSync(60, TimeUnit.SECONDS);
        Assert.Equal(Runs.RouteNodeIds(Runs.Assess()), Runs.RouteNodeIds(r));
        Assert.DoesNotContain(opt.Events, e => e.Contains("OPTIMIZATION_USING_PROVIDED_SOLUTION"));
        // Once the run has started, reset is refused.
        Assert.Throws<java.lang.IllegalStateException>(() => opt.resetInitialEntity());
    }

    // With a user entity NodeReassigner inserts the nodes; without one they are added as elements.
    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void ReassignNodesEndUpInTheRoutes(bool userEntity)
    {
        var first = userEntity ? Runs.Assess() : null;
        java.util.List hours = new java.util.ArrayList();
        var zone = ZoneId.of("Europe/Berlin");
        hours.add(new OpeningHours(ZonedDateTime.of(2020, 5, 6, 8, 0, 0, 0, zone), ZonedDateTime.of(2020, 5, 6, 17, 0, 0, 0, zone)));
        java.util.List extra = new java.util.ArrayList();
        extra.add(new TimeWindowGeoNode("Bonn", 50.7333, 7.1, hours, Duration.ofMinutes(20), 1));
        var r = Runs.Assess(first?.getResultEntity(), extra);
        Assert.Contains("Bonn", Runs.RouteNodeIds(r));
        // The 8 example nodes plus Bonn make 9, each counted once across routes and unassigned.
        Assert.Equal(Runs.NodeIds.Length + 1, Runs.RouteNodeIds(r).Count + Runs.UnassignedIds(r).Count);
    }

    [Fact]
    public void RunnerSkipsTheConstructionForAUserEntity()
    {
        var given = Runs.Assess();
        var opt = new RunnerHost();
        var r = Runs.RunAlgorithms(opt, null, given.getResultEntity());
        // With a given entity, the construction stage never runs.
        Assert.Equal(new[] { "SimulatedAnnealing", "GeneticEvolution" }, opt.Steps.Select(s => s.Algo).Distinct());
        Runs.AssertAllNodesAccounted(r);
        Assert.True(r.getJobCost() <= given.getJobCost() + 1e-6, $"given {given.getJobCost()}, final {r.getJobCost()}");
    }

    [Theory]
    [InlineData("SIMULTANEOUS_SPACE_SAVINGS_ALGO", "GreedyAlgorithm")]
    [InlineData("PICKY_SIMULTANEOUS_SPACE_SAVINGS_ALGO", "PickySimultaneousSpaceSavingsAlgorithm")]
    [InlineData("SEQUENTIAL_SPACE_SAVINGS_ALGO", "SequentialSavingsAlgorithm")]
    [InlineData("CLUSTERED_SEQUENTIAL_SPACE_SAVINGS_ALGO", "ClusteredSequentialSpaceSavingsAlgorithm")]
    [InlineData("CLUSTERED_SEQUENTIAL_SPACE_SAVINGS_WITH_REASSIGNMENT_ALGO", "ClusteredSequentialReassignmentAlgorithm")]
    [InlineData("FULL_ASSIGNMENT_BASED_ALGO", "ForwardAssignmentAlgorithm")]
    public void ConstructionOnlySchemeRunsJustTheChosenConstruction(string config, string algorithm)
    {
        var opt = new RunnerHost();
        // valueOf needs the exact constant name, so each InlineData string must match one.
        var construction = ConstructionOptimizationAlgorithmConfig.of(AbstractConstructionOptimizationAlgorithmConfig.ConstructionOptimizationAlgorithm.valueOf(config));
        var r = Runs.RunAlgorithms(opt, new DefaultOptimizationScheme(opt, java.util.Optional.of(construction), java.util.Optional.of(new java.util.ArrayList())));
        Assert.Equal(new[] { algorithm }, opt.getOptimizationScheme().getOptimizationAlgorithms().Cast<object>().Select(a => a.GetType().Name));
        // All recorded steps come from that single construction.
        Assert.Single(opt.Steps.Select(s => s.Algo).Distinct());
        Runs.AssertAllNodesAccounted(r);
        Assert.Empty(Runs.UnassignedIds(r));
    }

    // A heuristic config after a construction config; an SA iteration override replaces the
    // property's count (the parallel one's rounds are a thousandth of the property, so it needs 1000).
    [Theory]
    [InlineData("SIMULATED_ANNEALING_ALGO", 50, "SimulatedAnnealing", 50)]
    [InlineData("SIMULATED_ANNEALING_ALGO", 0, "SimulatedAnnealing", 1000)]
    [InlineData("PARALLEL_SIMULATED_ANNEALING_ALGO", 50, "ParallelSimulatedAnnealing", 50)]
    [InlineData("GENETIC_EVOLUTION_ALGO", 0, "GeneticEvolution", 5)]
    public void HeuristicConfigRunsAfterTheConstruction(string config, int iterations, string algorithm, int expectedIterations)
    {
        var opt = new RunnerHost();
        var construction = ConstructionOptimizationAlgorithmConfig.of(AbstractConstructionOptimizationAlgorithmConfig.ConstructionOptimizationAlgorithm.SEQUENTIAL_SPACE_SAVINGS_ALGO);
        java.util.List heuristics = new java.util.ArrayList();
        heuristics.add(HeuristicOptimizationAlgorithmConfig.of(AbstractHeuristicOptimizationAlgorithmConfig.OptimizationAlgorithmConfig.valueOf(config),
            iterations > 0 ? java.util.Optional.of(java.lang.Integer.valueOf(iterations)) : java.util.Optional.empty()));
        // Passing 1000 sets the annealing property to 1000. The parallel variant then runs 1000 /
        // 1000 = 1 round unless overridden.
        var r = Runs.RunAlgorithms(opt, new DefaultOptimizationScheme(opt, java.util.Optional.of(construction), java.util.Optional.of(heuristics)), null, 1000);
        var algos = opt.getOptimizationScheme().getOptimizationAlgorithms().Cast<com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm>().ToList();
        Assert.Equal(new[] { "SequentialSavingsAlgorithm", algorithm }, algos.Select(a => a.GetType().Name));
        // Index 1 is the heuristic, which follows the construction at index 0.
        Assert.Equal(expectedIterations, algos[1].getNumTotalIterations());
        Runs.AssertAllNodesAccounted(r);
        Assert.True(r.getJobCost() <= AfterConstruction(opt) + 1e-6, $"construction {AfterConstruction(opt)}, final {r.getJobCost()}");
    }

    // stop skips the later stages but still gives the result; jump ends only the current stage;
    // pause holds the stage until proceed.
    [Theory]
    [InlineData("stop", false, true)]
    [InlineData("jump", false, false)]
    [InlineData("pause", true, false)]
    public void RunControlsActOnTheCurrentStage(string control, bool saRunsFully, bool stopped)
    {
        var opt = new ControlledHost { Control = control };
        // Called before any algorithm runs, this does not set the stop flag.
        opt.stopOptimization(); // no algorithm running: not recorded
        Assert.False(opt.isStopOptimization());
        var r = Runs.RunAlgorithms(opt);
        // At least 200 annealing steps means the stage ran its full iteration count from Fast.
        // Only pause lets it do so.
        Assert.Equal(saRunsFully, opt.Steps.Count(s => s.Algo == "SimulatedAnnealing") >= 200);
        // Genetic evolution still runs after a jump or a pause, and is skipped only by stop.
        Assert.Equal(!stopped, opt.Steps.Any(s => s.Algo == "GeneticEvolution"));
        Assert.Equal(stopped, opt.isStopOptimization());
        Assert.False(opt.StepWhilePaused);
        Runs.AssertAllNodesAccounted(r);
    }
}

// Records the callers of the progress events that reach onProgress.
public class ProgressHost : RunnerHost
{
    public readonly List<string> Callers = new List<string>();
    /// <summary>
    /// The lock guards the list if onProgress is called from more than one thread.
    /// </summary>
    public override void onProgress(IOptimizationProgress p) { lock (Callers) Callers.Add(p.getCallerId()); }
}

public class ProgressTests
{
    // A stage of fewer than 100 iterations (5 generations) answers the progress request of each
    // step, through onProgress and the progress subject.
    [Fact]
    public void ShortStageSendsAProgressEventPerStep()
    {
        var opt = new ProgressHost();
        // The subscription is made before the run, so no progress event is missed.
        var subject = Core.Tests.EventCollector.On(opt.getOptimizationEvents().progressSubject());
        var construction = ConstructionOptimizationAlgorithmConfig.of(AbstractConstructionOptimizationAlgorithmConfig.ConstructionOptimizationAlgorithm.SEQUENTIAL_SPACE_SAVINGS_ALGO);
        java.util.List heuristics = new java.util.ArrayList();
        heuristics.add(HeuristicOptimizationAlgorithmConfig.of(AbstractHeuristicOptimizationAlgorithmConfig.OptimizationAlgorithmConfig.GENETIC_EVOLUTION_ALGO, java.util.Optional.empty()));
        Runs.RunAlgorithms(opt, new DefaultOptimizationScheme(opt, java.util.Optional.of(construction), java.util.Optional.of(heuristics)));
        var evolution = ((com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm)opt.getOptimizationScheme().getOptimizationAlgorithms().get(1)).getTitle();
        // One event per generation gives 5, the generation count set in Fast.
        Assert.Equal(5, opt.Callers.Count(c => c.Contains(evolution)));
        Assert.Equal(5, subject.Items.Cast<IOptimizationProgress>().Count(p => p.getCallerId().Contains(evolution)));
    }
}
