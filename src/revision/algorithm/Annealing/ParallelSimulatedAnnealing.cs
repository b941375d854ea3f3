/*
 * Runs several simulated annealing workers side by side and merges their progress every round. The
 * constructor builds one SimulatedAnnealing per configured CPU core and a single route swap
 * operator. Each call to performSingleStep advances a counter. When the counter reaches a multiple
 * of stepsPerRound, every worker runs that many of its own steps on a parallel stream. The
 * workers' best entities are then gathered, sorted by joined cost and crossed with the best one to
 * add children, and the lowest-cost entries are handed back to the workers in list order. Most
 * reporting getters forward to the first worker, while the working list is rebuilt from all
 * workers on each read.
 */
namespace com.draravan.jopt.revision.algorithm.Annealing
{
    using global::com.draravan.jopt.assessment.costassessor;
    using global::com.draravan.jopt.framework.body;
    using global::com.draravan.jopt.framework.inputplausibility.properties;
    using global::com.draravan.jopt.member.bucket.entity;
    using global::com.draravan.jopt.revision.algorithm.Roulette;
    using global::com.draravan.jopt.revision.@operator;
    using global::com.draravan.jopt.revision.@operator.c.a;
    using global::IKVM.Attributes;
    using global::System.Runtime.CompilerServices;

    /// <summary>
    /// Extends OptimizationAlgorithmBase. Its own state is only the worker list, the round counters
    /// and the crossover operators; the entities themselves live inside the workers.
    /// </summary>
    public sealed class ParallelSimulatedAnnealing : OptimizationAlgorithmBase
    {
        /// <summary>
        /// Set once in the static constructor to the same text that getTitle returns.
        /// </summary>
        private static string algorithmTitle;

        [Modifiers(Modifiers.Final | Modifiers.Private)]
        private int numCores;

        [Signature("Ljava/util/List<Lcom/draravan/jopt/revision/algorithm/IOptimizationAlgorithm;>;")]
        private global::java.util.List annealers;

        /// <summary>
        /// Counts calls to performSingleStep from zero. reset() does not touch it; reset() only
        /// resets the workers.
        /// </summary>
        private int currentStep;

        private int stepsPerRound;

        /// <summary>
        /// Fixed at 10 in the constructor. With n workers, each merge adds 10 times (n minus 2)
        /// children; for example, 4 workers give 20 children on top of the 4 best entities.
        /// </summary>
        private int crossoverRounds;

        [Signature("Ljava/util/List<Lcom/draravan/jopt/revision/operator/IOperator;>;")]
        private global::java.util.List operators;

        [Modifiers(Modifiers.Final | Modifiers.Private)]
        private global::java.util.SplittableRandom random;

        static ParallelSimulatedAnnealing()
        {
            algorithmTitle = "ParSimulatedAnnealing";
            // Runs the base class's static setup after the title is set.
            OptimizationAlgorithmBase.RunStaticInitializer();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Lcom/draravan/jopt/framework/body/IOptimization;Ljava/util/Optional<Ljava/lang/Integer;>;)V")]
        public ParallelSimulatedAnnealing(IEntityCostAssessor ieca, IOptimization io, global::java.util.Optional o) : 
                base(ieca, io)
        {
            this.currentStep = 0;
            this.crossoverRounds = 10;
            this.random = new global::java.util.SplittableRandom();
            // The same property helper supplies both the core count and the iteration count used
            // for stepsPerRound.
            PropertyProviderHelper helper = ieca.getPropertyProvider().getPropertyProviderHelper();
            this.numCores = helper.getjOptNumCPUCores();
            this.annealers = new global::java.util.ArrayList(this.numCores);
            // Creates one worker per core. If the core count is zero or less, the list stays empty
            // and every getter that reads the first worker fails with an index error.
            for (int i = 0; i < this.numCores; i++)
            {
                SimulatedAnnealing annealer;
                // When the optional integer is present, it is unwrapped and passed to the
                // three-argument worker constructor, and the worker statics are initialised first
                // on every pass. Otherwise the two-argument constructor is used.
                if (o.isPresent())
                {
                    SimulatedAnnealing.InitializeStatics();
                    annealer = new SimulatedAnnealing(ieca, io, ((global::java.lang.Integer)o.get()).intValue());
                }
                else
                {
                    annealer = new SimulatedAnnealing(ieca, io);
                }

                this.annealers.add(annealer);
            }

            // Sets the round length as a thousandth of the configured iteration count. For
            // example, 100000 iterations gives 100 worker steps per round, and 999 iterations
            // gives 1, the least, so the workers always advance.
            this.stepsPerRound = global::java.lang.Math.max(1, helper.getJoptNumIterations() / 1000);
            // Capacity two is only an initial size; one operator is added below.
            this.operators = new global::java.util.ArrayList(2);
            RouteSwapOperator swapOperator;
            ((IOperator)(swapOperator = new RouteSwapOperator(ieca))).setProbabilityScore(2);
            this.operators.add(swapOperator);
        }
        
        /// <summary>
        /// Passes a null optimization and an empty optional, so the workers are built with the
        /// two-argument constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ParallelSimulatedAnnealing(IEntityCostAssessor ieca, IOptimization io) : 
                this(ieca, (IOptimization)null, global::java.util.Optional.empty())
        {
        }

        /// <summary>
        /// Returns the literal directly rather than reading algorithmTitle; both hold the same
        /// text.
        /// </summary>
        public sealed override string getTitle()
        {
            return "ParSimulatedAnnealing";
        }

        /// <summary>
        /// Hands the same entity list to every worker in list order, so each worker starts from
        /// identical input.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;)V")]
        public sealed override void prepareRun(global::java.util.List l)
        {
            ((global::java.lang.Iterable)this.annealers).forEach(new PrepareConsumer(l));
        }

        /// <summary>
        /// Forwards settleRun to every worker in list order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override void settleRun()
        {
            ((global::java.lang.Iterable)this.annealers).forEach(new SettleConsumer());
        }

        /// <summary>
        /// Only every stepsPerRound-th call does real work. With stepsPerRound 100, calls with
        /// currentStep 1 through 99 only increment the counter. The call with currentStep 100 runs
        /// a full round, the next round runs at 200, and so on.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override void performSingleStep()
        {
            int phase;
            if (this.stepsPerRound == -1)
            {
                phase = 0;
            }
            else
            {
                // phase is 0 exactly when currentStep is a multiple of stepsPerRound.
                phase = this.currentStep % this.stepsPerRound;
            }

            // The currentStep > 0 test keeps the very first call, where 0 % stepsPerRound is also
            // 0, from merging before any worker has taken a step.
            if (phase == 0 && this.currentStep > 0)
            {
                ((global::java.util.stream.Stream)((global::java.util.stream.BaseStream)((global::java.util.Collection)this.annealers).stream()).parallel()).forEach(new RunStepsConsumer(this));
                // The parallel forEach returns only after every worker has finished its steps, so
                // this list reflects the whole round. The list is built fresh and sorted ascending
                // by joined cost, with one best entity per worker.
                global::java.util.List entityWorkingList = this.getEntityWorkingList();
                int inputSize = entityWorkingList.size();
                global::java.util.List sortedEntityWorkingList;
                // A single worker leaves nothing to cross, so its own best entity is reseeded as
                // is.
                if (inputSize == 1)
                {
                    sortedEntityWorkingList = entityWorkingList;
                }
                else
                {
                    // Index 0 holds the lowest-cost entity because the working list comes back
                    // sorted.
                    IEntity minimum = (IEntity)entityWorkingList.get(0);
                    for (int i = 0; i < this.crossoverRounds; i++)
                    {
                        // The bound stops before the last index. With 4 workers, j takes 1 and 2;
                        // with 2 workers, the body never runs and no children are added.
                        for (int j = 1; j < inputSize - 1; j++)
                        {
                            IEntity parentA = minimum;
                            IEntity parentB = (IEntity)entityWorkingList.get(j);
                            int r = 0;
                            // The guard keeps nextInt from receiving a bound of zero, which would
                            // throw.
                            if (!this.operators.isEmpty())
                            {
                                r = this.random.nextInt(this.operators.size());
                            }

                            // The operator receives both parents in a fresh list, and only the
                            // first entity it returns is kept.
                            global::java.util.ArrayList parents = new global::java.util.ArrayList();
                            parents.add(parentA);
                            parents.add(parentB);
                            IEntity child = (IEntity)((IOperator)this.operators.get(r)).request(parents).get(0);
                            // The child is assessed so that its joined cost is set before the sort
                            // below orders by it.
                            this.getAssessor().assess(child, false);
                            // Children go into the same list the loop reads. Because inputSize was
                            // captured before the loops, children are never chosen as parents.
                            entityWorkingList.add(child);
                        }
                    }

                    // The sort puts the lowest-cost entities, original or child, at the front. The
                    // sequential seeding stream then gives the front entry to the first worker and
                    // removes it, so the next worker gets the next lowest.
                    sortedEntityWorkingList = (global::java.util.List)((global::java.util.Collection)entityWorkingList).stream().sorted(EntityComparers.AscendingJoinedCost).collect(global::java.util.stream.Collectors.toList());
                }

                ((global::java.util.Collection)this.annealers).stream().map(new CastToAnnealerFunction()).forEach(new SeedConsumer(sortedEntityWorkingList));
            }

            // The counter advances on every call, whether or not a round ran.
            this.currentStep++;
        }

        /// <summary>
        /// Performs the same seeding as the end of a round. It takes entries from the front of the
        /// given list, one per worker in list order, so the list loses one entry per worker.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;)V")]
        private void SeedAnnealers(global::java.util.List entities)
        {
            ((global::java.util.Collection)this.annealers).stream().map(new CastToAnnealerMapFunction()).forEach(new SeedWorkersConsumer(entities));
        }

        /// <summary>
        /// Builds the same crossed and sorted list that performSingleStep builds inline, using
        /// CreateChild for each child. With one worker, it returns the single-entry working list
        /// unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("()Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;")]
        private global::java.util.List CrossoverWorkingList()
        {
            global::java.util.List entityWorkingList = this.getEntityWorkingList();
            int inputSize = entityWorkingList.size();
            if (inputSize == 1)
            {
                return entityWorkingList;
            }

            IEntity minimum = (IEntity)entityWorkingList.get(0);
            for (int i = 0; i < this.crossoverRounds; i++)
            {
                for (int j = 1; j < inputSize - 1; j++)
                {
                    // The parent pair is again the lowest-cost entity and entry j. Each child is
                    // assessed before the sort, because the sort orders by joined cost.
                    IEntity child = this.CreateChild(minimum, (IEntity)entityWorkingList.get(j));
                    this.getAssessor().assess(child, false);
                    entityWorkingList.add(child);
                }
            }

            return (global::java.util.List)((global::java.util.Collection)entityWorkingList).stream().sorted(EntityComparers.AscendingJoinedCost).collect(global::java.util.stream.Collectors.toList());
        }

        /// <summary>
        /// Forwards reset to every worker in list order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override void reset()
        {
            ((global::java.lang.Iterable)this.annealers).forEach(new ResetConsumer());
        }

        /// <summary>
        /// Reports the first worker's count, not a sum over all workers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override int getNumTotalIterations()
        {
            return ((IOptimizationAlgorithm)this.annealers.get(0)).getNumTotalIterations();
        }

        /// <summary>
        /// Keeps the same ordering as getEntityWorkingList but drops entries that are equal under
        /// equals. On this ordered stream the first, lowest-cost occurrence is kept.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("()Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;")]
        public sealed override global::java.util.List getDistinctEntityWorkingList()
        {
            return (global::java.util.List)this.StreamBestEntities().distinct().collect(global::java.util.stream.Collectors.toList());
        }

        /// <summary>
        /// Rebuilds and sorts the list from every worker on each call, then takes the front entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override IEntity getCurrentBestEntity()
        {
            return (IEntity)this.getEntityWorkingList().get(0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override int getNumRepetions()
        {
            // Delegates to the first worker only.
            return ((IOptimizationAlgorithm)this.annealers.get(0)).getNumRepetions();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override string getDebugData()
        {
            // Delegates to the first worker only.
            return ((IOptimizationAlgorithm)this.annealers.get(0)).getDebugData();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override IOptimizationAlgorithm.OptimizationAlgorithmFlavour getAlgorithmFlavour()
        {
            // Delegates to the first worker only.
            return ((IOptimizationAlgorithm)this.annealers.get(0)).getAlgorithmFlavour();
        }

        /// <summary>
        /// Forwards the resort request to every worker. The combined list here needs no resort,
        /// since it is sorted on every read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override void forceResortEntityWorkingList()
        {
            ((global::java.util.Collection)this.annealers).stream().forEach(new ResortConsumer());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override IOperatorChain getOperatorSelector()
        {
            // Delegates to the first worker only.
            return ((IOptimizationAlgorithm)this.annealers.get(0)).getOperatorSelector();
        }

        /// <summary>
        /// Chains to the two-argument private constructor with a null optimization.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ParallelSimulatedAnnealing(IEntityCostAssessor ieca) : 
                this(ieca, (IOptimization)null)
        {
        }

        /// <summary>
        /// Uses the same operator pick and request as performSingleStep. The returned child is not
        /// assessed, so callers must assess it before sorting by cost.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private IEntity CreateChild(IEntity parentA, IEntity parentB)
        {
            int operatorIndex = 0;
            if (!this.operators.isEmpty())
            {
                operatorIndex = this.random.nextInt(this.operators.size());
            }

            global::java.util.ArrayList parents;
            ((global::java.util.List)(parents = new global::java.util.ArrayList())).add(parentA);
            ((global::java.util.List)parents).add(parentB);
            return (IEntity)((IOperator)this.operators.get(operatorIndex)).request(parents).get(0);
        }

        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static SimulatedAnnealing AsAnnealer(IOptimizationAlgorithm algorithm)
        {
            return (SimulatedAnnealing)algorithm;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static void PrepareAlgorithm(global::java.util.List entities, IOptimizationAlgorithm algorithm)
        {
            algorithm.prepareRun(entities);
        }

        /// <summary>
        /// Takes and removes the front entity, so successive calls over one list hand out
        /// successive entries; the list must hold at least one entry per worker seeded. The same
        /// entity becomes both current and candidate, and the current cost is copied from the
        /// candidate's joined cost to keep the three in step.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void SeedAnnealer(global::java.util.List entities, SimulatedAnnealing annealer)
        {
            IEntity entity = (IEntity)entities.get(0);
            entities.remove(0);
            annealer.SetCurrentEntity(entity);
            annealer.SetCandidateEntity(entity);
            annealer.SetCurrentCost(annealer.GetCandidateEntity().getJoinedCost());
        }

        /// <summary>
        /// Runs stepsPerRound steps on one worker. The parallel stream calls this concurrently for
        /// different workers, each call on its own worker.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RunSteps(IOptimizationAlgorithm algorithm)
        {
            for (int step = 0; step < this.stepsPerRound; step++)
            {
                algorithm.performSingleStep();
            }
        }

        /// <summary>
        /// Maps each worker to its current best entity and sorts ascending by joined cost. The
        /// stream is lazy, so workers are queried only when a terminal operation runs.
        /// </summary>
        [Signature("()Ljava/util/stream/Stream<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private global::java.util.stream.Stream StreamBestEntities()
        {
            return ((global::java.util.Collection)this.annealers).stream().map(new BestEntityFunction()).sorted(EntityComparers.AscendingJoinedCost);
        }

        /// <summary>
        /// Returns a new list on each call. Adding or removing entries changes only that list, not
        /// any worker, although the entities themselves are shared.
        /// </summary>
        [Signature("()Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override global::java.util.List getEntityWorkingList()
        {
            return (global::java.util.List)this.StreamBestEntities().collect(global::java.util.stream.Collectors.toList());
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void EnsureLoaded()
        {
        }

        [SpecialName]
        private sealed class PrepareConsumer : global::java.util.function.Consumer
        {
            private readonly global::java.util.List entities;

            internal PrepareConsumer(global::java.util.List entities)
            {
                this.entities = entities;
            }

            public void accept(object item)
            {
                ParallelSimulatedAnnealing.PrepareAlgorithm(this.entities, (IOptimizationAlgorithm)item);
            }

            [SpecialName]
            public global::java.util.function.Consumer andThen(global::java.util.function.Consumer after)
            {
                return global::java.util.function.Consumer.__DefaultMethods.andThen(this, after);
            }
        }

        [SpecialName]
        private sealed class SettleConsumer : global::java.util.function.Consumer
        {
            internal SettleConsumer()
            {
            }

            public void accept(object item)
            {
                ((IOptimizationAlgorithm)item).settleRun();
            }

            [SpecialName]
            public global::java.util.function.Consumer andThen(global::java.util.function.Consumer after)
            {
                return global::java.util.function.Consumer.__DefaultMethods.andThen(this, after);
            }
        }

        [SpecialName]
        private sealed class RunStepsConsumer : global::java.util.function.Consumer
        {
            private readonly ParallelSimulatedAnnealing owner;

            internal RunStepsConsumer(ParallelSimulatedAnnealing owner)
            {
                this.owner = owner;
            }

            public void accept(object item)
            {
                this.owner.RunSteps((IOptimizationAlgorithm)item);
            }

            [SpecialName]
            public global::java.util.function.Consumer andThen(global::java.util.function.Consumer after)
            {
                return global::java.util.function.Consumer.__DefaultMethods.andThen(this, after);
            }
        }

        [SpecialName]
        private sealed class CastToAnnealerFunction : global::java.util.function.Function
        {
            internal CastToAnnealerFunction()
            {
            }

            public object apply(object item)
            {
                return ParallelSimulatedAnnealing.AsAnnealer((IOptimizationAlgorithm)item);
            }

            [SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function before)
            {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }

            [SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function after)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }

        [SpecialName]
        private sealed class SeedConsumer : global::java.util.function.Consumer
        {
            private readonly global::java.util.List entities;

            internal SeedConsumer(global::java.util.List entities)
            {
                this.entities = entities;
            }

            public void accept(object item)
            {
                ParallelSimulatedAnnealing.SeedAnnealer(this.entities, (SimulatedAnnealing)item);
            }

            [SpecialName]
            public global::java.util.function.Consumer andThen(global::java.util.function.Consumer after)
            {
                return global::java.util.function.Consumer.__DefaultMethods.andThen(this, after);
            }
        }

        [SpecialName]
        private sealed class CastToAnnealerMapFunction : global::java.util.function.Function
        {
            internal CastToAnnealerMapFunction()
            {
            }

            public object apply(object item)
            {
                return ParallelSimulatedAnnealing.AsAnnealer((IOptimizationAlgorithm)item);
            }

            [SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function before)
            {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }

            [SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function after)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }

        [SpecialName]
        private sealed class SeedWorkersConsumer : global::java.util.function.Consumer
        {
            private readonly global::java.util.List entities;

            internal SeedWorkersConsumer(global::java.util.List entities)
            {
                this.entities = entities;
            }

            public void accept(object item)
            {
                ParallelSimulatedAnnealing.SeedAnnealer(this.entities, (SimulatedAnnealing)item);
            }

            [SpecialName]
            public global::java.util.function.Consumer andThen(global::java.util.function.Consumer after)
            {
                return global::java.util.function.Consumer.__DefaultMethods.andThen(this, after);
            }
        }

        [SpecialName]
        private sealed class ResetConsumer : global::java.util.function.Consumer
        {
            internal ResetConsumer()
            {
            }

            public void accept(object item)
            {
                ((IOptimizationAlgorithm)item).reset();
            }

            [SpecialName]
            public global::java.util.function.Consumer andThen(global::java.util.function.Consumer after)
            {
                return global::java.util.function.Consumer.__DefaultMethods.andThen(this, after);
            }
        }

        [SpecialName]
        private sealed class BestEntityFunction : global::java.util.function.Function
        {
            internal BestEntityFunction()
            {
            }

            public object apply(object item)
            {
                return ((IOptimizationAlgorithm)item).getCurrentBestEntity();
            }

            [SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function before)
            {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }

            [SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function after)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }

        [SpecialName]
        private sealed class ResortConsumer : global::java.util.function.Consumer
        {
            internal ResortConsumer()
            {
            }

            public void accept(object item)
            {
                ((IOptimizationAlgorithm)item).forceResortEntityWorkingList();
            }

            [SpecialName]
            public global::java.util.function.Consumer andThen(global::java.util.function.Consumer after)
            {
                return global::java.util.function.Consumer.__DefaultMethods.andThen(this, after);
            }
        }
    }
}
