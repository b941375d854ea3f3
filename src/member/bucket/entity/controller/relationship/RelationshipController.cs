/*
 * Tracks route detail items per optimization element and costs per node-to-node relation, plus a
 * running total cost. Each detail item is written into two maps at once, a live one and a
 * persistent one. Lookups try the live map first and fall back to the persistent one, so replacing
 * only the live map keeps earlier items findable. The members marked Synchronized and the lock in
 * partialCopy share the instance's monitor. copy and partialCopy build a new controller with fresh
 * maps holding the same entries, so later puts on either controller do not show in the other.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Security;
using com.draravan.jopt.member.bucket.route.controller.detail;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.relation.node2node;
using IKVM.Attributes;
using IKVM.Runtime;
using java.io;
using java.lang;
using java.util;
using java.util.concurrent;

namespace com.draravan.jopt.member.bucket.entity.controller.relationship
{
	[Implements(new string[]
	{
		"com.draravan.jopt.member.bucket.entity.controller.relationship.IRelationshipController"
	})]
	[System.Serializable]
	[SourceFile(null)]
	public class RelationshipController : java.lang.Object, IRelationshipController, java.io.Serializable.__Interface, ISerializable
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RelationshipController()
		{
			// The cost map and total are assigned directly, while the two detail maps go through
			// their setters, and the live-map setter takes the instance lock.
			this.relation2CostMap = new ConcurrentHashMap();
			this.relationShipCost = 0f;
			this.setRelationShipDetailMap(new ConcurrentHashMap());
			this.setPersistentRelationShipDetailMap(new ConcurrentHashMap());
		}

		[Signature("()Ljava/util/Map<Lcom/draravan/jopt/member/unit/IOptimizationElement;Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;")]
		public virtual Map getPersistendRelationShipDetailMap()
		{
			// Returns the map itself, not a copy, so a caller that puts into it changes this
			// controller's state.
			return this.node2DetailsPersistendMap;
		}

		[Signature("()Ljava/util/Map<Lcom/draravan/jopt/member/unit/relation/node2node/INode2NodeRelation;Ljava/lang/Double;>;")]
		public virtual Map getRelation2CostItemMap()
		{
			return this.relation2CostMap;
		}

		public virtual double getRelationShipCost()
		{
			return this.relationShipCost;
		}

		[Signature("()Ljava/util/Map<Lcom/draravan/jopt/member/unit/IOptimizationElement;Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;")]
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual Map getRelationShipDetailMap()
		{
			return this.node2DetailsMap;
		}

		[Signature("(Ljava/util/Map<Lcom/draravan/jopt/member/unit/IOptimizationElement;Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;)V")]
		public virtual void setPersistentRelationShipDetailMap(Map m)
		{
			this.node2DetailsPersistendMap = m;
		}

		[Signature("(Ljava/util/Map<Lcom/draravan/jopt/member/unit/IOptimizationElement;Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;)V")]
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void setRelationShipDetailMap(Map m)
		{
			this.node2DetailsMap = m;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void putRelation2CostItem(INode2NodeRelation innr, double d)
		{
			// Overwrites any earlier cost for the same relation and leaves relationShipCost
			// untouched; with the default ConcurrentHashMap, a null relation throws
			// NullPointerException.
			this.relation2CostMap.put(innr, java.lang.Double.valueOf(d));
		}

		[Signature("(Ljava/util/Map<Lcom/draravan/jopt/member/unit/relation/node2node/INode2NodeRelation;Ljava/lang/Double;>;)V")]
		public virtual void setRelation2CostItemMap(Map m)
		{
			this.relation2CostMap = m;
		}

		public virtual void setRelationShipCost(double d)
		{
			this.relationShipCost = d;
		}

		public virtual void addRelationShipCost(double d)
		{
			// Accumulates into the total: starting from 0, adding 2.5 and then 1.0 gives 3.5, and
			// setRelationShipCost(0) resets it.
			this.relationShipCost += d;
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public virtual void addRelationShipDetails(ILogicRouteElementDetailItem ilredi)
		{
			// Both maps are keyed by the item's element, so a second item for the same element
			// replaces the first in each; because the method is synchronized, other synchronized
			// members never see one put without the other.
			this.node2DetailsMap.put(ilredi.getElement(), ilredi);
			this.node2DetailsPersistendMap.put(ilredi.getElement(), ilredi);
		}

		[Signature("(Lcom/draravan/jopt/member/unit/IOptimizationElement;)Ljava/util/Optional<Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;")]
		[MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
		public virtual Optional getRelationShipDetails(IOptimizationElement ioe)
		{
			ILogicRouteElementDetailItem ilredi;
			// Example: an item added before setRelationShipDetailMap swapped in an empty live map
			// is still returned, from the persistent map; the result is an empty Optional only
			// when neither map holds the element.
			if ((ilredi = (ILogicRouteElementDetailItem)this.node2DetailsMap.get(ioe)) == null)
			{
				ilredi = (ILogicRouteElementDetailItem)this.node2DetailsPersistendMap.get(ioe);
			}
			return Optional.ofNullable(ilredi);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IRelationshipController partialCopy()
		{
			ConcurrentHashMap concurrentHashMap = new ConcurrentHashMap();
			// Synchronized instance methods lock on this, so holding the same lock keeps
			// addRelationShipDetails from writing into the live map while putAll snapshots it.
			lock (this)
			{
				((Map)concurrentHashMap).putAll(this.getRelationShipDetailMap());
			}
			RelationshipController relationshipController = new RelationshipController();
			relationshipController.setRelationShipDetailMap(concurrentHashMap);
			// When no persistent map is set, the copy's persistent map is seeded from the live
			// entries instead.
			if (this.getPersistendRelationShipDetailMap() != null)
			{
				relationshipController.setPersistentRelationShipDetailMap(new ConcurrentHashMap(this.getPersistendRelationShipDetailMap()));
			}
			else
			{
				relationshipController.setPersistentRelationShipDetailMap(new ConcurrentHashMap(this.getRelationShipDetailMap()));
			}
			relationshipController.setRelation2CostItemMap(new ConcurrentHashMap(this.getRelation2CostItemMap()));
			relationshipController.setRelationShipCost(this.getRelationShipCost());
			return relationshipController;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IRelationshipController copy()
		{
			RelationshipController relationshipController = new RelationshipController();
			// Unlike partialCopy, the live map is copied without holding the instance lock across
			// the copy; the getter's lock covers only fetching the reference.
			relationshipController.setRelationShipDetailMap(new ConcurrentHashMap(this.getRelationShipDetailMap()));
			if (this.getPersistendRelationShipDetailMap() != null)
			{
				relationshipController.setPersistentRelationShipDetailMap(new ConcurrentHashMap(this.getPersistendRelationShipDetailMap()));
			}
			else
			{
				relationshipController.setPersistentRelationShipDetailMap(new ConcurrentHashMap(this.getRelationShipDetailMap()));
			}
			relationshipController.setRelation2CostItemMap(new ConcurrentHashMap(this.getRelation2CostItemMap()));
			// The total is a primitive double, so the copy starts from the same value and then
			// accumulates independently.
			relationshipController.setRelationShipCost(this.getRelationShipCost());
			return relationshipController;
		}

		[SecurityCritical]
		[HideFromJava]
		protected virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Writes the object's state through the IKVM runtime's serialization helper; the
			// protected constructor below reads it back with the matching readObject.
			ikvm.@internal.Serialization.writeObject(this, info);
		}

		void ISerializable.GetObjectData(SerializationInfo p0, StreamingContext p1)
		{
			this.GetObjectData(p0, p1);
		}

		[HideFromJava]
		protected RelationshipController(SerializationInfo info, StreamingContext context)
		{
			ikvm.@internal.Serialization.readObject(this, info);
		}

		// Holds every item ever added through addRelationShipDetails and serves as the lookup
		// fallback; it is marked NonSerialized, like the live map.
		[NonSerialized]
		[Signature("Ljava/util/Map<Lcom/draravan/jopt/member/unit/IOptimizationElement;Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;")]
		private Map node2DetailsPersistendMap;

		[NonSerialized]
		[Signature("Ljava/util/Map<Lcom/draravan/jopt/member/unit/IOptimizationElement;Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;")]
		private Map node2DetailsMap;

		// Per-relation costs, kept apart from relationShipCost; no member shown here sums this map
		// into the total.
		[Signature("Ljava/util/Map<Lcom/draravan/jopt/member/unit/relation/node2node/INode2NodeRelation;Ljava/lang/Double;>;")]
		private Map relation2CostMap;

		private double relationShipCost;

		private const long serialVersionUID = 6916271604652223849L;
	}
}
