/*
 * Detects when an optimization's cost has stopped changing and then finishes the run. The
 * constructor subscribes a ProgressObserver to the optimization's event source, so each progress
 * event reaches OnProgress. OnProgress asks hasConverged whether the cost from the subclass's
 * getConvergenceCost has stayed identical for the threshold number of events from a registered
 * algorithm. On convergence it streams a status message, gets a future from onConverged and starts
 * a thread that waits on it through AwaitConvergence; once the future completes, onDone runs and
 * init resets the state. The counter, last cost and pending flag are shared by the event thread
 * and the waiter thread, and they are guarded by synchronized methods and a lock on this.
 */
using System.Runtime.CompilerServices;
using com.draravan.jopt.framework.body;
using com.draravan.jopt.framework.codedefinition;
using com.draravan.jopt.framework.outcomewrapper;
using ikvm.@internal;
using IKVM.Attributes;
using org.apache.logging.log4j;
using global::java.lang;
using global::java.util;
using global::java.util.concurrent;
using global::java.util.function;

namespace com.draravan.jopt.util.costconverger
{
    [SourceFile(null)]
    public abstract class AbstractCostConverger : Object, ICostConverger
    {
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static Logger debuglogger;
        /// <summary>
        /// Number of consecutive events with an unchanged cost needed for convergence; it is 10
        /// unless setConvergenceThreshold changes it.
        /// </summary>
        internal int numMaxProgressCyclesConstantCost;
        internal int numCyclesConstantCost;
        internal double lasCost;
        /// <summary>
        /// While this is true, hasConverged returns false for every event; init or a failed wait
        /// clears it.
        /// </summary>
        private bool convergencePending;
        /// <summary>
        /// Timeout and unit for waiting on the onConverged future; the default of long.MaxValue
        /// milliseconds sets no practical limit.
        /// </summary>
        private long onConvergedtimeout;
        private TimeUnit onConvergedTimeUnit;

        /// <summary>
        /// Names of the algorithms whose events count toward convergence, compared with each
        /// event's caller id ignoring case. When the list is empty, noneMatch is true and
        /// convergence is never reported.
        /// </summary>
        [Signature("Ljava/util/List<Ljava/lang/String;>;")]
        internal List execAlgos;

        public abstract double
            getConvergenceCost(IOptimizationProgress iop);

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        protected internal static void InitializeStatics()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        private bool hasConverged(IOptimizationProgress c)
        {
            if (this.convergencePending)
                return false;
            // Events from callers that are not registered leave the counter and the last cost
            // untouched.
            if (((Collection)this.execAlgos).stream()
                .noneMatch((Predicate)new AbstractCostConverger.CallerIdMatcher(c)))
                return false;
            var num = 0;
            var convergenceCost = this.getConvergenceCost(c);
            // A changed cost restarts the count at 0, and an equal one adds 1. Costs are compared
            // exactly, so any tiny difference counts as a change.
            if (this.lasCost != convergenceCost)
            {
                this.numCyclesConstantCost = 0;
                this.lasCost = convergenceCost;
            }
            else
            {
                ++this.numCyclesConstantCost;
                this.lasCost = convergenceCost;
            }

            // With the default threshold of 10, the first event sets the cost. Ten more events
            // with the identical cost are then needed, 11 in all. Until init runs again, no
            // further event reports convergence.
            if (this.numCyclesConstantCost >= this.numMaxProgressCyclesConstantCost)
            {
                num = 1;
                this.convergencePending = true;
            }
            return num != 0;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        private void init()
        {
            this.numCyclesConstantCost = 0;
            this.convergencePending = false;
            // double.MinValue is the most negative finite double, so a first real cost that
            // differs from it only sets lasCost and leaves the count at 0.
            this.lasCost = double.MinValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static bool MatchesCallerId(IOptimizationProgress progress, string algorithm)
        {
            return String.instancehelper_equalsIgnoreCase(algorithm, progress.getCallerId());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Synthetic)]
        private void
            OnProgress(IOptimization io, IOptimizationProgress optimizationProgress)
        {
            // Runs on the thread that delivers the event, and only an event that reaches the
            // threshold while nothing is pending gets past this check.
            if (!this.hasConverged(optimizationProgress))
                return;
            AbstractCostConverger.debuglogger.debug("Converged");
            io.getOptimizationSetup().getStatusStreamer()
                .stream(StatusCode.ExternalStatusEventCode, "Optimization converged.");
            AbstractCostConverger.debuglogger.debug("Calling onConverged()");
            // Subclasses can override onConverged to start asynchronous work. The waiting happens
            // on a new thread, so this method returns without blocking the delivery of events.
            var completableFuture = this.onConverged(io);
            AbstractCostConverger.debuglogger.debug("Getting future");
            new Thread((Runnable)new AbstractCostConverger.ConvergenceWaiter(this, completableFuture, io))
                .start();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Synthetic)]
        private void
            AwaitConvergence(CompletableFuture completableFuture, IOptimization optimization)
        {
            Exception e;
            try
            {
                // Once get returns without throwing, the future is complete, so isDone holds and
                // onDone runs, followed by init.
                completableFuture.get(this.onConvergedtimeout,
                    this.onConvergedTimeUnit);
                AbstractCostConverger.debuglogger.debug("Checking isDone on Future");
                if (completableFuture.isDone())
                {
                    AbstractCostConverger.debuglogger.debug("Calling onDone()");
                    this.onDone(optimization);
                    this.init();
                }
                return;
            }
            catch (InterruptedException ex)
            {
                e = ex;
            }
            catch (ExecutionException ex)
            {
                e = ex;
            }
            catch (TimeoutException ex)
            {
                e = ex;
            }

            // A failure is logged as fatal and, when the setup has an uncaught exception handler,
            // is also passed to that handler.
            if (optimization.getOptimizationSetup().getUncaughtExceptionHandler() != null)
            {
                AbstractCostConverger.debuglogger.fatal(e.getMessage(), e);
                optimization.getOptimizationSetup().getUncaughtExceptionHandler()
                    .uncaughtException(Thread.currentThread(), e);
            }
            else
                AbstractCostConverger.debuglogger.fatal(e.getMessage(), e);

            lock (this)
            {
                // Clearing the flag lets later events be checked again. The counter is not reset,
                // so the next matching event with the unchanged cost reaches the threshold at once
                // and starts another wait.
                this.convergencePending = false;
            }

            // Sets the interrupt flag of the waiter thread itself, which ends when run returns
            // after this call.
            Thread.currentThread().interrupt();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/draravan/jopt/framework/body/IOptimization;)Ljava/util/concurrent/CompletableFu" +
                  "ture<Ljava/lang/Void;>;")]
        public virtual CompletableFuture
            onConverged(IOptimization io)
        {
            // The default future is already complete, so the waiter goes straight to onDone.
            var completableFuture = new CompletableFuture();
            completableFuture.complete((object)null);
            return completableFuture;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void
            onDone(IOptimization io)
        {
            io.stopOptimization();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AbstractCostConverger(IOptimization io)
        {
            // The defaults are assigned before the null check, and a null optimization throws
            // before any subscription is made.
            this.numMaxProgressCyclesConstantCost = 10;
            this.onConvergedtimeout = long.MaxValue;
            this.onConvergedTimeUnit = TimeUnit.MILLISECONDS;
            this.execAlgos = new ArrayList();
            if (io == null)
                throw new IllegalStateException("Optimization Object is null.");
            this.init();
            // The observer holds this instance and the optimization, so every event published on
            // that source is routed to OnProgress.
            global::io.reactivex.functions.Consumer consumer = new AbstractCostConverger.ProgressObserver(this, io);
            io.getOptimizationEvents().hak.subscribe(consumer);
        }

        public virtual void
            setOnConvergedTimeOut(long timeout, TimeUnit unit)
        {
            // No validation is done; the values apply to the next wait that starts after a
            // convergence.
            this.onConvergedtimeout = timeout;
            this.onConvergedTimeUnit = unit;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void
            setConvergenceThreshold(int numProgressSteps)
        {
            // The smallest threshold, 1, needs two consecutive events with the same cost: the
            // first sets the cost, and the second raises the count to 1 and converges.
            if (numProgressSteps <= 0)
                throw new IllegalStateException("numProgressSteps needs to be at least 1.");
            this.numMaxProgressCyclesConstantCost = numProgressSteps;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void
            addExecutionAlgorithm(string algo)
        {
            if (algo == null || algo.Length == 0)
                throw new IllegalStateException("ExectutionAlgo is empty.");
            // Duplicates are stored as given, and at least one name is needed before any event can
            // count.
            this.execAlgos.add((object)algo);
        }

        static AbstractCostConverger()
        {
            AbstractCostConverger.debuglogger =
                LogManager.getLogger(ClassLiteral<AbstractCostConverger>.Value);
        }

        [SpecialName]
        private sealed class ProgressObserver : global::io.reactivex.functions.Consumer
        {
            private readonly AbstractCostConverger owner;

            private readonly IOptimization optimization;

            internal ProgressObserver(AbstractCostConverger c, IOptimization d)
            {
                this.owner = c;
                this.optimization = d;
            }

            public void
                accept(object c)
            {
                // The event object is cast to IOptimizationProgress and passed along with the
                // captured optimization.
                this.owner.OnProgress(this.optimization, (IOptimizationProgress)c);
            }
        }

        [SpecialName]
        private sealed class CallerIdMatcher : Predicate
        {
            private readonly IOptimizationProgress progress;

            internal CallerIdMatcher(IOptimizationProgress c)
            {
                this.progress = c;
            }

            public bool
                test(object c)
            {
                // Tests one registered algorithm name against the caller id of the captured
                // progress event.
                return AbstractCostConverger.MatchesCallerId(this.progress, (string)c);
            }

            [SpecialName]
            public Predicate
                and(Predicate c)
            {
                return Predicate.__DefaultMethods.and(this, c);
            }

            [SpecialName]
            public Predicate
                negate()
            {
                return Predicate.__DefaultMethods.negate(this);
            }

            [SpecialName]
            public Predicate
                or(Predicate c)
            {
                return Predicate.__DefaultMethods.or(this, c);
            }
        }

        [SpecialName]
        private sealed class ConvergenceWaiter : Runnable
        {
            private readonly AbstractCostConverger owner;

            private readonly CompletableFuture future;

            private readonly IOptimization optimization;

            internal ConvergenceWaiter(
                AbstractCostConverger c,
                CompletableFuture d,
                IOptimization e)
            {
                this.owner = c;
                this.future = d;
                this.optimization = e;
            }

            public void
                run()
            {
                // Runs on the thread started in OnProgress, so the blocking get happens off the
                // event thread.
                this.owner.AwaitConvergence(this.future, this.optimization);
            }
        }
    }
}
