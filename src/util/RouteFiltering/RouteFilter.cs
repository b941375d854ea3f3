/*
 * Rebuilds an optimization's work entity so that it holds only copies of the routes whose current
 * visiting resource id is, or is not, in a given list, and then passes the remaining elements to
 * the node connector. KeepRoutes and RemoveRoutes pass keep as true or false to FilterWorkEntity.
 * FilterWorkEntity requires a non-null work entity, swaps in the entity built by FilterRoutes, and
 * then calls cleanUp with the new entity's elements and their ids. FilterRoutes selects routes
 * through RouteIdFilter, copies them through RouteCopier and renumbers the copies from zero. The
 * lookup variants first turn element ids into resource ids by finding the route that holds each
 * element. The nested classes wrap the static helpers as java.util.function objects for the stream
 * pipelines.
 */
using System;

namespace com.draravan.jopt.util.RouteFiltering
{
	[global::IKVM.Attributes.SourceFile(null)]
	public partial class RouteFilter : global::java.lang.Object
	{
		/// <summary>
		/// Set only by the public constructor and returned by GetEntity; every filtering method is
		/// static and never reads it.
		/// </summary>
		private global::com.draravan.jopt.member.bucket.entity.IEntity entity;

		/// <summary>
		/// Integer route ids stored by reference as passed in and returned unchanged by
		/// GetRouteIds.
		/// </summary>
		[global::IKVM.Attributes.Signature("Ljava/util/List<Ljava/lang/Integer;>;")]
		private global::java.util.List routeIds;

		/// <summary>
		/// Stores both arguments without checks, so a null passed here comes back from the getters
		/// as null.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Ljava/util/List<Ljava/lang/Integer;>;)V")]
		public RouteFilter(global::com.draravan.jopt.member.bucket.entity.IEntity ie, global::java.util.List l)
		{
			entity = ie;
			routeIds = l;
		}

		public virtual global::com.draravan.jopt.member.bucket.entity.IEntity GetEntity()
		{
			return entity;
		}

		[global::IKVM.Attributes.Signature("()Ljava/util/List<Ljava/lang/Integer;>;")]
		public virtual global::java.util.List GetRouteIds()
		{
			return routeIds;
		}

		/// <summary>
		/// Shared body of KeepRoutes and RemoveRoutes; it works on the optimization in place and
		/// returns nothing.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/framework/body/IOptimization;Ljava/util/List<Ljava/lang/String;>;Z)V")]
		private static void FilterWorkEntity(global::com.draravan.jopt.framework.body.IOptimization optimization, global::java.util.List resourceIds, bool keep)
		{
			global::com.draravan.jopt.member.bucket.entity.IEntity workEntity;
			// With no work entity there are no routes to filter, so the method stops with
			// IllegalStateException before anything on the optimization changes.
			if ((workEntity = optimization.getWorkEntity()) == null)
			{
				string text = "Opti needs to have a valid solution";
				throw new global::java.lang.IllegalStateException(text);
			}
			global::com.draravan.jopt.member.bucket.entity.IEntity t = FilterRoutes(workEntity, resourceIds, keep);
			// The filtered entity replaces the work entity before cleanUp runs, and cleanUp is
			// given the new entity's elements, not the old one's.
			optimization.setWorkEntity(t);
			global::java.util.List allEntityElements = t.getAllEntityElements();
			// The second argument lists the ids of the same elements in the same order as the
			// first, built with ElementKeyMapper.
			optimization.getNodeConnector().cleanUp(allEntityElements, (global::java.util.List)((global::java.util.Collection)allEntityElements).stream().map(new ElementKeyMapper()).collect(global::java.util.stream.Collectors.toList()));
		}

		/// <summary>
		/// Builds a new Entity from the routes of source that pass the keep/remove test; source
		/// itself is only read.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Ljava/util/List<Ljava/lang/String;>;Z)Lcom/draravan/jopt/member/bucket/entity/IEntity;")]
		private static global::com.draravan.jopt.member.bucket.entity.IEntity FilterRoutes(global::com.draravan.jopt.member.bucket.entity.IEntity source, global::java.util.List resourceIds, bool keep)
		{
			// Collects the surviving routes in the order getRoutes returns them; with keep true
			// and an empty list no route survives, with keep false every route does.
			global::java.util.List list = (global::java.util.List)((global::java.util.Collection)source.getRoutes()).stream().filter(new RouteIdFilter(keep, resourceIds)).collect(global::java.util.stream.Collectors.toList());
			global::com.draravan.jopt.member.bucket.entity.Entity entity = new global::com.draravan.jopt.member.bucket.entity.Entity();
			// Only the surviving routes are copied, and the renumbering below calls setRouteId on
			// these copies, not on the routes still held by source.
			list = (global::java.util.List)((global::java.util.Collection)list).stream().map(new RouteCopier()).collect(global::java.util.stream.Collectors.toList());
			// Route ids become dense positions in the filtered order: if routes visiting A, B and
			// C are filtered with keep false and [B], the copies for A and C get ids 0 and 1.
			for (int num = 0; num < list.size(); num++)
			{
				global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route = (global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)list.get(num);
				route.setRouteId(num);
				entity.addRoute(route);
			}
			return entity;
		}

		/// <summary>
		/// Reads the id of the resource a route is currently visiting; the cast fails if that
		/// resource is not an IOptimizationElement.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static string GetVisitingResourceId(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
		{
			return ((global::com.draravan.jopt.member.unit.IOptimizationElement)route.getCurrentVisitingResource()).getId();
		}

		/// <summary>
		/// Used by ElementIdMapper to turn an element into its id for cleanUp.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static string GetElementId(global::com.draravan.jopt.member.unit.IOptimizationElement element)
		{
			return element.getId();
		}

		/// <summary>
		/// Decides whether a route stays: with keep true it stays when its resource id is in the
		/// list, with keep false when it is not.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static bool MatchesRouteFilter(bool keep, global::java.util.List resourceIds, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
		{
			// Same id source as GetVisitingResourceId, so resource ids produced by the lookup
			// pipeline compare directly against this value.
			string id = ((global::com.draravan.jopt.member.unit.IOptimizationElement)route.getCurrentVisitingResource()).getId();
			if (keep)
			{
				// contains compares by equality and only tests membership, so duplicate ids in the
				// list change nothing.
				return resourceIds.contains(id);
			}
			return !resourceIds.contains(id);
		}

		/// <summary>
		/// Same steps as FilterWorkEntity, but the list is handed to FilterRoutesByLookup, which
		/// treats its entries as element ids rather than resource ids.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/framework/body/IOptimization;Ljava/util/List<Ljava/lang/String;>;Z)V")]
		private static void FilterWorkEntityByLookup(global::com.draravan.jopt.framework.body.IOptimization optimization, global::java.util.List resourceIds, bool keep)
		{
			global::com.draravan.jopt.member.bucket.entity.IEntity workEntity;
			if ((workEntity = optimization.getWorkEntity()) == null)
			{
				string text = "Opti needs to have a valid solution";
				throw new global::java.lang.IllegalStateException(text);
			}
			global::com.draravan.jopt.member.bucket.entity.IEntity t = FilterRoutesByLookup(workEntity, resourceIds, keep);
			optimization.setWorkEntity(t);
			global::java.util.List allEntityElements = t.getAllEntityElements();
			// Builds the id list for cleanUp with ElementIdMapper.
			optimization.getNodeConnector().cleanUp(allEntityElements, (global::java.util.List)((global::java.util.Collection)allEntityElements).stream().map(new ElementIdMapper()).collect(global::java.util.stream.Collectors.toList()));
		}

		/// <summary>
		/// Looks up the route holding each listed element id, takes the ids of those routes'
		/// resources and filters the routes by them as FilterRoutes does.
		/// </summary>
		private static global::com.draravan.jopt.member.bucket.entity.IEntity FilterRoutesByLookup(global::com.draravan.jopt.member.bucket.entity.IEntity source, global::java.util.List elementIds, bool keep)
		{
			// Each element id is mapped to the Optional from getFirstMatchingRoute; ids with no
			// route are dropped, and the rest become that route's current visiting resource id. If
			// no id matches, the list is empty, so keep removes every route and remove keeps them
			// all. Two elements on one route yield a repeated resource id, which the filter
			// ignores.
			global::java.util.List resourceIds = (global::java.util.List)((global::java.util.Collection)elementIds).stream().map(new RouteLookup(source)).filter(new OptionalIsPresent()).map(new OptionalUnwrapper()).map(new RouteIdMapper()).collect(global::java.util.stream.Collectors.toList());
			return FilterRoutes(source, resourceIds, keep);
		}

		/// <summary>
		/// Used by RouteCopier so that the new entity receives the results of copy() rather than
		/// the routes taken from source.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute CopyRoute(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
		{
			return route.copy();
		}

		/// <summary>
		/// Used by ElementKeyMapper for the id list passed to cleanUp in FilterWorkEntity.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static string GetElementKey(global::com.draravan.jopt.member.unit.IOptimizationElement element)
		{
			return element.getId();
		}

		/// <summary>
		/// Leaves both fields null; the static methods need no instance.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private RouteFilter()
		{
		}

		/// <summary>
		/// Keeps the routes that hold the listed elements, through FilterWorkEntityByLookup with
		/// keep true.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/framework/body/IOptimization;Ljava/util/List<Ljava/lang/String;>;)V")]
		private static void KeepRoutesByLookup(global::com.draravan.jopt.framework.body.IOptimization optimization, global::java.util.List resourceIds)
		{
			FilterWorkEntityByLookup(optimization, resourceIds, true);
		}

		/// <summary>
		/// Drops the routes that hold the listed elements, through FilterWorkEntityByLookup with
		/// keep false.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/framework/body/IOptimization;Ljava/util/List<Ljava/lang/String;>;)V")]
		private static void RemoveRoutesByLookup(global::com.draravan.jopt.framework.body.IOptimization optimization, global::java.util.List resourceIds)
		{
			FilterWorkEntityByLookup(optimization, resourceIds, false);
		}

		/// <summary>
		/// Replaces the work entity with copies of only those routes whose current visiting
		/// resource id is listed; throws IllegalStateException when there is no work entity.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/framework/body/IOptimization;Ljava/util/List<Ljava/lang/String;>;)V")]
		public static void KeepRoutes(global::com.draravan.jopt.framework.body.IOptimization optimization, global::java.util.List resourceIds)
		{
			FilterWorkEntity(optimization, resourceIds, true);
		}

		/// <summary>
		/// Replaces the work entity with copies of every route whose current visiting resource id
		/// is not listed; throws IllegalStateException when there is no work entity.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/framework/body/IOptimization;Ljava/util/List<Ljava/lang/String;>;)V")]
		public static void RemoveRoutes(global::com.draravan.jopt.framework.body.IOptimization optimization, global::java.util.List resourceIds)
		{
			FilterWorkEntity(optimization, resourceIds, false);
		}

		/// <summary>
		/// Entity-level form of KeepRoutes: returns the filtered entity and touches no optimization
		/// or node connector.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Ljava/util/List<Ljava/lang/String;>;)Lcom/draravan/jopt/member/bucket/entity/IEntity;")]
		private static global::com.draravan.jopt.member.bucket.entity.IEntity KeepRoutes(global::com.draravan.jopt.member.bucket.entity.IEntity source, global::java.util.List resourceIds)
		{
			return FilterRoutes(source, resourceIds, true);
		}

		/// <summary>
		/// Entity-level form of RemoveRoutes: returns the filtered entity and touches no
		/// optimization or node connector.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Ljava/util/List<Ljava/lang/String;>;)Lcom/draravan/jopt/member/bucket/entity/IEntity;")]
		private static global::com.draravan.jopt.member.bucket.entity.IEntity RemoveRoutes(global::com.draravan.jopt.member.bucket.entity.IEntity source, global::java.util.List resourceIds)
		{
			return FilterRoutes(source, resourceIds, false);
		}

		/// <summary>
		/// Stream mapper from an IOptimizationElement to its id via GetElementKey; it has no state,
		/// so one instance serves a whole stream.
		/// </summary>
		private sealed class ElementKeyMapper : global::java.util.function.Function
		{
			internal ElementKeyMapper()
			{
			}

			public object apply(object e)
			{
				return GetElementKey((global::com.draravan.jopt.member.unit.IOptimizationElement)e);
			}

			/// <summary>
			/// compose and andThen forward to the Function interface's default implementations, so
			/// chaining behaves as for any Function.
			/// </summary>
			public global::java.util.function.Function compose(global::java.util.function.Function e)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, e);
			}

			public global::java.util.function.Function andThen(global::java.util.function.Function e)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, e);
			}
		}

		/// <summary>
		/// Stream mapper from an IOptimizationElement to its id via GetElementId, used on the
		/// lookup path.
		/// </summary>
		private sealed class ElementIdMapper : global::java.util.function.Function
		{
			internal ElementIdMapper()
			{
			}

			public object apply(object e)
			{
				return GetElementId((global::com.draravan.jopt.member.unit.IOptimizationElement)e);
			}

			public global::java.util.function.Function compose(global::java.util.function.Function e)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, e);
			}

			public global::java.util.function.Function andThen(global::java.util.function.Function e)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, e);
			}
		}

		/// <summary>
		/// Predicate that captures keep and the resource id list once and applies
		/// MatchesRouteFilter to each route in the stream.
		/// </summary>
		private sealed class RouteIdFilter : global::java.util.function.Predicate
		{
			private readonly bool keep;

			private readonly global::java.util.List resourceIds;

			internal RouteIdFilter(bool keep, global::java.util.List resourceIds)
			{
				this.keep = keep;
				this.resourceIds = resourceIds;
			}

			public bool test(object e)
			{
				return MatchesRouteFilter(keep, resourceIds, (global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)e);
			}

			/// <summary>
			/// and, negate and or forward to the Predicate interface's default implementations.
			/// </summary>
			public global::java.util.function.Predicate @and(global::java.util.function.Predicate e)
			{
				return global::java.util.function.Predicate.__DefaultMethods.and(this, e);
			}

			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			public global::java.util.function.Predicate @or(global::java.util.function.Predicate e)
			{
				return global::java.util.function.Predicate.__DefaultMethods.or(this, e);
			}
		}

		/// <summary>
		/// Stream mapper that replaces each route with the result of its copy().
		/// </summary>
		private sealed class RouteCopier : global::java.util.function.Function
		{
			internal RouteCopier()
			{
			}

			public object apply(object e)
			{
				return CopyRoute((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)e);
			}

			public global::java.util.function.Function compose(global::java.util.function.Function e)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, e);
			}

			public global::java.util.function.Function andThen(global::java.util.function.Function e)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, e);
			}
		}

		/// <summary>
		/// Stream mapper that turns an element id into the Optional route from
		/// getFirstMatchingRoute on the entity captured at construction.
		/// </summary>
		private sealed class RouteLookup : global::java.util.function.Function
		{
			private readonly global::com.draravan.jopt.member.bucket.entity.IEntity entity;

			internal RouteLookup(global::com.draravan.jopt.member.bucket.entity.IEntity entity)
			{
				this.entity = entity;
			}

			public object apply(object e)
			{
				// Each stream item is cast to string, so the input list must hold strings.
				return entity.getFirstMatchingRoute((string)e);
			}

			public global::java.util.function.Function compose(global::java.util.function.Function e)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, e);
			}

			public global::java.util.function.Function andThen(global::java.util.function.Function e)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, e);
			}
		}

		/// <summary>
		/// Predicate that keeps only non-empty Optionals, so that OptionalUnwrapper never sees an
		/// empty one.
		/// </summary>
		private sealed class OptionalIsPresent : global::java.util.function.Predicate
		{
			internal OptionalIsPresent()
			{
			}

			public bool test(object e)
			{
				return ((global::java.util.Optional)e).isPresent();
			}

			public global::java.util.function.Predicate @and(global::java.util.function.Predicate e)
			{
				return global::java.util.function.Predicate.__DefaultMethods.and(this, e);
			}

			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			public global::java.util.function.Predicate @or(global::java.util.function.Predicate e)
			{
				return global::java.util.function.Predicate.__DefaultMethods.or(this, e);
			}
		}

		/// <summary>
		/// Stream mapper that unwraps an Optional into its route; it must run after
		/// OptionalIsPresent, because get throws on an empty Optional.
		/// </summary>
		private sealed class OptionalUnwrapper : global::java.util.function.Function
		{
			internal OptionalUnwrapper()
			{
			}

			public object apply(object e)
			{
				return (global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)((global::java.util.Optional)e).get();
			}

			public global::java.util.function.Function compose(global::java.util.function.Function e)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, e);
			}

			public global::java.util.function.Function andThen(global::java.util.function.Function e)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, e);
			}
		}

		/// <summary>
		/// Stream mapper that turns a route into its current visiting resource id via
		/// GetVisitingResourceId, producing the ids FilterRoutes compares against.
		/// </summary>
		private sealed class RouteIdMapper : global::java.util.function.Function
		{
			internal RouteIdMapper()
			{
			}

			public object apply(object e)
			{
				return GetVisitingResourceId((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)e);
			}

			public global::java.util.function.Function compose(global::java.util.function.Function e)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, e);
			}

			public global::java.util.function.Function andThen(global::java.util.function.Function e)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, e);
			}
		}
	}
}
