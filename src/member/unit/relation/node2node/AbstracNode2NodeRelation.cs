/*
 * Base for relations that tie a master node to a related node and judge the pair against a route
 * entity. The four-argument checkRelation first requires both nodes to be set. It then fetches
 * each node's route element details from the entity's relationship controller. When the related
 * node has none cached, it searches the entity's routes for them and caches what it finds. Both
 * detail items then go to the abstract six-argument checkRelation that subclasses implement. The
 * relation mode decides whether the related node's filter counters are updated as well, and the
 * static helpers search routes with small predicate and mapper classes.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Security;
using com.draravan.jopt.assessment.costassessorrestriction;
using com.draravan.jopt.assessment.costassessorrestriction.restrictionresult;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.bucket.route.controller.detail;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.node;
using ikvm.@internal;
using java.io;
using java.lang;
using java.util;
using java.util.function;
using java;
using IKVM.Attributes;

namespace com.draravan.jopt.member.unit.relation.node2node
{
	[Serializable]
	[SourceFile((string)null)]
	[Implements(new string[] { "com.draravan.jopt.member.unit.relation.node2node.INode2NodeRelation" })]
	public abstract class AbstracNode2NodeRelation : java.lang.Object, INode2NodeRelation, java.io.Serializable.__Interface, ISerializable
	{
		// Java-style enum of four modes. The static constructor creates each constant once, with
		// its name and an ordinal from 0 to 3 in declaration order. The __Enum mirror lists the
		// same names in the same order.
		[Serializable]
		[InnerClass((string)null, Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		[Signature((string)"Ljava/lang/Enum<Lcom/draravan/jopt/member/unit/relation/node2node/AbstracNode2NodeRelation$RelationMode;>;")]
		[SourceFile((string)null)]
		[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
		public sealed class RelationMode : java.lang.Enum
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			internal static RelationMode StrongInstance;

			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			internal static RelationMode WeakInstance;

			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			internal static RelationMode WeakToMaterInstance;

			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			internal static RelationMode WeakToRelatedInstance;

			/// <summary>
			/// Backing array for values(). It holds the four instances in ordinal order and is
			/// never handed out directly.
			/// </summary>
			[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
			private static RelationMode[] allValues;

			[Serializable]
			[HideFromJava]
			public enum __Enum
			{
				STRONG,
				WEAK,
				WEAK_TO_MATER,
				WEAK_TO_RELATED
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[SpecialName]
			public static void InitializeStatics()
			{
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature((string)"()V")]
			private RelationMode(string str, int i)
				: base(str, i)
			{
				GC.KeepAlive(this);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public static RelationMode[] values()
			{
				// Returns a copy, so a caller that writes into the array cannot change what later
				// values() calls return.
				return (RelationMode[])RelationMode.allValues.Clone();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public static RelationMode valueOf(string str)
			{
				// Looks the constant up by its exact name, so "WEAK_TO_MATER" yields
				// WeakToMaterInstance. java.lang.Enum.valueOf throws IllegalArgumentException for
				// a name that matches none.
				return (RelationMode)RelationMode.valueOf(ClassLiteral<RelationMode>.Value, str);
			}

			static RelationMode()
			{
				RelationMode.StrongInstance = new RelationMode("STRONG", 0);
				RelationMode.WeakInstance = new RelationMode("WEAK", 1);
				RelationMode.WeakToMaterInstance = new RelationMode("WEAK_TO_MATER", 2);
				RelationMode.WeakToRelatedInstance = new RelationMode("WEAK_TO_RELATED", 3);
				// The array order must match the ordinals passed above, since values() returns it
				// in this order.
				RelationMode.allValues = new RelationMode[4]
				{
					RelationMode.StrongInstance,
					RelationMode.WeakInstance,
					RelationMode.WeakToMaterInstance,
					RelationMode.WeakToRelatedInstance
				};
			}

			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			public static RelationMode STRONG
			{
				[HideFromJava]
				get
				{
					return RelationMode.StrongInstance;
				}
			}

			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			public static RelationMode WEAK
			{
				[HideFromJava]
				get
				{
					return RelationMode.WeakInstance;
				}
			}

			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			public static RelationMode WEAK_TO_MATER
			{
				[HideFromJava]
				get
				{
					return RelationMode.WeakToMaterInstance;
				}
			}

			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			public static RelationMode WEAK_TO_RELATED
			{
				[HideFromJava]
				get
				{
					return RelationMode.WeakToRelatedInstance;
				}
			}
		}

		// Route filter used by getRouteOfElement. It holds the element to look for and defers to
		// routeContainsElement. The and, negate and or members only forward to the Predicate
		// default implementations.
		[SpecialName]
		private sealed class RouteContainsElementPredicate : Predicate
		{
			private readonly IOptimizationElement element;

			internal RouteContainsElementPredicate(IOptimizationElement element)
			{
				this.element = element;
			}

			public bool test(object route)
			{
				return AbstracNode2NodeRelation.routeContainsElement(element, (ILogicEntityRoute)route);
			}

			[SpecialName]
			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.@and(this, other);
			}

			[SpecialName]
			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			[SpecialName]
			public Predicate @or(Predicate other)
			{
				return Predicate.__DefaultMethods.@or(this, other);
			}
		}

		// Maps a route to the detail item that its detail controller keeps for one element. In
		// getDetailsOfElement, a null result is dropped by NonNullDetailFilter.
		[SpecialName]
		private sealed class ElementDetailsMapper : Function
		{
			private readonly IOptimizationElement element;

			internal ElementDetailsMapper(IOptimizationElement element)
			{
				this.element = element;
			}

			public object apply(object route)
			{
				return AbstracNode2NodeRelation.getElementDetailsOfRoute(element, (ILogicEntityRoute)route);
			}

			[SpecialName]
			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			[SpecialName]
			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		[SpecialName]
		private sealed class NonNullDetailFilter : Predicate
		{
			internal NonNullDetailFilter()
			{
			}

			public bool test(object detail)
			{
				return Objects.nonNull((ILogicRouteElementDetailItem)detail);
			}

			[SpecialName]
			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.@and(this, other);
			}

			[SpecialName]
			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			[SpecialName]
			public Predicate @or(Predicate other)
			{
				return Predicate.__DefaultMethods.@or(this, other);
			}
		}

		// Stream version tag for Java serialization; changing it makes previously written streams
		// of this class unreadable.
		private const long serialVersionUID = 756426246724255723L;

		private INode masterNode;

		private INode relatedNode;

		// True unless the mode is WEAK. Subclasses read it through isFilterRelatedNodes to decide
		// whether the related node's auto-filter counters are updated along with the master's.
		private bool filterRelatedNodes;

		private RelationMode myRelationMode;

		[HideFromJava(HideFromJavaFlags.Reflection | HideFromJavaFlags.StackWalk | HideFromJavaFlags.StackTrace)]
		public abstract IEntityRestrictionResult checkRelation(IEntity entity, IPropertyProvider propertyProvider, com.draravan.jopt.assessment.costadjustment.ICostAdjuster costAdjuster, ILogicRouteElementDetailItem masterDetails, ILogicRouteElementDetailItem relatedDetails, bool createViolations);

		[HideFromJava(HideFromJavaFlags.Reflection | HideFromJavaFlags.StackWalk | HideFromJavaFlags.StackTrace)]
		public abstract bool needsFullJobLevelEvaluation();

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature((string)"(Lcom/draravan/jopt/member/bucket/entity/IEntity;Lcom/draravan/jopt/member/unit/IOptimizationElement;)Ljava/util/Optional<Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;")]
		public static Optional getDetailsOfElement(IEntity ie, IOptimizationElement ioe)
		{
			// Scans the entity's routes, maps each to the element's details and returns any
			// non-null result, or an empty Optional when no route yields details. Because findAny
			// is used, which route wins is not fixed when several match.
			return ((Collection)ie.getRoutes()).stream().map((Function)new AbstracNode2NodeRelation.ElementDetailsMapper(ioe)).filter((Predicate)new AbstracNode2NodeRelation.NonNullDetailFilter())
				.findAny();
		}

		public virtual INode getMasterNode()
		{
			return this.masterNode;
		}

		public virtual INode getRelatedNode()
		{
			return this.relatedNode;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static ILogicRouteElementDetailItem getElementDetailsOfRoute(IOptimizationElement element, ILogicEntityRoute route)
		{
			return route.getRouteElementsDetailController().getElementDetails(element);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static bool routeContainsElement(IOptimizationElement element, ILogicEntityRoute route)
		{
			// Checks the optimizable elements, then the non-optimizable ones, then the pillars,
			// and returns true at the first collection that contains the element. The isEmpty
			// tests only skip contains on empty collections.
			if (!route.getRouteOptimizableElements().isEmpty())
			{
				if (route.getRouteOptimizableElements().contains(element))
				{
					return true;
				}
			}
			if (!route.getRouteNoneOptimizableElements().isEmpty())
			{
				if (route.getRouteNoneOptimizableElements().contains(element))
				{
					return true;
				}
			}
			return !route.getRoutePillars().isEmpty() && route.getRoutePillars().contains(element);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public AbstracNode2NodeRelation()
		{
			// New relations start in STRONG mode with related-node filtering on, which is the same
			// state setRelationMode produces for STRONG.
			this.filterRelatedNodes = true;
			this.myRelationMode = RelationMode.StrongInstance;
		}

		public virtual void setMasterNode(INode node)
		{
			this.masterNode = node;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setRelationMode(AbstracNode2NodeRelation.RelationMode annrrm)
		{
			// Net effect of the two checks below: WEAK turns filtering off, and every other mode
			// turns it on, including both WEAK_TO variants. This is because the else branch also
			// covers STRONG.
			this.myRelationMode = annrrm;
			if (annrrm.equals(RelationMode.StrongInstance))
			{
				this.filterRelatedNodes = true;
			}
			if (annrrm.equals(RelationMode.WeakInstance))
			{
				this.filterRelatedNodes = false;
			}
			else
			{
				this.filterRelatedNodes = true;
			}
		}

		public virtual RelationMode getRelationMode()
		{
			return this.myRelationMode;
		}

		public virtual void setRelatedNode(INode node)
		{
			this.relatedNode = node;
		}

		public virtual bool isFilterRelatedNodes()
		{
			return this.filterRelatedNodes;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IEntityRestrictionResult checkRelation(IEntity ie, com.draravan.jopt.assessment.costadjustment.ICostAdjuster costAdjuster, IPropertyProvider ipp, bool flag)
		{
			EntityRestrictionResult entityRestrictionResult = new EntityRestrictionResult();
			// Without both ends the relation cannot be judged. The result lists whichever node is
			// set as invalid and carries no violations.
			if (this.getMasterNode() == null || this.getRelatedNode() == null)
			{
				if (this.getMasterNode() != null)
				{
					((IEntityRestrictionResult)entityRestrictionResult).addInvalidNode(this.getMasterNode());
				}
				if (this.getRelatedNode() != null)
				{
					((IEntityRestrictionResult)entityRestrictionResult).addInvalidNode(this.getRelatedNode());
				}
				return entityRestrictionResult;
			}
			ILogicRouteElementDetailItem masterDetails = null;
			ILogicRouteElementDetailItem relatedDetails = null;
			// Details cached on the entity's relationship controller are tried first for both
			// nodes.
			Optional masterDetailsOptional = ie.getRelationshipController().getRelationShipDetails(this.getMasterNode());
			Optional relatedDetailsOptional = ie.getRelationshipController().getRelationShipDetails(this.getRelatedNode());
			if (masterDetailsOptional.isPresent())
			{
				masterDetails = (ILogicRouteElementDetailItem)masterDetailsOptional.get();
			}
			if (relatedDetailsOptional.isPresent())
			{
				relatedDetails = (ILogicRouteElementDetailItem)relatedDetailsOptional.get();
			}
			// Only the related node falls back to a search of the routes, and what it finds is
			// cached so later checks on this entity hit the controller. If no route has details
			// for it, an empty result is returned and the subclass check is skipped.
			if (!relatedDetailsOptional.isPresent())
			{
				Optional foundDetails;
				if ((foundDetails = AbstracNode2NodeRelation.getDetailsOfElement(ie, this.getRelatedNode())).isPresent())
				{
					relatedDetails = (ILogicRouteElementDetailItem)foundDetails.get();
					ie.getRelationshipController().addRelationShipDetails(relatedDetails);
				}
				else
				{
					return entityRestrictionResult;
				}
			}
			// The argument order changes here: the property provider moves ahead of the cost
			// adjuster to match the abstract overload.
			return this.checkRelation(ie, ipp, costAdjuster, masterDetails, relatedDetails, flag);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature((string)"(Lcom/draravan/jopt/member/bucket/entity/IEntity;Lcom/draravan/jopt/member/unit/IOptimizationElement;)Ljava/util/Optional<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;")]
		public static Optional getRouteOfElement(IEntity ie, IOptimizationElement ioe)
		{
			// Unlike getDetailsOfElement, this tests route membership rather than details. It
			// returns the first route in stream order whose element collections contain the
			// element, or an empty Optional.
			return ((Collection)ie.getRoutes()).stream().filter((Predicate)new AbstracNode2NodeRelation.RouteContainsElementPredicate(ioe)).findFirst();
		}

		// Lets the relation be passed where the Java Serializable wrapper type is expected, by
		// storing it as the wrapper's reference.
		[HideFromJava]
		public static implicit operator Serializable(AbstracNode2NodeRelation val)
		{
			Serializable result;
			result.__ref = val;
			return result;
		}

		[SecurityCritical]
		[HideFromJava]
		protected virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Serialization.writeObject writes this object's state into the .NET
			// SerializationInfo. The protected constructor below reads it back with readObject.
			Serialization.writeObject((object)this, info);
		}

		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			this.GetObjectData(info, context);
		}

		[HideFromJava]
		protected AbstracNode2NodeRelation(SerializationInfo info, StreamingContext context)
		{
			Serialization.readObject((object)this, info);
		}
	}
}
