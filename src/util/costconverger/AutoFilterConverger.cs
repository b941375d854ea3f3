/*
 * Converges on job cost, and on convergence runs the current algorithm's auto-filter before
 * stopping the optimization. getConvergenceCost reads the job cost from each progress event, which
 * must be an IOptimizationOutcome. onConverged searches the current algorithm's post-step hooks
 * for the first IAutoFilterRunner, using AutoFilterPredicate to keep hooks of that type and
 * AutoFilterMapper to cast them. It returns the future of that runner's asynchronous run. The base
 * class waits on this future and then calls onDone, which stops the optimization.
 */
using com.draravan.jopt.framework.body;
using com.draravan.jopt.framework.outcomewrapper;
using com.draravan.jopt.member.unit.filter.auto;
using com.draravan.jopt.revision.algorithm.Hooks;
using IKVM.Attributes;
using System.Runtime.CompilerServices;
using global::java.lang;
using global::java.util;
using global::java.util.concurrent;
using global::java.util.function;

namespace com.draravan.jopt.util.costconverger
{
    [SourceFile(null)]
    public sealed class AutoFilterConverger : AbstractCostConverger
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void InitializeStatics6()
        {
        }

        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static IAutoFilterRunner AsAutoFilter(IAlgorithmHooks c)
        {
            return (IAutoFilterRunner) c;
        }

        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static bool IsAutoFilter(IAlgorithmHooks c)
        {
            return c is IAutoFilterRunner;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AutoFilterConverger(IOptimization c)
            : base(c)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override double getConvergenceCost(IOptimizationProgress iop)
        {
            // The cast fails for a progress object that is not an IOptimizationOutcome.
            return ((IOptimizationOutcome) iop).getJobCost();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override void onDone(IOptimization io)
        {
            io.stopOptimization();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/draravan/jopt/framework/body/IOptimization;)Ljava/util/concurrent/CompletableFu" +
                  "ture<Ljava/lang/Void;>;")]
        public sealed override CompletableFuture onConverged(IOptimization io)
        {
            if (io == null)
                throw new IllegalStateException("Optimization cannot be null");
            // Only the first matching hook is run, taken in the order in which the post-step
            // manager's stream yields the hooks.
            var optional =
                ((Collection) io.getCurrentOptimizationAlgo().getPostStepManager()).stream()
                    .filter((Predicate) new AutoFilterConverger.AutoFilterPredicate())
                    .map((Function) new AutoFilterConverger.AutoFilterMapper())
                    .findFirst();
            if (optional.isPresent())
                return ((IAutoFilterRunner) optional.get()).RunAsync();
            // Without an auto-filter hook there is no future to wait on, so this throws, and the
            // exception propagates out of OnProgress on the event thread.
            throw new IllegalStateException("AutoFilter not present");
        }

        [HideFromJava]
        static AutoFilterConverger()
        {
            // Referencing a static member of the base class runs the base class's static
            // constructor first, which creates the shared logger.
            AbstractCostConverger.InitializeStatics();
        }

        [SpecialName]
        private sealed class AutoFilterPredicate : Predicate
        {
            internal AutoFilterPredicate()
            {
            }

            public bool test(object c)
            {
                // This type test comes before AsAutoFilter in the stream, so the mapper's cast is
                // only applied to hooks that passed it.
                return AutoFilterConverger.IsAutoFilter((IAlgorithmHooks) c);
            }

            [SpecialName]
            public Predicate and(Predicate c)
            {
                return Predicate.__DefaultMethods.and(this, c);
            }

            [SpecialName]
            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate(this);
            }

            [SpecialName]
            public Predicate or(Predicate c)
            {
                return Predicate.__DefaultMethods.or(this, c);
            }
        }

        [SpecialName]
        private sealed class AutoFilterMapper : Function
        {
            internal AutoFilterMapper()
            {
            }

            public object apply(object c)
            {
                return AutoFilterConverger.AsAutoFilter((IAlgorithmHooks) c);
            }

            [SpecialName]
            public Function compose(Function c)
            {
                return Function.__DefaultMethods.compose(this, c);
            }

            [SpecialName]
            public Function andThen(Function c)
            {
                return Function.__DefaultMethods.andThen(this, c);
            }
        }
    }
}
