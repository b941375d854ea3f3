/*
 * Runs an optimization's algorithm sequence and publishes the final result, and also defines the
 * schemes that build that sequence. OptimizationRunner walks the scheme's algorithm list in order.
 * It seeds each algorithm with the optimization's current work entity, runs it, and stores the
 * algorithm's best entity as the new work entity, so each stage starts from the previous stage's
 * output. BaseOptimizationScheme holds the shared cost assessor, auto filter and ordered algorithm
 * list. Its subclasses' create methods read getCostAssessor and getAutoFilter, so initAssessor is
 * expected to run first; otherwise those are still null when they are passed to the algorithms.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;
using java.util;
using java.util.function;
using java.util.stream;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.framework.body.scheme;
using com.draravan.jopt.framework.body.scheme.helper;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.framework.outcomewrapper;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.unit.filter.auto;
using com.draravan.jopt.member.unit.nodeedge;
using com.draravan.jopt.member.unit.unassign;
using com.draravan.jopt.revision.algorithm;
using com.draravan.jopt.revision.algorithm.Annealing;
using com.draravan.jopt.revision.algorithm.Genetic;
using org.apache.logging.log4j;

namespace com.draravan.jopt.framework.body
{
	/// <summary>
	/// Runnable that drives one optimization through its scheme's algorithms and keeps track of
	/// where it is in that list and which run modes to apply.
	/// </summary>
	[SourceFile(null)]
	public class OptimizationRunner : java.lang.Object, java.lang.Runnable
	{
		/// <summary>
		/// Shared by all runners; used only to log fatal failures while copying an algorithm's best
		/// entity back into the optimization.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static Logger logger;

		private IOptimization optimization;

		/// <summary>
		/// Run mode applied when run reaches the algorithm titled "SimulatedAnnealing"; it is read
		/// at that moment, so a setter call only has an effect before that point.
		/// </summary>
		private IOptimizationAlgorithm.OptimizationAlgorithmStart simulatedAnnealingStart;

		/// <summary>
		/// Run mode applied when run reaches the algorithm titled "GeneticEvolution", with the same
		/// timing as the annealing mode.
		/// </summary>
		private IOptimizationAlgorithm.OptimizationAlgorithmStart geneticEvolutionStart;

		/// <summary>
		/// Position in the scheme's algorithm list of the last algorithm visited by run, counting
		/// skipped ones; -1 until run starts.
		/// </summary>
		private int algorithmIndex;

		/// <summary>
		/// Set to each visited algorithm that passes the construction check in run, even when it is
		/// then skipped because of a stop request or zero iterations.
		/// </summary>
		private IOptimizationAlgorithm currentAlgorithm;

		static OptimizationRunner()
		{
			logger = LogManager.getLogger(ikvm.@internal.ClassLiteral<OptimizationRunner>.Value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void InitializeMetadata()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public OptimizationRunner(IOptimization io)
		{
			simulatedAnnealingStart = IOptimizationAlgorithm.OptimizationAlgorithmStart.BatchStart;

			geneticEvolutionStart = IOptimizationAlgorithm.OptimizationAlgorithmStart.BatchStart;

			// Starts at -1 so that the first increment in run gives index 0 for the first list
			// entry.
			algorithmIndex = -1;

			optimization = io;
		}

		public int GetAlgorithmIndex()
		{
			return algorithmIndex;
		}

		public void SetSimulatedAnnealingStart(IOptimizationAlgorithm.OptimizationAlgorithmStart ioaoas)
		{
			simulatedAnnealingStart = ioaoas;
		}

		public IOptimizationAlgorithm GetCurrentAlgorithm()
		{
			return currentAlgorithm;
		}

		public void SetGeneticEvolutionStart(IOptimizationAlgorithm.OptimizationAlgorithmStart ioaoas)
		{
			geneticEvolutionStart = ioaoas;
		}

		/// <summary>
		/// Makes the algorithm's best entity the optimization's work entity, so the next algorithm
		/// is seeded from it. On failure it logs, forwards the exception to the setup's handler if
		/// one exists, sets the thread's interrupt flag and returns false. The return value is not
		/// read by run, so the loop continues either way.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool UpdateWorkEntity(IOptimizationAlgorithm g)
		{
			try
			{
				IEntity currentBestEntity = g.getCurrentBestEntity();
				optimization.setWorkEntity(currentBestEntity);
				return true;
			}
			catch (System.Exception val)
			{
				// A null result means the caught throwable is not a java.lang.Exception, so it is
				// rethrown instead of being handled here.
				Exception ex = ByteCodeHelper.MapException<Exception>(val, ByteCodeHelper.MapFlags.None);
				if ((object)ex == null)
				{
					throw;
				}
				// The exception is logged in both branches; the only difference is whether a
				// registered uncaught-exception handler is also notified.
				if (optimization.getOptimizationSetup().getUncaughtExceptionHandler() != null)
				{
					logger.fatal(Throwable.instancehelper_getMessage(ex), ex);
					optimization.getOptimizationSetup().getUncaughtExceptionHandler().uncaughtException(Thread.currentThread(), ex);
				}
				else
				{
					logger.fatal(Throwable.instancehelper_getMessage(ex), ex);
				}
				// Sets the interrupt flag so that code checking this thread's interrupt status can
				// see the failure; run itself does not check it.
				Thread.currentThread().interrupt();
				return false;
			}
		}

		private void SetCurrentAlgorithm(IOptimizationAlgorithm g)
		{
			currentAlgorithm = g;
		}

		private IOptimization GetOptimization()
		{
			return optimization;
		}

		/// <summary>
		/// Runs the algorithms one after another, each starting from the work entity the previous
		/// one left. It then reassesses that entity, completes the result future and settles the
		/// optimization. This final part also happens when every algorithm was skipped.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void run()
		{
			IOptimizationScheme optimizationScheme = optimization.getOptimizationScheme();
			// The iteration order is the order the scheme's create method put into the list, with
			// construction first in both schemes shown.
			Iterator iterator = optimizationScheme.getOptimizationAlgorithms().iterator();
			while (iterator.hasNext())
			{
				object obj = iterator.next();
				IOptimizationAlgorithm val = (IOptimizationAlgorithm)obj;
				// The increment comes before any skip check, so skipped algorithms still advance
				// the index.
				algorithmIndex++;
				// Construction-flavour algorithms run only when the setup is assisted and the user
				// has not supplied an entity; in every other case they are skipped here.
				if (!optimization.getOptimizationSetup().getPropertyProvider()
					.getPropertyProviderHelper()
					.isjOptAssisted() 
					|| optimization.hasEntitySetByUser())
				{
					if ((object)val.getAlgorithmFlavour() == (object)IOptimizationAlgorithm.OptimizationAlgorithmFlavour.ConstructionFlavour)
					{
						continue;
					}
				}
				// The handler is passed on before the algorithm can run, so failures inside it
				// reach the same handler used by UpdateWorkEntity.
				val.setUncaughtExceptionHanlder(optimization.getOptimizationSetup().getUncaughtExceptionHandler());
				currentAlgorithm = val;
				// Matching is done on the exact title string, and the mode is set on the object
				// returned by getCurrentOptimizationAlgo rather than directly on val.
				if (java.lang.String.instancehelper_equals(val.getTitle(), (object)"SimulatedAnnealing"))
				{
					optimization.getCurrentOptimizationAlgo().setRunMode(simulatedAnnealingStart);
				}
				if (java.lang.String.instancehelper_equals(val.getTitle(), (object)"GeneticEvolution"))
				{
					optimization.getCurrentOptimizationAlgo().setRunMode(geneticEvolutionStart);
				}
				// After a stop request the remaining algorithms are passed over without running,
				// but the loop still ends with the final assessment and the result.
				if (optimization.isStopOptimization())
				{
					continue;
				}
				// A non-construction algorithm with zero or negative total iterations is skipped;
				// a construction algorithm runs whatever its iteration count.
				if ((val.getNumTotalIterations() <= 0 && (object)val.getAlgorithmFlavour() != (object)IOptimizationAlgorithm.OptimizationAlgorithmFlavour.ConstructionFlavour))
				{
					continue;
				}
				// Each algorithm receives a one-element list holding the current work entity.
				ArrayList arrayList = new ArrayList();
				((List)arrayList).add((object)optimization.getWorkEntity());
				val.setInitialEntities((List)(object)arrayList);
				val.run();
				UpdateWorkEntity(val);
			}
			// After the loop the work entity is whatever the last successful UpdateWorkEntity
			// stored, or the starting entity if nothing ran.
			IEntity entity = optimization.getWorkEntity();
			// The entity is marked unassessed and then assessed again by the scheme's cost
			// assessor before it is wrapped into the result.
			entity.setIsUnassessed(true);
			optimization.getOptimizationScheme().getCostAssessor().assess(entity, true);
			OptimizationResult obj3 = new OptimizationResult(entity, optimization);
			// The result future is completed before settleOptimization is called, so anyone
			// waiting on it gets the result first.
			optimization.getOptimizationEvents().resultFuture().complete((object)obj3);
			optimization.settleOptimization();
		}
	}
	namespace scheme
	{
		/// <summary>
		/// Shared base for schemes: it holds the optimization, the ordered algorithm list, the cost
		/// assessor and the auto filter, and supplies the default restriction sets.
		/// </summary>
		[SourceFile(null)]
		public abstract class BaseOptimizationScheme : java.lang.Object, IOptimizationScheme
		{
			private IOptimization optimization;

			/// <summary>
			/// The order of this list is the execution order used by OptimizationRunner.run.
			/// </summary>
			[Signature("Ljava/util/List<Lcom/draravan/jopt/revision/algorithm/IOptimizationAlgorithm;>;")]
			private List orderedOptimizationAlgorithms;

			private IEntityCostAssessor ca;

			private IAutoFilterRunner myAutoFiter;

			[HideFromJava(HideFromJavaFlags.Reflection | HideFromJavaFlags.StackWalk | HideFromJavaFlags.StackTrace)]
			public abstract void create();

			/// <summary>
			/// Each restriction getter builds a new list on every call and wraps it with
			/// Optional.of, so the result is never empty; subclasses can override a getter to
			/// change a set.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("(Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;Lcom/draravan/jopt/member/unit/nodeedge/INodeEdgeConnector;)Ljava/util/Optional<Ljava/util/List<Lcom/draravan/jopt/assessment/costassessorrestriction/joblevel/IEntityCostAssessorJobRestriction;>;>;")]
			public virtual Optional getAssessorJobRestrictions(IPropertyProvider ipp, INodeEdgeConnector inec)
			{
				ArrayList arrayList = new ArrayList();
				((List)arrayList).add((object)new com.draravan.jopt.assessment.costassessorrestriction.joblevel.JobRestriction.JobRestrictionAssessor(ipp));
				return Optional.of((object)(List)(object)arrayList);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("(Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;Lcom/draravan/jopt/member/unit/nodeedge/INodeEdgeConnector;)Ljava/util/Optional<Ljava/util/List<Lcom/draravan/jopt/assessment/costassessorrestriction/Generic/IGenericEntityRestriction;>;>;")]
			public virtual Optional getAssessorMultiRouteRestrictions(IPropertyProvider ipp, INodeEdgeConnector inec)
			{
				ArrayList arrayList = new ArrayList();
				((List)arrayList).add((object)new com.draravan.jopt.assessment.costassessorrestriction.Generic.MultiRouteRestriction(ipp));
				return Optional.of((object)(List)(object)arrayList);
			}

			/// <summary>
			/// Seven node-level restrictions; only the auto filter restriction also receives the
			/// node-edge connector.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("(Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;Lcom/draravan/jopt/member/unit/nodeedge/INodeEdgeConnector;)Ljava/util/Optional<Ljava/util/List<Lcom/draravan/jopt/assessment/costassessorrestriction/nodelevel/IEntityCostAssesorNodeRestriction;>;>;")]
			public virtual Optional getAssessorNodeRestrictions(IPropertyProvider ipp, INodeEdgeConnector inec)
			{
				ArrayList arrayList = new ArrayList();
				((List)arrayList).add((object)new com.draravan.jopt.assessment.costassessorrestriction.nodelevel.EntityCostAssessorNodeRestriction(ipp));
				((List)arrayList).add((object)new com.draravan.jopt.assessment.costassessorrestriction.nodelevel.CapacityNodeRestriction(ipp));
				((List)arrayList).add((object)new com.draravan.jopt.assessment.costassessorrestriction.nodelevel.CapacityRestriction(ipp));
				((List)arrayList).add((object)new com.draravan.jopt.assessment.costassessorrestriction.nodelevel.NodeTypeRestriction(ipp));
				((List)arrayList).add((object)new com.draravan.jopt.assessment.costassessorrestriction.nodelevel.Standard.StandardNodeRestriction(ipp));
				((List)arrayList).add((object)new com.draravan.jopt.assessment.costassessorrestriction.nodelevel.NodeRadiusRestriction(ipp));
				((List)arrayList).add((object)new com.draravan.jopt.assessment.costassessorrestriction.a.AutoFilterRestriction(ipp, inec));
				return Optional.of((object)(List)(object)arrayList);
			}

			/// <summary>
			/// Nine route-level restrictions, all built from the property provider alone.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("(Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;Lcom/draravan/jopt/member/unit/nodeedge/INodeEdgeConnector;)Ljava/util/Optional<Ljava/util/List<Lcom/draravan/jopt/assessment/costassessorrestriction/routelevel/IEntityCostAssessorRouteRestriction;>;>;")]
			public virtual Optional getAssessorRouteRestrictions(IPropertyProvider ipp, INodeEdgeConnector inec)
			{
				ArrayList arrayList = new ArrayList();
				((List)arrayList).add((object)new com.draravan.jopt.assessment.costassessorrestriction.routelevel.RouteDistanceRestriction(ipp));
				((List)arrayList).add((object)new com.draravan.jopt.assessment.costassessorrestriction.routelevel.RouteTimeRestriction2(ipp));
				((List)arrayList).add((object)new com.draravan.jopt.assessment.costassessorrestriction.routelevel.CapacityRouteRestriction(ipp));
				((List)arrayList).add((object)new com.draravan.jopt.assessment.costassessorrestriction.routelevel.ResourceFixCostRestriction(ipp));
				((List)arrayList).add((object)new com.draravan.jopt.assessment.costassessorrestriction.routelevel.ElementCountCompactnessRestriction(ipp));
				((List)arrayList).add((object)new com.draravan.jopt.assessment.costassessorrestriction.routelevel.ColorCapacityRouteRestriction(ipp));
				((List)arrayList).add((object)new com.draravan.jopt.assessment.costassessorrestriction.routelevel.ResourceDepotRestriction(ipp));
				((List)arrayList).add((object)new com.draravan.jopt.assessment.costassessorrestriction.routelevel.variance.DistancePatternRestriction(ipp));
				((List)arrayList).add((object)new com.draravan.jopt.assessment.costassessorrestriction.routelevel.RouteNestedRestriction(ipp));
				return Optional.of((object)(List)(object)arrayList);
			}

			public virtual IEntityCostAssessor getCostAssessor()
			{
				return ca;
			}

			public virtual IOptimization getOptimization()
			{
				return optimization;
			}

			public virtual void setAutoFilter(IAutoFilterRunner j)
			{
				myAutoFiter = j;
			}

			public virtual void setCostAssessor(IEntityCostAssessor ieca)
			{
				ca = ieca;
			}

			/// <summary>
			/// A null optimization fails at once with IllegalStateException instead of failing
			/// later in create or run.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public BaseOptimizationScheme(IOptimization io)
				: base()
			{
				if (io == null)
				{
					string message = "Optimization can not be null.";
					throw new IllegalStateException(message);
				}
				optimization = io;
			}

			/// <summary>
			/// Empty hook called as the last step of create in both subclasses shown.
			/// </summary>
			public virtual void postCreate()
			{
			}

			[Signature("()Ljava/util/List<Lcom/draravan/jopt/revision/algorithm/IOptimizationAlgorithm;>;")]
			public virtual List getOptimizationAlgorithms()
			{
				return (List)(object)orderedOptimizationAlgorithms;
			}

			public virtual IAutoFilterRunner getAutoFilter()
			{
				return myAutoFiter;
			}

			[Signature("(Ljava/util/List<Lcom/draravan/jopt/revision/algorithm/IOptimizationAlgorithm;>;)V")]
			public virtual void setOptimizationAlgorithms(List l)
			{
				orderedOptimizationAlgorithms = l;
			}

			/// <summary>
			/// Builds the cost assessor from the four restriction sets, passing Optional.empty() as
			/// the fourth constructor argument. It then gives the assessor's helper the
			/// optimization and builds the auto filter on top of that assessor. The auto filter
			/// needs getCostAssessor, so the assessor must be set first.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual void initAssessor(IPropertyProvider ipp, INodeEdgeConnector inec, INodeUnassigner inu)
			{
				Optional assessorNodeRestrictions = getAssessorNodeRestrictions(ipp, inec);
				Optional assessorRouteRestrictions = getAssessorRouteRestrictions(ipp, inec);
				Optional assessorMultiRouteRestrictions = getAssessorMultiRouteRestrictions(ipp, inec);
				Optional assessorJobRestrictions = getAssessorJobRestrictions(ipp, inec);
				// Static initialization is called explicitly before each class is constructed,
				// here and wherever algorithms are created.
				CostAssessor.InitializeStatics();
				setCostAssessor(new CostAssessor(ipp, inec, inu, Optional.empty(), assessorNodeRestrictions, assessorRouteRestrictions, assessorMultiRouteRestrictions, assessorJobRestrictions));
				getCostAssessor().getEntityCostAssessorHelper().SetOptimization(getOptimization());
				AutoFilterOptimizer.InitializeStatics();
				setAutoFilter(new AutoFilterOptimizer(getCostAssessor(), getOptimization()));
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual void attachCustomNodeLevelRestriction(com.draravan.jopt.assessment.costassessorrestriction.nodelevel.custom.ICustomNodeLevelRestriction icnlr)
			{
				// If initAssessor has not run yet, the restriction is dropped without any error.
				if (getCostAssessor() != null)
				{
					getCostAssessor().attachCustomNodeLevelRestriction(icnlr);
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual void attachCustomRouteLevelRestriction(com.draravan.jopt.assessment.costassessorrestriction.routelevel.custom.ICustomRouteLevelRestriction icrlr)
			{
				if (getCostAssessor() != null)
				{
					getCostAssessor().attachCustomRouteLevelRestriction(icrlr);
				}
			}
		}

		/// <summary>
		/// Scheme that places one construction algorithm first, followed by either user-configured
		/// heuristics or the default annealing and genetic pair.
		/// </summary>
		[SourceFile(null)]
		public class DefaultOptimizationScheme : BaseOptimizationScheme
		{
			/// <summary>
			/// Stream mapper that turns each heuristic config into an Optional algorithm through
			/// convert(this).
			/// </summary>
			[SpecialName]
			private sealed class ConfigToAlgorithmMapper : Function
			{
				private readonly DefaultOptimizationScheme scheme;

				internal ConfigToAlgorithmMapper(DefaultOptimizationScheme h)
					: base()
				{
					scheme = h;
				}

				public object apply(object h)
				{
					return scheme.ConvertConfig((HeuristicOptimizationAlgorithmConfig)h);
				}

				[SpecialName]
				public Function compose(Function h)
				{
					return Function.__DefaultMethods.compose((Function)this, h);
				}

				[SpecialName]
				public Function andThen(Function h)
				{
					return Function.__DefaultMethods.andThen((Function)this, h);
				}
			}

			/// <summary>
			/// Stream predicate that is true for an empty Optional, that is, a config that could
			/// not be converted.
			/// </summary>
			[SpecialName]
			private sealed class MissingConfigPredicate : Predicate
			{
				internal MissingConfigPredicate()
					: base()
				{
				}

				public bool test(object h)
				{
					return DefaultOptimizationScheme.IsMissing((Optional)h);
				}

				[SpecialName]
				public Predicate and(Predicate h)
				{
					return Predicate.__DefaultMethods.@and((Predicate)this, h);
				}

				[SpecialName]
				public Predicate negate()
				{
					return Predicate.__DefaultMethods.negate((Predicate)this);
				}

				[SpecialName]
				public Predicate or(Predicate h)
				{
					return Predicate.__DefaultMethods.@or((Predicate)this, h);
				}
			}

			/// <summary>
			/// Stream mapper that takes the algorithm out of a present Optional and calls init on
			/// it.
			/// </summary>
			[SpecialName]
			private sealed class OptionalUnwrapper : Function
			{
				internal OptionalUnwrapper()
					: base()
				{
				}

				public object apply(object h)
				{
					return DefaultOptimizationScheme.UnwrapAndInit((Optional)h);
				}

				[SpecialName]
				public Function compose(Function h)
				{
					return Function.__DefaultMethods.compose((Function)this, h);
				}

				[SpecialName]
				public Function andThen(Function h)
				{
					return Function.__DefaultMethods.andThen((Function)this, h);
				}
			}

			/// <summary>
			/// Empty unless given through the three-argument constructor; when empty, create uses
			/// the clustered savings algorithm.
			/// </summary>
			[Signature("Ljava/util/Optional<Lcom/draravan/jopt/framework/body/scheme/helper/ConstructionOptimizationAlgorithmConfig;>;")]
			private Optional constructionAlgoConfigOpt;

			/// <summary>
			/// Empty unless given through the three-argument constructor; when empty, create uses
			/// getDefaultHeuristicAlgos.
			/// </summary>
			[Signature("Ljava/util/Optional<Ljava/util/List<Lcom/draravan/jopt/framework/body/scheme/helper/HeuristicOptimizationAlgorithmConfig;>;>;")]
			private Optional algoConfigsOpt;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public DefaultOptimizationScheme(IOptimization io)
				: base(io)
			{
				constructionAlgoConfigOpt = Optional.empty();
				algoConfigsOpt = Optional.empty();
			}

			[Signature("()Ljava/util/Optional<Ljava/util/List<Lcom/draravan/jopt/framework/body/scheme/helper/HeuristicOptimizationAlgorithmConfig;>;>;")]
			private Optional getAlgoConfig()
			{
				return algoConfigsOpt;
			}

			[Signature("()Ljava/util/Optional<Lcom/draravan/jopt/framework/body/scheme/helper/ConstructionOptimizationAlgorithmConfig;>;")]
			private Optional getConstructionAlgoConfig()
			{
				return constructionAlgoConfigOpt;
			}

			/// <summary>
			/// Returns annealing followed by genetic evolution. Both share one
			/// UnassignNodesAlgorithm, which is also registered as the property provider's invalid
			/// node bucket. Each algorithm gets the auto filter and then the unassigner as
			/// post-step managers, and init is called only after both are added.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("()Ljava/util/List<Lcom/draravan/jopt/revision/algorithm/IOptimizationAlgorithm;>;")]
			public virtual List getDefaultHeuristicAlgos()
			{
				ArrayList arrayList = new ArrayList();
				UnassignNodesAlgorithm unassignNodesAlgorithm = new UnassignNodesAlgorithm(getCostAssessor(), getOptimization());
				getOptimization().getPropertyProvider().setInvalidNodeBucket(unassignNodesAlgorithm);
				SimulatedAnnealing.InitializeStatics();
				SimulatedAnnealing simulatedAnnealing = new SimulatedAnnealing(getCostAssessor(), getOptimization());
				((IOptimizationAlgorithm)simulatedAnnealing).addPostStepManager(getAutoFilter());
				((IOptimizationAlgorithm)simulatedAnnealing).addPostStepManager(unassignNodesAlgorithm);
				((IOptimizationAlgorithm)simulatedAnnealing).init();
				GeneticEvolution.Initialize();
				GeneticEvolution geneticEvolution = new GeneticEvolution(getCostAssessor(), getOptimization());
				((IOptimizationAlgorithm)geneticEvolution).addPostStepManager(getAutoFilter());
				((IOptimizationAlgorithm)geneticEvolution).addPostStepManager(unassignNodesAlgorithm);
				((IOptimizationAlgorithm)geneticEvolution).init();
				((List)arrayList).add((object)simulatedAnnealing);
				((List)arrayList).add((object)geneticEvolution);
				return (List)(object)arrayList;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(Modifiers.Private | Modifiers.Synthetic)]
			private Optional ConvertConfig(HeuristicOptimizationAlgorithmConfig h)
			{
				return h.convert(this);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
			private static bool IsMissing(Optional h)
			{
				return !h.isPresent();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
			private static IOptimizationAlgorithm UnwrapAndInit(Optional h)
			{
				// get would throw on an empty Optional, but create calls this only after checking
				// that no converted config is empty.
				IOptimizationAlgorithm val = (IOptimizationAlgorithm)h.get();
				val.init();
				return val;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("(Lcom/draravan/jopt/framework/body/IOptimization;Ljava/util/Optional<Lcom/draravan/jopt/framework/body/scheme/helper/ConstructionOptimizationAlgorithmConfig;>;Ljava/util/Optional<Ljava/util/List<Lcom/draravan/jopt/framework/body/scheme/helper/HeuristicOptimizationAlgorithmConfig;>;>;)V")]
			public DefaultOptimizationScheme(IOptimization io, Optional o1, Optional o2)
				: base(io)
			{
				constructionAlgoConfigOpt = Optional.empty();
				algoConfigsOpt = Optional.empty();
				constructionAlgoConfigOpt = o1;
				algoConfigsOpt = o2;
			}

			/// <summary>
			/// Builds the final list: with no configs it is
			/// [ClusteredSequentialSpaceSavingsAlgorithm, SimulatedAnnealing, GeneticEvolution];
			/// with a construction config and two heuristic configs it is the converted
			/// construction algorithm followed by the two converted heuristics.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void create()
			{
				ArrayList arrayList = new ArrayList();
				Optional constructionAlgoConfig = getConstructionAlgoConfig();
				if (constructionAlgoConfig.isPresent())
				{
					// The variable is reused, so it now holds the converted algorithm, and an
					// empty result means the config could not be converted.
					constructionAlgoConfig = ((ConstructionOptimizationAlgorithmConfig)constructionAlgoConfig.get()).convert(this);
					if (constructionAlgoConfig.isPresent())
					{
						IOptimizationAlgorithm val = (IOptimizationAlgorithm)constructionAlgoConfig.get();
						val.init();
						((List)arrayList).add((object)val);
					}
					else
					{
						string message = "The user-provided construction algortihm defintion is not valid.";
						throw new IllegalStateException(message);
					}
				}
				else
				{
					com.draravan.jopt.revision.algorithm.Savings.ClusteredSequentialSpaceSavingsAlgorithm.InitializeStatics();
					com.draravan.jopt.revision.algorithm.Savings.ClusteredSequentialSpaceSavingsAlgorithm dVar = new com.draravan.jopt.revision.algorithm.Savings.ClusteredSequentialSpaceSavingsAlgorithm(getCostAssessor(), getOptimization());
					((IOptimizationAlgorithm)dVar).init();
					((List)arrayList).add((object)dVar);
				}
				// The same variable now holds the optional list of heuristic configs.
				constructionAlgoConfig = getAlgoConfig();
				if (constructionAlgoConfig.isPresent())
				{
					// Every config is converted first; if any conversion is empty the whole
					// definition is rejected before any heuristic has init called on it.
					List l = (List)((List)constructionAlgoConfig.get()).stream().map((Function)new ConfigToAlgorithmMapper(this)).collect(Collectors.toList());
					if (l.stream().anyMatch((Predicate)new MissingConfigPredicate()))
					{
						string message2 = "The user-provided algortihm defintion is not valid.";
						throw new IllegalStateException(message2);
					}
					l = (List)l.stream().map((Function)new OptionalUnwrapper()).collect(Collectors.toList());
					((List)arrayList).addAll((Collection)l);
				}
				else
				{
					((List)arrayList).addAll((Collection)getDefaultHeuristicAlgos());
				}
				// Stores the list that OptimizationRunner will iterate, then calls the postCreate
				// hook.
				setOptimizationAlgorithms((List)(object)arrayList);
				postCreate();
			}
		}
	}
}
