/*
 * Pairs a key object with a value that can be stored later, and holds static helpers that start
 * optimization runs and gather their results. StartAll gives each optimization a numbered thread
 * prefix and starts it, dropping any whose start throws InvalidLicenceException. The resulting
 * futures are either joined into a result list, merged into one cost-assessed entity
 * (ExecuteClustered), or replayed in list order through an Observable (ExecuteConcurrent).
 * ExecuteDelayed requests a result once progress hits a given percent in stage 2 and zips
 * requested results with those progress events. The nested classes wrap the static methods as Java
 * functional and RxJava callback interfaces.
 */
using System;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.framework.body;
using com.draravan.jopt.framework.body.scheme;
using com.draravan.jopt.framework.exception.caught;
using com.draravan.jopt.framework.inputplausibility;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.framework.outcomewrapper;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.util.cluster.Aggregation;
using com.draravan.jopt.util.spawn.Distribution;
using com.draravan.jopt.util.spawn.enums;
using io.reactivex;
using io.reactivex.subjects;
using java.lang;
using java.util;
using java.util.concurrent;
using java.util.function;
using java.util.stream;

namespace com.draravan.jopt.util.spawn
{
	public partial class ClusterPair : java.lang.Object, IClusterAccumulator
	{
		/// <summary>
		/// Set only by the one-argument constructor; the parameterless constructor leaves it null.
		/// </summary>
		private object key;

		/// <summary>
		/// Stays null until Store is called, and toString reports "NOT GATHERED" while it is null.
		/// </summary>
		private object value;

		public ClusterPair(object obj)
		{
			key = obj;
		}

		public virtual object GetValue()
		{
			return value;
		}

		/// <summary>
		/// Progress is compared exactly, as a double, against the integer percent, and only stage 2
		/// counts. For percent 50, a progress of exactly 50.0 in stage 2 matches, while 49.9, or
		/// 50.0 in another stage, does not.
		/// </summary>
		private static bool MatchesProgress(int percent, IOptimizationProgress progress)
		{
			return progress.getProgress() == (double)percent && progress.getOptimizationStage() == 2;
		}

		/// <summary>
		/// Turns a licence failure into an empty Optional, after printing its stack trace, so
		/// StartAll can filter that run out instead of failing the whole batch. Other exceptions
		/// from startRunAsync are not caught and propagate.
		/// </summary>
		private static Optional TryStartRun(IOptimization optimization)
		{
			Optional optional = Optional.empty();
			try
			{
				optional = Optional.of(optimization.startRunAsync());
			}
			catch (InvalidLicenceException ex)
			{
				ex.printStackTrace();
			}
			return optional;
		}

		/// <summary>
		/// Called for every progress event the bound subject lets through; the progress argument is
		/// not used.
		/// </summary>
		private static void RequestFromBoundSubject(IOptimization optimization, IOptimizationProgress progress)
		{
			global::java.lang.System.@out.println("REQUEST: From bound progress subject");
			optimization.requestResult();
		}

		/// <summary>
		/// Requests a result only when progress is exactly 80.0; every other progress value is
		/// ignored.
		/// </summary>
		private static void RequestJointResult(Optimization optimization, IOptimizationProgress progress)
		{
			if (progress.getProgress() == 80.0)
			{
				global::java.lang.System.@out.println(new StringBuilder().append("joint optimization progress: ").append(progress.getProgress()).toString());
				optimization.requestResult();
			}
		}

		/// <summary>
		/// Prints a fixed line only; the result itself is not written out.
		/// </summary>
		private static void LogZippedResult(IOptimizationResult result)
		{
			global::java.lang.System.@out.println("*** Emmited by zippedRes: ");
		}

		/// <summary>
		/// Zip combiner that keeps the requested result and drops the progress event it was paired
		/// with.
		/// </summary>
		private static IOptimizationResult SelectResult(IOptimizationResult result, IOptimizationProgress progress)
		{
			return result;
		}

		/// <summary>
		/// Results are handled in list order: each one's routes go into the shared entity before
		/// the next result is consumed. Only after all routes are in is the entity flagged
		/// unassessed and assessed. The same entity instance is returned.
		/// </summary>
		private static IEntity MergeResults(IEntity entity, Consumer resultConsumer, IEntityCostAssessor costAssessor, List results)
		{
			results.forEach(new ResultRouteConsumer(entity, resultConsumer));
			entity.setIsUnassessed(true);
			costAssessor.assess(entity, true);
			return entity;
		}

		/// <summary>
		/// Adds the routes of one result's entity to the merged entity, then hands the result to
		/// the result consumer.
		/// </summary>
		private static void AddResultRoutes(IEntity entity, Consumer resultConsumer, IOptimizationResult result)
		{
			((Iterable)result.getContainer().getEntity().getRoutes()).forEach(new RouteAdder(entity));
			// When the consumer runs, the merged entity holds routes from this result and every
			// earlier result in the list, not from later ones.
			resultConsumer.accept(result);
		}

		/// <summary>
		/// Applied by RouteUnassessor to each route of the entity that is about to be re-assessed.
		/// </summary>
		private static void MarkUnassessed(ILogicEntityRoute route)
		{
			route.setIsUnassessed(true);
		}

		/// <summary>
		/// The Void argument comes from allOf and is ignored. This runs only after allOf has
		/// completed, so join returns without waiting. Values keep the order of the futures list.
		/// If any future failed, allOf completes exceptionally and this stage never runs.
		/// </summary>
		private static List JoinAll(List futures, java.lang.Void unused)
		{
			return (List)futures.stream().map(new FutureJoiner()).collect(Collectors.toList());
		}

		public virtual object GetKey()
		{
			return key;
		}

		/// <summary>
		/// At exactly 60.0 progress, prints the run's thread prefix and requests an intermediate
		/// result.
		/// </summary>
		private static void RequestAtProgress(IOptimization optimization, IOptimizationProgress progress)
		{
			if (progress.getProgress() == 60.0)
			{
				global::java.lang.System.@out.println(new StringBuilder().append(optimization.getThreadPrefix()).append(" progress: ").append(progress.getProgress()).toString());
				optimization.requestResult();
			}
		}

		/// <summary>
		/// Same as JoinAll, except that each joined value is cast to IOptimizationResult.
		/// </summary>
		private static List JoinResults(List futures, java.lang.Void unused)
		{
			return (List)futures.stream().map(new ResultJoiner()).collect(Collectors.toList());
		}

		/// <summary>
		/// Every optimization is renamed before any is started, and the counter covers the whole
		/// list, including runs that later fail to start. For example, two runs prefixed "opt"
		/// become "opt-0" and "opt-1"; if "opt-1" fails its licence check, one future is returned.
		/// </summary>
		private static List StartAll(List optimizations)
		{
			int num = 0;
			Iterator iterator = optimizations.iterator();
			while (iterator.hasNext())
			{
				IOptimization optimization = (IOptimization)iterator.next();
				// The index is appended to the existing prefix, so running StartAll twice on the
				// same list produces prefixes such as "opt-0-0".
				optimization.setThreadPrefix(new StringBuilder().append(optimization.getThreadPrefix()).append("-").append(num).toString());
				num++;
			}
			// Each run is started through TryStartRun, empty Optionals are dropped, and the rest
			// are unwrapped, keeping list order.
			return (List)optimizations.stream().map(new OptimizationStarter()).filter(new PresentFilter()).map(new OptionalUnwrapper()).collect(Collectors.toList());
		}

		/// <summary>
		/// concat subscribes to each fromFuture source only after the previous one completes.
		/// Results therefore come out in list order, even when a later future finishes first.
		/// </summary>
		private static ObservableSource ConcatFutures(List futures)
		{
			return Observable.concat((Iterable)futures.stream().map(new FutureObservableMapper()).collect(Collectors.toList()));
		}

		/// <summary>
		/// Leaves key null; toString then shows the null key.
		/// </summary>
		public ClusterPair()
		{
		}

		/// <summary>
		/// Spawns entities with fixed optimization and scheme types, numbers their prefixes and
		/// starts every one. A licence exception here is not caught, so it stops the loop partway.
		/// The returned future yields the results in spawn order.
		/// </summary>
		[Obsolete]
		private static CompletableFuture ExecuteSpawned(IOptimization optimization, EntitySpawner spawner)
		{
			LinkedList linkedList = new LinkedList();
			List list = spawner.SpawnEntities(optimization, OPTIMIZATION_TYPE.Optimization, SCHEME_TYPE.DefaultOptimizationScheme);
			int num = 0;
			Iterator iterator = list.iterator();
			while (iterator.hasNext())
			{
				IOptimization spawned = (IOptimization)iterator.next();
				// Subscribes with no callbacks, so progress events are received but nothing is
				// done with them.
				spawned.getOptimizationEvents().progressSubject().subscribe();
				spawned.setThreadPrefix(new StringBuilder().append(spawned.getThreadPrefix()).append("-").append(num).toString());
				num++;
				CompletableFuture completableFuture = spawned.startRunAsync();
				linkedList.add(completableFuture);
			}
			// allOf waits for every started run; ResultCollector then joins the futures in
			// insertion order.
			return CompletableFuture.allOf((CompletableFuture[])linkedList.toArray(new CompletableFuture[linkedList.size()])).thenApply(new ResultCollector(linkedList));
		}

		private static List Spawn(IOptimization optimization, SpawnCategory optimizationType, SpawnCategory schemeType, EntitySpawner spawner)
		{
			return spawner.SpawnEntities(optimization, optimizationType, schemeType);
		}

		/// <summary>
		/// The returned futures belong to runs that are already executing.
		/// </summary>
		private List ExecuteParallel(List optimizations)
		{
			return StartAll(optimizations);
		}

		/// <summary>
		/// StartAll runs immediately when this method is called, not on subscription. defer only
		/// rebuilds the concat, so each subscriber gets a fresh concat over the same
		/// already-started futures.
		/// </summary>
		private Observable ExecuteConcurrent(List optimizations)
		{
			return Observable.defer(new DeferredResultSource(StartAll(optimizations)));
		}

		/// <summary>
		/// A new Entity is created on each call and filled only after all futures complete. If any
		/// future failed, the returned future completes exceptionally and the consumer sees no
		/// results.
		/// </summary>
		private CompletableFuture ExecuteClustered(IEntityCostAssessor costAssessor, List futures, Consumer resultConsumer)
		{
			CompletableFuture completableFuture = CompletableFuture.allOf((CompletableFuture[])futures.toArray(new CompletableFuture[futures.size()])).thenApply(new ListJoiner(futures));
			Entity entity = new Entity();
			return completableFuture.thenApply(new EntityAssessor(entity, resultConsumer, costAssessor));
		}

		/// <summary>
		/// Accepts a percent from 1 to 100 inclusive; 0 or a null optimization throws
		/// IllegalArgumentException.
		/// </summary>
		private static Observable ExecuteDelayed(IOptimization optimization, int percent)
		{
			if (!Objects.nonNull(optimization) || percent <= 0 || percent > 100)
			{
				string s = "arguments not valid: 1) optimization is null;   2) percent < 0 || percent  > 100 ";
				throw new IllegalArgumentException(s);
			}
			Predicate predicate = new ProgressMatcher(percent);
			// The bound ReplaySubject passes on only progress events that match the percent in
			// stage 2. Each one triggers requestResult.
			global::io.reactivex.subjects.ReplaySubject replaySubject;
			(replaySubject = com.draravan.jopt.framework.body.@event.OptimizationEvents.createBoundSubject(optimization.getOptimizationEvents().progressSubject(), predicate)).subscribe(new ProgressRequester(optimization));
			global::io.reactivex.functions.BiFunction biFunction = new ResultProgressCombiner();
			Observable observable;
			(observable = Observable.zip((ObservableSource)optimization.getOptimizationEvents().requestedResultSubject(), (ObservableSource)replaySubject, biFunction)).subscribe(new ResultLogger());
			return observable;
		}

		/// <summary>
		/// Completes with the joined values in list order once every future is done.
		/// </summary>
		private static CompletableFuture JoinFutures(List futures)
		{
			return CompletableFuture.allOf((CompletableFuture[])futures.toArray(new CompletableFuture[futures.size()])).thenApply(new AllResultsJoiner(futures));
		}

		/// <summary>
		/// Returns empty without starting anything when validation yields no entity. Otherwise
		/// every route and the entity are flagged unassessed and the entity is cost-assessed. A
		/// scheme of the given type is then built with that assessor, and the run is started with
		/// the validated entity. A licence exception from startRunAsync is not caught here.
		/// </summary>
		[Obsolete]
		private static Optional StartJointOptimization(IPropertyProvider propertyProvider, IEntityCostAssessor costAssessor, SpawnCategory schemeType, IEntity entityToCheck)
		{
			Optional optional = EntityPlausibilityValidator.ValidateEntity(entityToCheck, propertyProvider);
			Optional optional2 = Optional.empty();
			if (optional.isPresent())
			{
				IEntity entity;
				((Iterable)(entity = (IEntity)optional.get()).getRoutes()).forEach(new RouteUnassessor());
				entity.setIsUnassessed(true);
				costAssessor.assess(entity, true);
				Optimization optimization = new Optimization();
				OptimizationFactory.GetInstance();
				IOptimizationScheme optimizationScheme;
				(optimizationScheme = OptimizationFactory.CreateScheme(schemeType, optimization)).setCostAssessor(costAssessor);
				optimization.setOptimizationScheme(optimizationScheme);
				optimization.setInitialEntity(entity);
				// Subscribed before startRunAsync, so the 80% handler is in place when the run
				// begins emitting.
				optimization.getOptimizationEvents().ProgressSubject.subscribe(new ProgressSubscriber(optimization));
				optional2 = Optional.of(optimization.startRunAsync());
			}
			return optional2;
		}

		/// <summary>
		/// Overwrites any earlier value; storing null puts toString back to "NOT GATHERED".
		/// </summary>
		public virtual void Store(object obj)
		{
			value = obj;
		}

		/// <summary>
		/// Formats as "key (value)": key "A" with value 3 gives "A (3)", and with no value gives "A
		/// (NOT GATHERED)".
		/// </summary>
		public override string toString()
		{
			string str;
			if (GetValue() != null)
			{
				str = new StringBuilder().append(GetValue()).toString();
			}
			else
			{
				str = "NOT GATHERED";
			}
			return new StringBuilder().append(GetKey()).append(" (").append(str).append(")").toString();
		}

		/// <summary>
		/// Holds the futures list passed to allOf, so the joined results come from the same futures
		/// it waited on.
		/// </summary>
		private sealed class ResultCollector : Function
		{
			private readonly List futures;

			internal ResultCollector(List futures)
			{
				this.futures = futures;
			}

			public object apply(object g)
			{
				return ClusterPair.JoinResults(futures, (java.lang.Void)g);
			}

			public Function compose(Function g)
			{
				return Function.__DefaultMethods.compose((Function)this, g);
			}

			public Function andThen(Function g)
			{
				return Function.__DefaultMethods.andThen((Function)this, g);
			}
		}

		private sealed class ProgressRequestHandler : global::io.reactivex.functions.Consumer
		{
			private readonly IOptimization optimization;

			internal ProgressRequestHandler(IOptimization optimization)
			{
				this.optimization = optimization;
			}

			public void accept(object g)
			{
				ClusterPair.RequestAtProgress(optimization, (IOptimizationProgress)g);
			}
		}

		/// <summary>
		/// Adds each route it receives to the one merged entity it was built with.
		/// </summary>
		private sealed class RouteAdder : Consumer
		{
			private readonly IEntity entity;

			internal RouteAdder(IEntity entity)
			{
				this.entity = entity;
			}

			public void accept(object g)
			{
				entity.addRoute((ILogicEntityRoute)g);
			}

			public Consumer andThen(Consumer g)
			{
				return Consumer.__DefaultMethods.andThen((Consumer)this, g);
			}
		}

		/// <summary>
		/// Called by defer on each subscription, building a new concat over the fixed futures list.
		/// </summary>
		private sealed class DeferredResultSource : Callable
		{
			private readonly List futures;

			internal DeferredResultSource(List futures)
			{
				this.futures = futures;
			}

			public object call()
			{
				return ClusterPair.ConcatFutures(futures);
			}
		}

		private sealed class OptimizationStarter : Function
		{
			internal OptimizationStarter()
			{
			}

			public object apply(object g)
			{
				return ClusterPair.TryStartRun((IOptimization)g);
			}

			public Function compose(Function g)
			{
				return Function.__DefaultMethods.compose((Function)this, g);
			}

			public Function andThen(Function g)
			{
				return Function.__DefaultMethods.andThen((Function)this, g);
			}
		}

		private sealed class PresentFilter : Predicate
		{
			internal PresentFilter()
			{
			}

			public bool test(object g)
			{
				return ((Optional)g).isPresent();
			}

			public Predicate and(Predicate g)
			{
				return Predicate.__DefaultMethods.@and((Predicate)this, g);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate((Predicate)this);
			}

			public Predicate or(Predicate g)
			{
				return Predicate.__DefaultMethods.@or((Predicate)this, g);
			}
		}

		/// <summary>
		/// get throws on an empty Optional, so this is applied only after PresentFilter.
		/// </summary>
		private sealed class OptionalUnwrapper : Function
		{
			internal OptionalUnwrapper()
			{
			}

			public object apply(object g)
			{
				return (CompletableFuture)((Optional)g).get();
			}

			public Function compose(Function g)
			{
				return Function.__DefaultMethods.compose((Function)this, g);
			}

			public Function andThen(Function g)
			{
				return Function.__DefaultMethods.andThen((Function)this, g);
			}
		}

		private sealed class ListJoiner : Function
		{
			private readonly List futures;

			internal ListJoiner(List futures)
			{
				this.futures = futures;
			}

			public object apply(object g)
			{
				return ClusterPair.JoinAll(futures, (java.lang.Void)g);
			}

			public Function compose(Function g)
			{
				return Function.__DefaultMethods.compose((Function)this, g);
			}

			public Function andThen(Function g)
			{
				return Function.__DefaultMethods.andThen((Function)this, g);
			}
		}

		/// <summary>
		/// Holds the single entity created in ExecuteClustered; the merge fills and assesses that
		/// same instance.
		/// </summary>
		private sealed class EntityAssessor : Function
		{
			private readonly IEntity entity;

			private readonly Consumer resultConsumer;

			private readonly IEntityCostAssessor costAssessor;

			internal EntityAssessor(IEntity entity, Consumer resultConsumer, IEntityCostAssessor costAssessor)
			{
				this.entity = entity;
				this.resultConsumer = resultConsumer;
				this.costAssessor = costAssessor;
			}

			public object apply(object g)
			{
				return ClusterPair.MergeResults(entity, resultConsumer, costAssessor, (List)g);
			}

			public Function compose(Function g)
			{
				return Function.__DefaultMethods.compose((Function)this, g);
			}

			public Function andThen(Function g)
			{
				return Function.__DefaultMethods.andThen((Function)this, g);
			}
		}

		/// <summary>
		/// Captures the percent so the bound subject's filter can test each progress event against
		/// it.
		/// </summary>
		private sealed class ProgressMatcher : Predicate
		{
			private readonly int percent;

			internal ProgressMatcher(int percent)
			{
				this.percent = percent;
			}

			public bool test(object g)
			{
				return ClusterPair.MatchesProgress(percent, (IOptimizationProgress)g);
			}

			public Predicate and(Predicate g)
			{
				return Predicate.__DefaultMethods.@and((Predicate)this, g);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate((Predicate)this);
			}

			public Predicate or(Predicate g)
			{
				return Predicate.__DefaultMethods.@or((Predicate)this, g);
			}
		}

		private sealed class ProgressRequester : global::io.reactivex.functions.Consumer
		{
			private readonly IOptimization optimization;

			internal ProgressRequester(IOptimization optimization)
			{
				this.optimization = optimization;
			}

			public void accept(object g)
			{
				ClusterPair.RequestFromBoundSubject(optimization, (IOptimizationProgress)g);
			}
		}

		/// <summary>
		/// Runs only when zip has one item from each subject.
		/// </summary>
		private sealed class ResultProgressCombiner : global::io.reactivex.functions.BiFunction
		{
			internal ResultProgressCombiner()
			{
			}

			public object apply(object g, object h)
			{
				return ClusterPair.SelectResult((IOptimizationResult)g, (IOptimizationProgress)h);
			}
		}

		private sealed class ResultLogger : global::io.reactivex.functions.Consumer
		{
			internal ResultLogger()
			{
			}

			public void accept(object g)
			{
				ClusterPair.LogZippedResult((IOptimizationResult)g);
			}
		}

		private sealed class AllResultsJoiner : Function
		{
			private readonly List futures;

			internal AllResultsJoiner(List futures)
			{
				this.futures = futures;
			}

			public object apply(object g)
			{
				return ClusterPair.JoinAll(futures, (java.lang.Void)g);
			}

			public Function compose(Function g)
			{
				return Function.__DefaultMethods.compose((Function)this, g);
			}

			public Function andThen(Function g)
			{
				return Function.__DefaultMethods.andThen((Function)this, g);
			}
		}

		private sealed class RouteUnassessor : Consumer
		{
			internal RouteUnassessor()
			{
			}

			public void accept(object g)
			{
				ClusterPair.MarkUnassessed((ILogicEntityRoute)g);
			}

			public Consumer andThen(Consumer g)
			{
				return Consumer.__DefaultMethods.andThen((Consumer)this, g);
			}
		}

		/// <summary>
		/// Routes every progress event of a joint run to RequestJointResult, which acts only at
		/// 80.0.
		/// </summary>
		private sealed class ProgressSubscriber : global::io.reactivex.functions.Consumer
		{
			private readonly Optimization optimization;

			internal ProgressSubscriber(Optimization optimization)
			{
				this.optimization = optimization;
			}

			public void accept(object g)
			{
				ClusterPair.RequestJointResult(optimization, (IOptimizationProgress)g);
			}
		}

		/// <summary>
		/// join throws CompletionException for a failed future. Here it is reached only after allOf
		/// has succeeded.
		/// </summary>
		private sealed class FutureJoiner : Function
		{
			internal FutureJoiner()
			{
			}

			public object apply(object g)
			{
				return ((CompletableFuture)g).join();
			}

			public Function compose(Function g)
			{
				return Function.__DefaultMethods.compose((Function)this, g);
			}

			public Function andThen(Function g)
			{
				return Function.__DefaultMethods.andThen((Function)this, g);
			}
		}

		/// <summary>
		/// Processes one result at a time, adding its routes and then passing it to the consumer.
		/// </summary>
		private sealed class ResultRouteConsumer : Consumer
		{
			private readonly IEntity entity;

			private readonly Consumer resultConsumer;

			internal ResultRouteConsumer(IEntity entity, Consumer resultConsumer)
			{
				this.entity = entity;
				this.resultConsumer = resultConsumer;
			}

			public void accept(object g)
			{
				ClusterPair.AddResultRoutes(entity, resultConsumer, (IOptimizationResult)g);
			}

			public Consumer andThen(Consumer g)
			{
				return Consumer.__DefaultMethods.andThen((Consumer)this, g);
			}
		}

		/// <summary>
		/// fromFuture blocks the subscribing thread until the future completes.
		/// </summary>
		private sealed class FutureObservableMapper : Function
		{
			internal FutureObservableMapper()
			{
			}

			public object apply(object g)
			{
				return Observable.fromFuture((Future)(CompletableFuture)g);
			}

			public Function compose(Function g)
			{
				return Function.__DefaultMethods.compose((Function)this, g);
			}

			public Function andThen(Function g)
			{
				return Function.__DefaultMethods.andThen((Function)this, g);
			}
		}

		/// <summary>
		/// The cast makes a future holding a value of another type fail here rather than later.
		/// </summary>
		private sealed class ResultJoiner : Function
		{
			internal ResultJoiner()
			{
			}

			public object apply(object g)
			{
				return (IOptimizationResult)((CompletableFuture)g).join();
			}

			public Function compose(Function g)
			{
				return Function.__DefaultMethods.compose((Function)this, g);
			}

			public Function andThen(Function g)
			{
				return Function.__DefaultMethods.andThen((Function)this, g);
			}
		}
	}
}
