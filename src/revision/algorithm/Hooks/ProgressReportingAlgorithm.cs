/*
 * Decides, each time an algorithm is bound, whether to call the subclass's ReportProgress. Three
 * triggers can cause a report: a step count derived from the algorithm's iterations and the limit,
 * a daemon timer that fires every reportInterval, and per-step reporting when no interval is
 * given. Each trigger opens a shared atomic gate, and Bind closes it again after reporting. The
 * timer thread and the calling thread meet only through that gate. SetRunning(false) cancels the
 * timer task, and the next Bind schedules it again.
 */
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.framework.body;
using ikvm.@internal;
using ikvm.runtime;
using java.lang;
using org.apache.logging.log4j;

namespace com.draravan.jopt.revision.algorithm.Hooks
{
    public abstract class ProgressReportingAlgorithm : OptimizationAlgorithmBase, IAlgorithmSettings, IAlgorithmHooks
    {
        private static readonly global::org.apache.logging.log4j.Logger logger;

        /// <summary>
        /// True means closed. The timer thread and Bind both write it, which is why it is atomic.
        /// </summary>
        private readonly global::java.util.concurrent.atomic.AtomicBoolean reportGate;

        /// <summary>
        /// Created as a daemon timer, so its thread does not keep the JVM running.
        /// </summary>
        private readonly global::java.util.Timer timer;

        private global::java.util.TimerTask tickTask;

        private bool reportRequested;

        private bool timerPending;

        private bool reportEveryStep;

        private readonly global::java.time.Duration reportInterval;

        /// <summary>
        /// Number of steps in one percent of iterations times repetitions, never below 1.
        /// </summary>
        private int onePercentSteps;

        /// <summary>
        /// Multiple of onePercentSteps between step-based reports; 0 turns step-based reports off.
        /// </summary>
        private int limit;

        private string currentTitle;

        private bool enabled;

        protected internal abstract void ReportProgress(IOptimizationAlgorithm ioa);

        protected internal static void Initialize()
        {
        }

        public void SetLimit(int newProposalInterval)
        {
            this.limit = newProposalInterval;
        }

        public ProgressReportingAlgorithm(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, global::com.draravan.jopt.framework.body.IOptimization io, global::java.time.Duration integerST)
        : base(ieca, io)
        {
            reportGate = new global::java.util.concurrent.atomic.AtomicBoolean(true);
            timer = new global::java.util.Timer(true);
            reportRequested = false;
            timerPending = true;
            reportEveryStep = false;
            enabled = true;
            // A null interval counts as zero, which selects per-step reporting and leaves the
            // timer unscheduled.
            reportInterval = integerST != null ? integerST : global::java.time.Duration.ofMillis(0L);
            if (reportInterval.equals(global::java.time.Duration.ofMillis(0L)))
            {
                reportEveryStep = true;
            }
        }

        public sealed override void Bind(IOptimizationAlgorithm ioa)
        {
            long timerDelay;
            // The timer is scheduled on the first Bind with a positive interval, and again on the
            // first Bind after a stop cancelled it.
            if (timerPending)
            {
                if (reportInterval.toMillis() > 0L)
                {
                    // While enabled, the first tick fires at once; while disabled, it waits one
                    // full interval.
                    timerDelay = 0L;
                    if (!enabled)
                    {
                        timerDelay = reportInterval.toMillis();
                    }
                    tickTask = new ProgressTickTask(this);
                    timer.schedule(tickTask, timerDelay, reportInterval.toMillis());
                    timerPending = false;
                }
            }

            // A new title marks a new run, so the one-percent step is recomputed: 500 iterations
            // times 4 repetitions gives 20, and fewer than 100 total steps gives 1. With no
            // interval set, a positive limit then replaces per-step reporting.
            if (!global::java.lang.String.instancehelper_equals(ioa.getTitle(), this.currentTitle))
            {
                currentTitle = ioa.getTitle();
                int totalIteration = ioa.getNumTotalIterations();
                int rep = ioa.getNumRepetions();
                onePercentSteps = global::java.lang.Math.max(1, totalIteration * rep / 100);
                if (limit > 0 && reportInterval.toMillis() == 0L)
                {
                    reportEveryStep = false;
                }
            }
            int currentIteration = ioa.getCurrentProcessStep();
            // While enabled, step 0 already opens the gate; while disabled, steps up to and
            // including the limit do not trigger a step-based report.
            int minimumStep = -1;
            if (!enabled)
            {
                minimumStep = limit;
            }

            if (limit != 0)
            {
                // Example: onePercentSteps 20 and limit 5 give a span of 100, so steps 0, 100, 200
                // and so on open the gate.
                int reportSpan = onePercentSteps * limit;
                int remainder;
                if (reportSpan == -1)
                {
                    remainder = 0;
                }
                else
                {
                    remainder = currentIteration % reportSpan;
                }

                if (remainder == 0 && currentIteration > minimumStep)
                {
                    reportGate.set(false);
                }
            }
            if (reportEveryStep || reportRequested)
            {
                reportGate.set(false);
            }
            // The gate is still closed, so no trigger has fired since the last report.
            if (reportGate.get())
            {
                return;
            }

            ReportProgress(ioa);
            // Clearing the request and closing the gate after the report makes each trigger yield
            // one report.
            reportRequested = false;
            reportGate.set(true);
        }

        /// <summary>
        /// A stop cancels the report tick, so it does not run on after the algorithm; the next
        /// Bind schedules it again.
        /// </summary>
        public override void SetRunning(bool running)
        {
            base.SetRunning(running);
            if (!running && tickTask != null)
            {
                tickTask.cancel();
                tickTask = null;
                timerPending = true;
            }
        }

        private void SetReportEveryStep(bool p)
        {
            this.reportEveryStep = p;
        }

        private void SetReportRequested(bool p)
        {
            this.reportRequested = p;
        }

        /// <summary>
        /// When false, the first timer tick is delayed by a full interval, and step reports skip
        /// steps up to the limit.
        /// </summary>
        public void SetEnabled(bool isNumEval)
        {
            enabled = isNumEval;
        }

        static ProgressReportingAlgorithm()
        {
            logger = global::org.apache.logging.log4j.LogManager.getLogger(ikvm.@internal.ClassLiteral<ProgressReportingAlgorithm>.Value);
        }

        internal sealed class ProgressTickTask : global::java.util.TimerTask
        {
            private readonly ProgressReportingAlgorithm owner;

            internal ProgressTickTask(ProgressReportingAlgorithm owner)
            {
                this.owner = owner;
            }

            /// <summary>
            /// Runs on the timer thread every interval and only opens the gate. The report itself
            /// waits for the next Bind on the caller's thread.
            /// </summary>
            public sealed override void run()
            {
                owner.reportGate.set(false);
            }
        }
    }
}
