using System.Linq;
using com.draravan.jopt.framework.body.scheme;
using com.draravan.jopt.framework.body.scheme.helper;
using com.draravan.jopt.framework.exception.uncaught;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.revision.algorithm;
using Xunit;

// Pauses the simulated annealing at its first step, interrupts the run thread during the pause,
// then proceeds; counts the steps made while paused and the errors the run reports.
public class InterruptedPauseHost : RunnerHost
{
    public int StepsWhilePaused, Errors;
    bool done;
    volatile bool paused;
    public override void setWorkEntity(IEntity ie)
    {
        base.setWorkEntity(ie);
        if (Runner?.GetCurrentAlgorithm()?.getTitle() != "SimulatedAnnealing") return;
        if (done) { if (paused) StepsWhilePaused++; return; }
        done = paused = true;
        var runThread = java.lang.Thread.currentThread();
        pause();
        new System.Threading.Thread(() =>
        {
            System.Threading.Thread.Sleep(100);
            runThread.interrupt();
            System.Threading.Thread.Sleep(200);
            paused = false;
            proceed();
        }).Start();
    }

    public sealed class CountingHandler : JOptUncaughtExceptionHandler
    {
        readonly InterruptedPauseHost host;
        public CountingHandler(InterruptedPauseHost host) { this.host = host; }
        public override void uncaughtException(java.lang.Thread t, System.Exception e) => System.Threading.Interlocked.Increment(ref host.Errors);
    }
}

// Records whether the annealing's post-step managers count as finished at its first step.
public class HookStateHost : RunnerHost
{
    public bool[] FinishedAtFirstStep;
    public override void setWorkEntity(IEntity ie)
    {
        base.setWorkEntity(ie);
        var algo = Runner?.GetCurrentAlgorithm();
        if (algo?.getTitle() == "SimulatedAnnealing" && FinishedAtFirstStep == null)
            FinishedAtFirstStep = algo.getPostStepManager().Cast<com.draravan.jopt.revision.algorithm.Hooks.IAlgorithmHooks>().Select(h => h.IsFinished()).ToArray();
    }
}

public class AlgorithmTests
{
    static java.util.List Heuristic(string config, int iterations)
    {
        java.util.List heuristics = new java.util.ArrayList();
        heuristics.add(HeuristicOptimizationAlgorithmConfig.of(AbstractHeuristicOptimizationAlgorithmConfig.OptimizationAlgorithmConfig.valueOf(config),
            java.util.Optional.of(java.lang.Integer.valueOf(iterations))));
        return heuristics;
    }

    // Fewer than 1000 configured iterations (here 200) give the parallel annealing rounds shorter
    // than one worker step: the run ends, and its workers have cooled from the start temperature.
    [Fact]
    public void ParallelAnnealingWithFewIterationsRunsItsWorkers()
    {
        var opt = new RunnerHost();
        var construction = ConstructionOptimizationAlgorithmConfig.of(AbstractConstructionOptimizationAlgorithmConfig.ConstructionOptimizationAlgorithm.SEQUENTIAL_SPACE_SAVINGS_ALGO);
        var r = Runs.RunAlgorithms(opt, new DefaultOptimizationScheme(opt, java.util.Optional.of(construction), java.util.Optional.of(Heuristic("PARALLEL_SIMULATED_ANNEALING_ALGO", 50))));
        Runs.AssertAllNodesAccounted(r);
        var parallel = (IOptimizationAlgorithm)opt.getOptimizationScheme().getOptimizationAlgorithms().get(1);
        var temperature = double.Parse(parallel.getDebugData().Substring(2), System.Globalization.CultureInfo.InvariantCulture);
        Assert.True(temperature < opt.getOptimizationSetup().getPropertyProvider().getPropertyProviderHelper().getJoptT0(), parallel.getDebugData());
    }

    // An interrupt of the run thread during a pause ends that wait once (one error reported, one
    // step), the pause then holds again until proceed, and the run goes on to its end (it hung).
    [Fact]
    public void InterruptDuringAPauseLetsOneStepThroughAndThePauseHolds()
    {
        var opt = new InterruptedPauseHost();
        opt.getOptimizationSetup().setUncaughtExceptionHandler(new InterruptedPauseHost.CountingHandler(opt));
        var run = System.Threading.Tasks.Task.Run(() => Runs.RunAlgorithms(opt));
        Assert.True(run.Wait(System.TimeSpan.FromSeconds(60)), $"run hangs after {opt.Errors} errors");
        var r = run.Result;
        Assert.Equal(1, opt.Errors);
        Assert.Equal(1, opt.StepsWhilePaused);
        Assert.True(opt.Steps.Count(s => s.Algo == "SimulatedAnnealing") >= 200);
        Runs.AssertAllNodesAccounted(r);
    }

    // After jumpToNextStage ended the annealing stage, running that algorithm again does its work.
    [Fact]
    public void AlgorithmEndedByAJumpRunsAgain()
    {
        var opt = new ControlledHost { Control = "jump" };
        Runs.RunAlgorithms(opt);
        var annealing = (IOptimizationAlgorithm)opt.getOptimizationScheme().getOptimizationAlgorithms().get(1);
        Assert.Equal("SimulatedAnnealing", annealing.getTitle());
        int steps = opt.Steps.Count;
        annealing.run();
        Assert.True(opt.Steps.Count - steps > 100, $"{opt.Steps.Count - steps} steps");
    }

    // Two annealing repetitions of 200 steps: the second one does its steps too (it did none,
    // the end of the first one still standing).
    [Fact]
    public void EveryAnnealingRepetitionDoesItsSteps()
    {
        var opt = new RunnerHost();
        var p = new java.util.Properties();
        p.setProperty("JOpt.Algorithm.PreOptimization.SA.NumRepetions", "2");
        opt.addElement(p);
        Runs.RunAlgorithms(opt);
        int steps = opt.Steps.Count(s => s.Algo == "SimulatedAnnealing");
        Assert.True(steps >= 400, $"{steps} steps");
    }

    // The annealing's post-step managers are unfinished at its first step and finished after its
    // run (it was the other way round).
    [Fact]
    public void PostStepManagersAreFinishedOnlyAfterTheRun()
    {
        var opt = new HookStateHost();
        Runs.RunAlgorithms(opt);
        Assert.NotEmpty(opt.FinishedAtFirstStep);
        Assert.DoesNotContain(true, opt.FinishedAtFirstStep);
        var annealing = (IOptimizationAlgorithm)opt.getOptimizationScheme().getOptimizationAlgorithms().get(1);
        Assert.All(annealing.getPostStepManager().Cast<com.draravan.jopt.revision.algorithm.Hooks.IAlgorithmHooks>(), h => Assert.True(h.IsFinished()));
    }

    // The timed scheme's entity optimizers report every 2 s; once their run is over they are let
    // go (their report timer ticked on and held them, and with them the optimization).
    [Fact]
    public void EntityOptimizersAreLetGoAfterTheirRun()
    {
        var optimizers = RunTimedScheme();
        for (int i = 0; i < 3; i++) { System.GC.Collect(); System.GC.WaitForPendingFinalizers(); }
        Assert.NotEmpty(optimizers);
        Assert.All(optimizers, o => Assert.False(o.IsAlive));
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static System.WeakReference[] RunTimedScheme()
    {
        var opt = new RunnerHost();
        Runs.RunAlgorithms(opt, new TimedRevisionScheme(opt));
        return opt.getOptimizationScheme().getOptimizationAlgorithms().Cast<IOptimizationAlgorithm>().SelectMany(a => a.getPostStepManager().Cast<object>())
            .OfType<com.draravan.jopt.revision.algorithm.RouteValidation.EntityOptimizer>().Select(o => new System.WeakReference(o)).ToArray();
    }
}
