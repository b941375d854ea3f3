/*
 * Tracks, by depot id, the node depots that carry flexible load, in a ConcurrentHashMap.
 * putFlexLoadNodeDepot adds or replaces a depot under its own id, and getFlexLoadNodeDepot looks
 * one up as an Optional. cleanByRoute drops every entry whose id is not the flex-load depot of
 * some node on a given route. partialCopy and copy build a new controller whose map holds each
 * depot's own partialCopy under that depot's id. The private nested classes are the predicates,
 * functions and consumer used by these stream pipelines. The map is not serialized, so a
 * deserialized controller starts empty.
 */
using System;

namespace com.draravan.jopt.member.bucket.route.controller.loadcontroller
{
	[Serializable]
	public class LoadController : global::java.lang.Object, ILoadController, global::java.io.Serializable.__Interface,
		global::System.Runtime.Serialization.ISerializable
	{
		/// <summary>
		/// Marked NonSerialized: depots are never written out, and the deserialization constructor
		/// recreates an empty map.
		/// </summary>
		[NonSerialized]
		[global::IKVM.Attributes.Signature("Ljava/util/Map<Ljava/lang/String;Lcom/draravan/jopt/member/unit/pnd/depot/node/INodeDepot;>;"
			)]
		private global::java.util.Map flexibleLoadMap;

		private const long serialVersionUID = 2278379952462520763L;

		/// <summary>
		/// The controller ends up holding the second, empty ConcurrentHashMap installed through
		/// setNodeDepotMap.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public LoadController()
		{
			this.flexibleLoadMap = new global::java.util.concurrent.ConcurrentHashMap();
			this.setNodeDepotMap(new global::java.util.concurrent.ConcurrentHashMap());
		}

		/// <summary>
		/// Returns the live map, not a copy, so changes made by callers affect this controller
		/// directly.
		/// </summary>
		[global::IKVM.Attributes.Signature("()Ljava/util/Map<Ljava/lang/String;Lcom/draravan/jopt/member/unit/pnd/depot/node/INodeDepot;>;"
			)]
		public virtual global::java.util.Map getNodeDepotMap()
		{
			return flexibleLoadMap;
		}

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static
			 | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static bool isNode(global::com.draravan.jopt.member.unit.IOptimizationElement element
			)
		{
			return element is global::com.draravan.jopt.member.unit.node.INode;
		}

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static
			 | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static global::com.draravan.jopt.member.unit.node.INode toNode(global::com.draravan.jopt.member.unit.IOptimizationElement element
			)
		{
			return ((global::com.draravan.jopt.member.unit.node.INode)element
				);
		}

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static
			 | global::IKVM.Attributes.Modifiers.Synthetic)]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static bool isKeyNotInList(global::java.util.List idList, global::java.util.Map.Entry
			 entryToDelele)
		{
			if (!idList.contains(entryToDelele.getKey()))
			{
				return true;
			}
			return false;
		}

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static
			 | global::IKVM.Attributes.Modifiers.Synthetic)]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void putDepotCopy(global::java.util.Map cop, global::com.draravan.jopt.member.unit.pnd.depot.node.INodeDepot
			 nodeDepot)
		{
			cop.put(nodeDepot.getDepotId(), nodeDepot
				.partialCopy());
		}

		/// <summary>
		/// Keys in the copy come from each depot's getDepotId(), not from this map's keys. The two
		/// match for entries added through putFlexLoadNodeDepot. An empty map yields a controller
		/// with an empty map.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual ILoadController
			 partialCopy()
		{
			global::java.util.concurrent.ConcurrentHashMap nodeDepotMapCopy = new global::java.util.concurrent.ConcurrentHashMap
				();
			LoadController controllerCopy = new LoadController();
			if (!getNodeDepotMap().isEmpty())
			{
				global::java.util.function.Consumer depotCopier = new LoadController.DepotCopier(nodeDepotMapCopy
					);
				getNodeDepotMap().values().stream().forEach(depotCopier);
			}
			((ILoadController)controllerCopy).setNodeDepotMap(nodeDepotMapCopy);
			return controllerCopy;
		}

		[global::IKVM.Attributes.Signature("(Ljava/util/Map<Ljava/lang/String;Lcom/draravan/jopt/member/unit/pnd/depot/node/INodeDepot;>;)V"
			)]
		public virtual void setNodeDepotMap(global::java.util.Map m)
		{
			flexibleLoadMap = m;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual bool putFlexLoadNodeDepot(global::com.draravan.jopt.member.unit.pnd.depot.node.INodeDepot
			 ind)
		{
			flexibleLoadMap.put(ind.getDepotId(), ind);
			return true;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual bool cleanByRoute(ILogicEntityRoute
			 le)
		{
			var isEntryRemoved = 0;
			if (!getNodeDepotMap().isEmpty())
			{
				// The pipeline keeps nodes, takes each node's Optional depot, keeps the present
				// ones, unwraps them, keeps those with flex load, and collects their ids.
				global::java.util.function.Predicate nodeTest = new LoadController.NodeElementFilter(); global::
					java.util.function.Function castElement = new LoadController.ElementToNodeMapper(); global::java.util.function.Function
					 getNodeDepot = new LoadController.NodeDepotSelector(); global::java.util.function.Predicate
					 isNodeDepotPresent = new LoadController.PresentOptionalFilter(); global::java.util.function.Function
					 mapOptionalNodeDepot = new LoadController.OptionalDepotUnwrapper(); global::java.util.function.Predicate
					 isFlexLoadPresent = new LoadController.FlexLoadDepotFilter(); global::java.util.function.Function
					 mapNodeDepotId = new LoadController.DepotIdSelector();
				global::java.util.List idList = (global::java.util.List)((global::java.util.Collection)le.getAllElements()).stream().filter
					(nodeTest).map(castElement).map(getNodeDepot).filter(isNodeDepotPresent).map(mapOptionalNodeDepot
					).filter(isFlexLoadPresent).map(mapNodeDepotId).collect(global::java.util.stream.Collectors.toList());
				// The ids are collected into a list first, so removal runs against a fixed set of
				// ids. Duplicates in the list do no harm, because only membership is checked.
				global::java.util.function.Predicate removeIfTest = new LoadController.KeyNotInListPredicate(
					idList);
				isEntryRemoved = ((global::java.util.Collection)getNodeDepotMap().entrySet()).removeIf(removeIfTest) ? 1 : 0;
			}
			return isEntryRemoved != 0;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/lang/String;)Ljava/util/Optional<Lcom/draravan/jopt/member/unit/pnd/depot/node/INodeDepot;>;"
			)]
		public virtual global::java.util.Optional getFlexLoadNodeDepot(string
			 depotId)
		{
			return global::java.util.Optional.ofNullable(flexibleLoadMap.get(depotId));
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual ILoadController copy()
		{
			return this.partialCopy();
		}

		/// <summary>
		/// Delegates to the runtime serialization writer. flexibleLoadMap is NonSerialized and is
		/// not written.
		/// </summary>
		[global::IKVM.Attributes.HideFromJava]
		[global::System.Security.SecurityCritical]
		protected virtual void GetObjectData(global::System.Runtime.Serialization.SerializationInfo
			 info, global::System.Runtime.Serialization.StreamingContext context)
		{
			global::ikvm.@internal.Serialization.writeObject(this, info);
		}

		void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo
			 p0, global::System.Runtime.Serialization.StreamingContext p1)
		{
			this.GetObjectData(p0, p1);
		}

		/// <summary>
		/// The map is NonSerialized, so after readObject it is null and gets replaced with an empty
		/// ConcurrentHashMap. A deserialized controller therefore holds no depots until new ones
		/// are put in.
		/// </summary>
		[global::IKVM.Attributes.HideFromJava]
		protected LoadController(global::System.Runtime.Serialization.SerializationInfo 
			info, global::System.Runtime.Serialization.StreamingContext context)
		{
			global::ikvm.@internal.Serialization.readObject(this, info);
			if (this.flexibleLoadMap == null)
			{
				this.flexibleLoadMap = new global::java.util.concurrent.ConcurrentHashMap();
			}
		}

		/// <summary>
		/// Stream filter in cleanByRoute that keeps only elements that are INode instances, so the
		/// next step's cast cannot fail.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class NodeElementFilter : global::java.util.function.Predicate
		{
			internal NodeElementFilter()
			{
			}

			public bool test(object x0)
			{
				return LoadController.isNode(((global::com.draravan.jopt.member.unit.IOptimizationElement
					)x0));
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate @and(global::java.util.function.Predicate
				 other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate @or(global::java.util.function.Predicate
				 other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Casts each element that passed NodeElementFilter to INode.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class ElementToNodeMapper : global::java.util.function.Function
		{
			internal ElementToNodeMapper()
			{
			}

			public object apply(object x0)
			{
				return (object)LoadController.toNode(((global::com.draravan.jopt.member.unit.IOptimizationElement
					)x0));
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function
				 before)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function andThen(global::java.util.function.Function
				 after)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Maps a node to the Optional returned by its getNodeDepot.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class NodeDepotSelector : global::java.util.function.Function
		{
			internal NodeDepotSelector()
			{
			}

			public object apply(object x0)
			{
				return (object)((global::com.draravan.jopt.member.unit.node.INode)((global::com.draravan.jopt.member.unit.node.INode
					)x0)).getNodeDepot();
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function
				 before)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function andThen(global::java.util.function.Function
				 after)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Drops nodes whose depot Optional is empty, so OptionalDepotUnwrapper's get call always
		/// finds a value.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class PresentOptionalFilter : global::java.util.function.Predicate
		{
			internal PresentOptionalFilter()
			{
			}

			public bool test(object x0)
			{
				return ((global::java.util.Optional)x0).isPresent();
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate @and(global::java.util.function.Predicate
				 other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate @or(global::java.util.function.Predicate
				 other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Unwraps the Optional into the node depot itself.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class OptionalDepotUnwrapper : global::java.util.function.Function
		{
			internal OptionalDepotUnwrapper()
			{
			}

			public object apply(object x0)
			{
				return (object)((global::com.draravan.jopt.member.unit.pnd.depot.node.INodeDepot)((global::java.util.Optional
					)x0).get());
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function
				 before)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function andThen(global::java.util.function.Function
				 after)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Keeps only depots whose hasFlexLoad returns true. Other depots' ids never reach the keep
		/// list, so their map entries are removed.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class FlexLoadDepotFilter : global::java.util.function.Predicate
		{
			internal FlexLoadDepotFilter()
			{
			}

			public bool test(object x0)
			{
				return ((global::com.draravan.jopt.member.unit.pnd.depot.node.INodeDepot)x0).hasFlexLoad
					();
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate @and(global::java.util.function.Predicate
				 other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate @or(global::java.util.function.Predicate
				 other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Reduces each remaining depot to its depot id, the value matched against the map keys.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class DepotIdSelector : global::java.util.function.Function
		{
			internal DepotIdSelector()
			{
			}

			public object apply(object x0)
			{
				return (object)((global::com.draravan.jopt.member.unit.pnd.depot.node.INodeDepot)((global::com.draravan.jopt.member.unit.pnd.depot.node.INodeDepot
					)x0)).getDepotId();
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function
				 before)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function andThen(global::java.util.function.Function
				 after)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// removeIf test over map entries. It keeps the id list gathered from the route and returns
		/// true, meaning remove, for keys not in that list.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class KeyNotInListPredicate : global::java.util.function.Predicate
		{
			private readonly global::java.util.List idList;

			internal KeyNotInListPredicate(global::java.util.List idList)
			{
				this.idList = idList;
			}

			public bool test(object x0)
			{
				return LoadController.isKeyNotInList(idList, (global::java.util.Map.Entry)((global::java.util.Map.Entry
					)x0));
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate @and(global::java.util.function.Predicate
				 other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate @or(global::java.util.function.Predicate
				 other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// forEach action in partialCopy that writes a partial copy of each depot into the target
		/// map it was built with.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class DepotCopier : global::java.util.function.Consumer
		{
			private readonly global::java.util.Map depotMap;

			internal DepotCopier(global::java.util.Map cop)
			{
				this.depotMap = cop;
			}

			public void accept(object x0)
			{
				LoadController.putDepotCopy(depotMap, (global::com.draravan.jopt.member.unit.pnd.depot.node.INodeDepot
					)((global::com.draravan.jopt.member.unit.pnd.depot.node.INodeDepot)x0));
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Consumer andThen(global::java.util.function.Consumer
				 after)
			{
				return global::java.util.function.Consumer.__DefaultMethods.andThen(this, after);
			}
		}
	}
}
