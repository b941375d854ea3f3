/*
 * Gathers load IDs from the node depots of an entity's elements and passes the same ID array to
 * the array search of every resource depot and node depot found among those elements; it also
 * renders loads, load capacities and depots as one-line or multi-line text. SearchAllDepots makes
 * three separate stream passes over ie.getAllEntityElements(). The first builds the ID set, and
 * the second and third collect resource depots and node depots and invoke the search on each. The
 * nested private classes are the stream stages: type tests, casts, depot lookups returning
 * Optional, presence filters, unwrappers, and two consumers that carry the ID array. The Format
 * methods stand apart from that flow and share the " Label: value /" segment style.
 */
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.pnd.capacity;
using com.draravan.jopt.member.unit.pnd.depot.node;
using com.draravan.jopt.member.unit.pnd.depot.resource;
using com.draravan.jopt.member.unit.pnd.load;
using com.draravan.jopt.member.unit.resource;
using System;
using System.Runtime.CompilerServices;

namespace com.draravan.jopt.member.unit.pnd.util
{
	/// <summary>
	/// Instances only hold a node depot, a resource depot and a list for the getters; the search
	/// and formatting members are all static and use no instance state.
	/// </summary>
	public class DepotSearch : java.lang.Object
	{
		private readonly IResourceDepot resourceDepot;
		private readonly INodeDepot nodeDepot;
		/// <summary>
		/// Holds the exact list reference given to the constructor, so later changes made through
		/// that list by any holder show up in GetHelpers().
		/// </summary>
		private global::java.util.List helpers;

		public virtual IResourceDepot GetResourceDepot()
		{
			return resourceDepot;
		}

		public virtual global::java.util.List GetHelpers()
		{
			return helpers;
		}

		/// <summary>
		/// Runs the collection pass first, because both search passes need the finished ID array.
		/// Elements that are neither INode nor IResource are skipped. A node or resource whose
		/// depot Optional is empty adds nothing. If the entity has no node depots with items, the
		/// ID array is empty but each found depot is still searched with it. Resource depots are
		/// searched before node depots.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void SearchAllDepots(IEntity ie)
		{
			// flatMap joins the item lists of all node depots into one stream of loads.
			// Collectors.toSet drops repeated IDs, so two loads sharing ID "L1" add one entry, and
			// the resulting order is not defined.
			global::java.util.Set set = (global::java.util.Set)((global::java.util.Collection)ie.getAllEntityElements()).stream().filter(new NodeElementFilter()).map(new ElementToNodeMapper()).map(new NodeToDepotMapper()).filter(new PresenceFilter()).map(new OptionalNodeDepotUnwrapper()).map(new NodeDepotLoadsMapper()).flatMap(new LoadListStreamMapper()).map(new LoadIdMapper()).collect(global::java.util.stream.Collectors.toSet());
			// The pre-sized array lets toArray fill it in place and return a string[]; with a set
			// of 3 IDs the array has length 3.
			string[] array = new string[set.size()];
			string[] array2 = (string[])set.toArray((object[])array);
			// Collectors.toList keeps repeats, so when two resources return the same depot it is
			// listed, and later searched, once per resource.
			global::java.util.List list = (global::java.util.List)((global::java.util.Collection)ie.getAllEntityElements()).stream().filter(new ResourceElementPredicate()).map(new ElementToResource()).map(new ResourceToDepot()).filter(new PresentOptionalPredicate()).map(new OptionalResourceDepotUnwrapper()).collect(global::java.util.stream.Collectors.toList());
			((global::java.util.Collection)list).stream().forEach(new ResourceDepotSearchConsumer(array2));
			// Same shape as the resource pass but through INode.getNodeDepot; this walks the
			// elements again rather than reusing the depots from the first pass.
			global::java.util.List list2 = (global::java.util.List)((global::java.util.Collection)ie.getAllEntityElements()).stream().filter(new NodeElementTestPredicate()).map(new ElementNodeMapper()).map(new NodeToDepot()).filter(new PresentOptionalPredicate()).map(new OptionalToNodeDepot()).collect(global::java.util.stream.Collectors.toList());
			((global::java.util.Collection)list2).stream().forEach(new NodeDepotSearchConsumer(array2));
		}

		public virtual INodeDepot GetNodeDepot()
		{
			return nodeDepot;
		}

		/// <summary>
		/// Takes the depots and the list as given, with no null checks; the list is stored by
		/// reference, not copied.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DepotSearch(INodeDepot ind, IResourceDepot ird, global::java.util.List l)
		{
			helpers = new global::java.util.ArrayList();
			resourceDepot = ird;
			nodeDepot = ind;
			helpers = l;
		}

		/// <summary>
		/// Builds " Id: x / Type: x / Desired Load Exchange: x / IsRequest: x / IsFuzzy: x /
		/// Priority: x" and then appends str unchanged, so a caller must supply its own leading
		/// separator. For example, id L1, type T, value 5, request true, fuzzy false, priority 2
		/// and str " /extra" give " Id: L1 / Type: T / Desired Load Exchange: 5 / IsRequest: true /
		/// IsFuzzy: false / Priority: 2 /extra".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string FormatLoad(ILoad il, string str)
		{
			global::java.lang.StringBuilder SB;
			(SB = new global::java.lang.StringBuilder()).append(new global::java.lang.StringBuilder(" Id: ").append(il.getId()).append(" /").toString());
			SB.append(new global::java.lang.StringBuilder(" Type: ").append(il.getTypeName()).append(" /").toString());
			SB.append(new global::java.lang.StringBuilder(" Desired Load Exchange: ").append(il.getLoadValue()).append(" /").toString());
			SB.append(new global::java.lang.StringBuilder(" IsRequest: ").append(il.isRequest()).append(" /").toString());
			SB.append(new global::java.lang.StringBuilder(" IsFuzzy: ").append(il.isFuzzyVisit()).append(" /").toString());
			SB.append(new global::java.lang.StringBuilder(" Priority: ").append(il.getPriority()).toString());
			// Reading str.Length needs a non-null str; an empty string adds nothing, which is what
			// the one-argument overload relies on.
			if (str.Length != 0)
			{
				SB.append(str);
			}
			return SB.toString();
		}

		/// <summary>
		/// The cast throws InvalidCastException for a non-INode element, so it may only follow a
		/// filter that admits INode.
		/// </summary>
		private static INode ToNode(IOptimizationElement element)
		{
			return (INode)element;
		}

		/// <summary>
		/// Both overloads pass the same array reference to each depot, so a depot that alters the
		/// array changes what every later depot receives.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void InvokeSearch(string[] ids, INodeDepot depot)
		{
			depot.invokeSearchArray(ids);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void InvokeSearch(string[] ids, IResourceDepot depot)
		{
			depot.invokeSearchArray(ids);
		}

		private static bool IsNode(IOptimizationElement element)
		{
			return element is INode;
		}

		/// <summary>
		/// Returns the depot's item list; NodeDepotLoadsMapper relies on its elements being ILoad,
		/// because LoadIdMapper casts each one.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static global::java.util.List GetDepotItems(INodeDepot depot)
		{
			return depot.getItems();
		}

		private static IResource ToResource(IOptimizationElement element)
		{
			return (IResource)element;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string GetLoadId(ILoad load)
		{
			return load.getId();
		}

		private static bool IsResource(IOptimizationElement element)
		{
			return element is IResource;
		}

		/// <summary>
		/// Performs the same cast as ToNode and is used by the ID-collection pass, while ToNode
		/// serves the node-depot search pass.
		/// </summary>
		private static INode CastToNode(IOptimizationElement element)
		{
			return (INode)element;
		}

		private static bool IsNodeElement(IOptimizationElement element)
		{
			return element is INode;
		}

		/// <summary>
		/// Passes an empty suffix, so the output ends at the priority value with no trailing " /".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string FormatLoad(ILoad il)
		{
			return DepotSearch.FormatLoad(il, "");
		}

		/// <summary>
		/// Gives only the ID and type segments, for example " Id: L1 / Type: T /", keeping the
		/// trailing " /".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string FormatLoadBrief(ILoad il)
		{
			global::java.lang.StringBuilder SB;
			(SB = new global::java.lang.StringBuilder()).append(new global::java.lang.StringBuilder(" Id: ").append(il.getId()).append(" /").toString());
			SB.append(new global::java.lang.StringBuilder(" Type: ").append(il.getTypeName()).append(" /").toString());
			return SB.toString();
		}

		/// <summary>
		/// With ID C1, type T, current load 4 and maximum 10 the result is " Id: C1 / Type: T /
		/// Load: 4 / maxCapacity: 10 /".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string FormatLoadCapacity(ILoadCapacity ilc)
		{
			global::java.lang.StringBuilder SB;
			(SB = new global::java.lang.StringBuilder()).append(new global::java.lang.StringBuilder(" Id: ").append(ilc.getId()).append(" /").toString());
			SB.append(new global::java.lang.StringBuilder(" Type: ").append(ilc.getTypeName()).append(" /").toString());
			SB.append(new global::java.lang.StringBuilder(" Load: ").append(ilc.getCurrentLoad()).append(" /").toString());
			SB.append(new global::java.lang.StringBuilder(" maxCapacity: ").append(new global::java.lang.StringBuilder().append(ilc.getMaximalIndividualLoadCapacity()).append(" /").toString()).toString());
			return SB.toString();
		}

		/// <summary>
		/// The header carries ID, type, maximum total capacity and current matched load; each item
		/// follows on its own numbered block and is rendered through its own string form.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string FormatResourceDepot(IResourceDepot ird)
		{
			global::java.lang.StringBuilder SB;
			(SB = new global::java.lang.StringBuilder()).append(new global::java.lang.StringBuilder("Id: ").append(ird.getDepotId()).toString());
			// The type is followed by a space, so this segment reads " / Type: T  /
			// MaxTotalCapacity: ..." with two spaces before the slash.
			SB.append(new global::java.lang.StringBuilder(" / Type: ").append(new global::java.lang.StringBuilder().append(ird.getTypeName()).append(" ").toString()).toString());
			SB.append(new global::java.lang.StringBuilder(" / MaxTotalCapacity: ").append(new global::java.lang.StringBuilder().append(ird.getMaximalTotalCapacity()).toString()).toString());
			SB.append(new global::java.lang.StringBuilder(" / UsedCapacity: ").append(new global::java.lang.StringBuilder().append(ird.getCurrentTotalMatchedLoad()).toString()).toString());
			global::java.util.List list;
			// With an empty item list the result is just the one-line header.
			if (!(list = ird.getItems()).isEmpty())
			{
				int num = 0;
				while (true)
				{
					if (num >= list.size())
					{
						break;
					}
					// Each block begins with its own newline, so for two items A and B the tail
					// reads "\n(0) LoadCapacity: \nA\n\n(1) LoadCapacity: \nB".
					SB.append(new global::java.lang.StringBuilder("\n(").append(num).append(") LoadCapacity: \n").append(new global::java.lang.StringBuilder().append((object)list.get(num)).toString())
						.toString());
					// The extra newline goes only between blocks, not after the last, which leaves
					// one blank line between items and none at the end.
					if (num < list.size() - 1)
					{
						SB.append("\n");
					}
					num++;
				}
			}
			return SB.toString();
		}

		/// <summary>
		/// Unlike FormatResourceDepot, the items are not numbered; the whole list is appended
		/// through the list's own string form in a single segment.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string FormatNodeDepot(INodeDepot ind)
		{
			global::java.lang.StringBuilder SB;
			(SB = new global::java.lang.StringBuilder()).append(new global::java.lang.StringBuilder("Id: ").append(ind.getDepotId()).toString());
			SB.append(new global::java.lang.StringBuilder(" / Type: ").append(ind.getTypeName()).toString());
			global::java.util.List list = ind.getItems();
			SB.append(new global::java.lang.StringBuilder(" / Loads: ").append(new global::java.lang.StringBuilder().append((object)list).toString()).toString());
			return SB.toString();
		}

		/// <summary>
		/// Maps an INode to the Optional returned by getNodeDepot; the unwrapping happens in later
		/// stages after the presence check.
		/// </summary>
		private sealed class NodeToDepot : global::java.util.function.Function
		{
			internal NodeToDepot()
			{
			}

			public object apply(object obj)
			{
				return ((INode)obj).getNodeDepot();
			}

			/// <summary>
			/// compose and andThen pass through to the interface's default implementations; the
			/// stream code here only calls apply.
			/// </summary>
			public global::java.util.function.Function compose(global::java.util.function.Function f)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, f);
			}

			public global::java.util.function.Function andThen(global::java.util.function.Function f)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, f);
			}
		}

		/// <summary>
		/// Drops empty Optionals so that the following unwrapper's get() call is reached only for
		/// present values.
		/// </summary>
		private sealed class PresentOptionalPredicate : global::java.util.function.Predicate
		{
			internal PresentOptionalPredicate()
			{
			}

			public bool test(object obj)
			{
				return ((global::java.util.Optional)obj).isPresent();
			}

			/// <summary>
			/// and, negate and or use the interface defaults; the streams only call test.
			/// </summary>
			public global::java.util.function.Predicate @and(global::java.util.function.Predicate p)
			{
				return global::java.util.function.Predicate.__DefaultMethods.and(this, p);
			}

			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			public global::java.util.function.Predicate @or(global::java.util.function.Predicate p)
			{
				return global::java.util.function.Predicate.__DefaultMethods.or(this, p);
			}
		}

		/// <summary>
		/// Unwraps an Optional already checked by PresentOptionalPredicate and casts its value to
		/// INodeDepot for the node-depot search pass.
		/// </summary>
		private sealed class OptionalToNodeDepot : global::java.util.function.Function
		{
			internal OptionalToNodeDepot()
			{
			}

			public object apply(object obj)
			{
				return (INodeDepot)((global::java.util.Optional)obj).get();
			}

			public global::java.util.function.Function compose(global::java.util.function.Function f)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, f);
			}

			public global::java.util.function.Function andThen(global::java.util.function.Function f)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, f);
			}
		}

		/// <summary>
		/// First stage of the ID-collection pass; it keeps INode elements so that
		/// ElementToNodeMapper's cast cannot fail.
		/// </summary>
		private sealed class NodeElementFilter : global::java.util.function.Predicate
		{
			internal NodeElementFilter()
			{
			}

			public bool test(object obj)
			{
				return DepotSearch.IsNodeElement((IOptimizationElement)obj);
			}

			public global::java.util.function.Predicate @and(global::java.util.function.Predicate p)
			{
				return global::java.util.function.Predicate.__DefaultMethods.and(this, p);
			}

			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			public global::java.util.function.Predicate @or(global::java.util.function.Predicate p)
			{
				return global::java.util.function.Predicate.__DefaultMethods.or(this, p);
			}
		}

		/// <summary>
		/// Casts to INode through CastToNode; it is correct only after NodeElementFilter.
		/// </summary>
		private sealed class ElementToNodeMapper : global::java.util.function.Function
		{
			internal ElementToNodeMapper()
			{
			}

			public object apply(object obj)
			{
				return DepotSearch.CastToNode((IOptimizationElement)obj);
			}

			public global::java.util.function.Function compose(global::java.util.function.Function f)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, f);
			}

			public global::java.util.function.Function andThen(global::java.util.function.Function f)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, f);
			}
		}

		/// <summary>
		/// The ID-collection pass's depot lookup, yielding the same Optional as NodeToDepot.
		/// </summary>
		private sealed class NodeToDepotMapper : global::java.util.function.Function
		{
			internal NodeToDepotMapper()
			{
			}

			public object apply(object obj)
			{
				return ((INode)obj).getNodeDepot();
			}

			public global::java.util.function.Function compose(global::java.util.function.Function f)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, f);
			}

			public global::java.util.function.Function andThen(global::java.util.function.Function f)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, f);
			}
		}

		/// <summary>
		/// Presence check for the ID-collection pass, placed ahead of OptionalNodeDepotUnwrapper.
		/// </summary>
		private sealed class PresenceFilter : global::java.util.function.Predicate
		{
			internal PresenceFilter()
			{
			}

			public bool test(object obj)
			{
				return ((global::java.util.Optional)obj).isPresent();
			}

			public global::java.util.function.Predicate @and(global::java.util.function.Predicate p)
			{
				return global::java.util.function.Predicate.__DefaultMethods.and(this, p);
			}

			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			public global::java.util.function.Predicate @or(global::java.util.function.Predicate p)
			{
				return global::java.util.function.Predicate.__DefaultMethods.or(this, p);
			}
		}

		/// <summary>
		/// Unwraps the node depot during ID collection; the preceding PresenceFilter ensures the
		/// Optional has a value.
		/// </summary>
		private sealed class OptionalNodeDepotUnwrapper : global::java.util.function.Function
		{
			internal OptionalNodeDepotUnwrapper()
			{
			}

			public object apply(object obj)
			{
				return (INodeDepot)((global::java.util.Optional)obj).get();
			}

			public global::java.util.function.Function compose(global::java.util.function.Function f)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, f);
			}

			public global::java.util.function.Function andThen(global::java.util.function.Function f)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, f);
			}
		}

		/// <summary>
		/// Turns each node depot into its item list, which LoadListStreamMapper then flattens.
		/// </summary>
		private sealed class NodeDepotLoadsMapper : global::java.util.function.Function
		{
			internal NodeDepotLoadsMapper()
			{
			}

			public object apply(object obj)
			{
				return DepotSearch.GetDepotItems((INodeDepot)obj);
			}

			public global::java.util.function.Function compose(global::java.util.function.Function f)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, f);
			}

			public global::java.util.function.Function andThen(global::java.util.function.Function f)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, f);
			}
		}

		/// <summary>
		/// Returns a stream per list, because flatMap needs a stream, not a list, to merge the
		/// loads of all depots.
		/// </summary>
		private sealed class LoadListStreamMapper : global::java.util.function.Function
		{
			internal LoadListStreamMapper()
			{
			}

			public object apply(object obj)
			{
				return ((global::java.util.Collection)(global::java.util.List)obj).stream();
			}

			public global::java.util.function.Function compose(global::java.util.function.Function f)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, f);
			}

			public global::java.util.function.Function andThen(global::java.util.function.Function f)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, f);
			}
		}

		/// <summary>
		/// Final stage of the ID-collection pass, producing the strings that Collectors.toSet
		/// deduplicates.
		/// </summary>
		private sealed class LoadIdMapper : global::java.util.function.Function
		{
			internal LoadIdMapper()
			{
			}

			public object apply(object obj)
			{
				return DepotSearch.GetLoadId((ILoad)obj);
			}

			public global::java.util.function.Function compose(global::java.util.function.Function f)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, f);
			}

			public global::java.util.function.Function andThen(global::java.util.function.Function f)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, f);
			}
		}

		/// <summary>
		/// Keeps only IResource elements, so that ElementToResource's cast cannot fail.
		/// </summary>
		private sealed class ResourceElementPredicate : global::java.util.function.Predicate
		{
			internal ResourceElementPredicate()
			{
			}

			public bool test(object obj)
			{
				return DepotSearch.IsResource((IOptimizationElement)obj);
			}

			public global::java.util.function.Predicate @and(global::java.util.function.Predicate p)
			{
				return global::java.util.function.Predicate.__DefaultMethods.and(this, p);
			}

			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			public global::java.util.function.Predicate @or(global::java.util.function.Predicate p)
			{
				return global::java.util.function.Predicate.__DefaultMethods.or(this, p);
			}
		}

		/// <summary>
		/// Casts to IResource through ToResource; it is correct only after
		/// ResourceElementPredicate.
		/// </summary>
		private sealed class ElementToResource : global::java.util.function.Function
		{
			internal ElementToResource()
			{
			}

			public object apply(object obj)
			{
				return DepotSearch.ToResource((IOptimizationElement)obj);
			}

			public global::java.util.function.Function compose(global::java.util.function.Function f)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, f);
			}

			public global::java.util.function.Function andThen(global::java.util.function.Function f)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, f);
			}
		}

		/// <summary>
		/// Yields the Optional from getResourceDepot, which PresentOptionalPredicate then checks.
		/// </summary>
		private sealed class ResourceToDepot : global::java.util.function.Function
		{
			internal ResourceToDepot()
			{
			}

			public object apply(object obj)
			{
				return ((IResource)obj).getResourceDepot();
			}

			public global::java.util.function.Function compose(global::java.util.function.Function f)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, f);
			}

			public global::java.util.function.Function andThen(global::java.util.function.Function f)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, f);
			}
		}

		/// <summary>
		/// Unwraps a resource depot Optional after the presence check and casts it to
		/// IResourceDepot.
		/// </summary>
		private sealed class OptionalResourceDepotUnwrapper : global::java.util.function.Function
		{
			internal OptionalResourceDepotUnwrapper()
			{
			}

			public object apply(object obj)
			{
				return (IResourceDepot)((global::java.util.Optional)obj).get();
			}

			public global::java.util.function.Function compose(global::java.util.function.Function f)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, f);
			}

			public global::java.util.function.Function andThen(global::java.util.function.Function f)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, f);
			}
		}

		/// <summary>
		/// Binds the ID array at construction so that forEach, which passes only the depot, can
		/// still supply the IDs to each search.
		/// </summary>
		private sealed class ResourceDepotSearchConsumer : global::java.util.function.Consumer
		{
			private readonly string[] ids;

			internal ResourceDepotSearchConsumer(string[] ids)
			{
				this.ids = ids;
			}

			/// <summary>
			/// Runs once per collected resource depot, in list order.
			/// </summary>
			public void accept(object obj)
			{
				DepotSearch.InvokeSearch(ids, (IResourceDepot)obj);
			}

			public global::java.util.function.Consumer andThen(global::java.util.function.Consumer c)
			{
				return global::java.util.function.Consumer.__DefaultMethods.andThen(this, c);
			}
		}

		/// <summary>
		/// Same INode test as NodeElementFilter, used at the start of the node-depot search pass.
		/// </summary>
		private sealed class NodeElementTestPredicate : global::java.util.function.Predicate
		{
			internal NodeElementTestPredicate()
			{
			}

			public bool test(object obj)
			{
				return DepotSearch.IsNode((IOptimizationElement)obj);
			}

			public global::java.util.function.Predicate @and(global::java.util.function.Predicate p)
			{
				return global::java.util.function.Predicate.__DefaultMethods.and(this, p);
			}

			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			public global::java.util.function.Predicate @or(global::java.util.function.Predicate p)
			{
				return global::java.util.function.Predicate.__DefaultMethods.or(this, p);
			}
		}

		/// <summary>
		/// Casts to INode through ToNode; it is correct only after NodeElementTestPredicate.
		/// </summary>
		private sealed class ElementNodeMapper : global::java.util.function.Function
		{
			internal ElementNodeMapper()
			{
			}

			public object apply(object obj)
			{
				return DepotSearch.ToNode((IOptimizationElement)obj);
			}

			public global::java.util.function.Function compose(global::java.util.function.Function f)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, f);
			}

			public global::java.util.function.Function andThen(global::java.util.function.Function f)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, f);
			}
		}

		/// <summary>
		/// Counterpart of ResourceDepotSearchConsumer for node depots; it holds the same array
		/// instance produced in SearchAllDepots.
		/// </summary>
		private sealed class NodeDepotSearchConsumer : global::java.util.function.Consumer
		{
			private readonly string[] ids;

			internal NodeDepotSearchConsumer(string[] ids)
			{
				this.ids = ids;
			}

			/// <summary>
			/// Runs once per collected node depot, after every resource depot has been searched.
			/// </summary>
			public void accept(object obj)
			{
				DepotSearch.InvokeSearch(ids, (INodeDepot)obj);
			}

			public global::java.util.function.Consumer andThen(global::java.util.function.Consumer c)
			{
				return global::java.util.function.Consumer.__DefaultMethods.andThen(this, c);
			}
		}
	}
}
