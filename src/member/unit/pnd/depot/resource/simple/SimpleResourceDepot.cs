/*
 * Matches the loads of a node depot against this depot's load capacities and returns the outcome
 * as a new DepotSearch. ResolveNodeMatch passes the node depot's items to matchLoads, which finds
 * each load's capacity by search index. The capacity then visits the load against the capacity
 * still available, and that figure is updated after each visit. Loads with no capacity get a
 * no-match helper instead. The loads and visited capacities are copied into new depots through
 * createWith, and postAdd keeps the inherited matched total in step with added capacities.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace com.draravan.jopt.member.unit.pnd.depot.resource.simple
{
	[global::com.fasterxml.jackson.annotation.JsonTypeName(value="SimpleResourceDepot")]
	public partial class SimpleResourceDepot : global::com.draravan.jopt.member.unit.pnd.depot.resource.AbstractResourceDepot
	{
		/// <summary>
		/// Same string that getTypeName returns and the JsonTypeName attribute uses.
		/// </summary>
		public const String TYPE_NAME = "SimpleResourceDepot";
		
		/// <summary>
		/// JSON binding maps depotId and maximalUnitMatchedCapacity onto the base constructor,
		/// which rejects a negative capacity.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::com.fasterxml.jackson.annotation.JsonCreator]
		public SimpleResourceDepot([global::com.fasterxml.jackson.annotation.JsonProperty(value="depotId")] string resource_depot_id, [global::com.fasterxml.jackson.annotation.JsonProperty(value="maximalUnitMatchedCapacity")] double maximum_total_capacity)
			: base(resource_depot_id, (double)maximum_total_capacity)
		{
		}
		
		// A copy of this depot (id, maximal capacity, unit map) holding the given load capacities.
		public override global::com.draravan.jopt.member.unit.pnd.depot.resource.IResourceDepot createWith(global::java.util.List load_capacities)
		{
			// The new depot shares the same capacityUnitMap object rather than a copy, so adding a
			// unit factor to either depot changes both. Its end-of-route and per-kilometer factor
			// maps start empty.
			SimpleResourceDepot depot = new SimpleResourceDepot(getDepotId(), getMaximalTotalCapacity());
			depot.setCapacityUnitMap(getCapacityUnitMap());
			depot.@add(load_capacities);
			return depot;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static global::com.draravan.jopt.member.unit.pnd.util.DepotSearch createDepotSearch(global::com.draravan.jopt.member.unit.pnd.depot.resource.IResourceDepot ird, global::com.draravan.jopt.member.unit.pnd.depot.node.INodeDepot ind, global::java.util.List ll, global::java.util.List lc, global::java.util.List lvclxh)
		{
			// Each source depot builds a new depot of its own kind from the given list, and the
			// DepotSearch pairs the two with the exchange helpers.
			global::com.draravan.jopt.member.unit.pnd.depot.node.INodeDepot nd = ind.createWith(ll);
			global::com.draravan.jopt.member.unit.pnd.depot.resource.IResourceDepot rd = ird.createWith(lc);
			global::com.draravan.jopt.member.unit.pnd.util.DepotSearch si = new global::com.draravan.jopt.member.unit.pnd.util.DepotSearch(nd, rd, lvclxh);
			return si;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static global::com.draravan.jopt.member.unit.pnd.loadexchange.VisitLoadCapacityExchangeHelper getUnmatcheLoadHelper(global::com.draravan.jopt.member.unit.pnd.load.ILoad load)
		{
			// Exactly one of the served or unserved pairs is set, so the helper always carries one
			// code. A request counts as served with its full value and gets NoMatchUnderloadCode;
			// any other load counts as unserved and gets NoMatchOverloadCode. Example: a request
			// of value 5 gives served 5, unserved 0 and [NoMatchUnderloadCode].
			int served_quantity = 0;
			double served_duration = 0.0;
			int unserved_quantity = 0;
			double unserved_duration = 0.0;
			if (load.isRequest())
			{
				served_quantity = 1;
				served_duration = (double)load.getLoadValue();
			}
			else
			{
				unserved_quantity = 1;
				unserved_duration = (double)load.getLoadValue();
			}
			int time_penality = 0;
			global::java.util.ArrayList code_list = new global::java.util.ArrayList();
			if (served_quantity != 0)
			{
				((global::java.util.List)code_list).add((object)global::com.draravan.jopt.member.unit.pnd.loadexchange.VisitLoadCapacityExchangeHelper.ExchangeCode.NoMatchUnderloadCode);
			}
			if (unserved_quantity != 0)
			{
				((global::java.util.List)code_list).add((object)global::com.draravan.jopt.member.unit.pnd.loadexchange.VisitLoadCapacityExchangeHelper.ExchangeCode.NoMatchOverloadCode);
			}
			// No capacity is attached, and the float amount and time penalty are zero.
			global::com.draravan.jopt.member.unit.pnd.loadexchange.VisitLoadCapacityExchangeHelper visitLoadCapacityExchangeHelper = (global::com.draravan.jopt.member.unit.pnd.loadexchange.VisitLoadCapacityExchangeHelper)new global::com.draravan.jopt.member.unit.pnd.loadexchange.VisitLoadCapacityExchangeHelper(load, (global::com.draravan.jopt.member.unit.pnd.capacity.ILoadCapacity)null, served_duration, unserved_duration, (float)0, (long)time_penality, code_list);
			return visitLoadCapacityExchangeHelper;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static global::com.draravan.jopt.member.unit.pnd.util.DepotSearch matchLoads(global::java.util.List el, global::com.draravan.jopt.member.unit.pnd.depot.resource.IResourceDepot ird, global::com.draravan.jopt.member.unit.pnd.depot.node.INodeDepot ind, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute ile, long diff)
		{
			// loadCapacityLsit collects the capacity returned by each visit, once per visiting
			// load. matchedLsit collects every load, matched or not, in input order.
			global::java.util.List loadCapacityLsit = (global::java.util.List)new global::java.util.ArrayList(100);
			global::java.util.List matchedLsit = (global::java.util.List)new global::java.util.ArrayList(100);
			global::java.util.List visitLoadCapacityExchangeHelperList = (global::java.util.List)new global::java.util.ArrayList(100);
			// Only unmatched loads and visits with a nonzero amount or a positive max time reach
			// this list, and it is what the DepotSearch receives.
			global::java.util.List visitLoadCapacityExchangeHelperResultlist = (global::java.util.List)new global::java.util.ArrayList();
			double resource_matchedload = (double)ird.getCurrentTotalMatchedLoad();
			double maximum_total_capacity = ird.getMaximalTotalCapacity();
			// Example: a maximal capacity of 100 with 30 already matched leaves 70 for the first
			// visit.
			double avaibible_capacity = (double)((double)maximum_total_capacity - (double)resource_matchedload);
			global::java.util.Iterator iter = el.iterator();
			while (iter.hasNext())
			{
				global::com.draravan.jopt.member.unit.pnd.load.ILoad il = (global::com.draravan.jopt.member.unit.pnd.load.ILoad)iter.next();
				int search_index = il.getSearchIndex();
				// An index past the end or an empty slot gives an empty Optional, so the load is
				// treated as having no capacity.
				global::java.util.Optional o = ird.getLoadCapacityBySearchIndex(search_index);
				if (!o.isPresent())
				{
					// An unmatched load leaves the available capacity unchanged and is passed on
					// as it is.
					global::com.draravan.jopt.member.unit.pnd.loadexchange.VisitLoadCapacityExchangeHelper vlcx = (global::com.draravan.jopt.member.unit.pnd.loadexchange.VisitLoadCapacityExchangeHelper)SimpleResourceDepot.getUnmatcheLoadHelper(il);
					((global::java.util.List)matchedLsit).add((object)vlcx.GetLoad());
					((global::java.util.List)visitLoadCapacityExchangeHelperList).add((object)vlcx);
					((global::java.util.List)visitLoadCapacityExchangeHelperResultlist).add((object)vlcx);
				}
				else
				{
					global::com.draravan.jopt.member.unit.pnd.capacity.ILoadCapacity lc = (global::com.draravan.jopt.member.unit.pnd.capacity.ILoadCapacity)o.get();
					// Scaled value before the visit. calculateMatchLoad is keyed by the load's id,
					// so it uses the factor stored under that id.
					double load_value = (double)ird.calculateMatchLoad(il.getId(), (double)il.getLoadValue());
					// Each visit sees the capacity left after all earlier loads, so the order of
					// the node depot's items affects the result.
					global::com.draravan.jopt.member.unit.pnd.loadexchange.VisitLoadCapacityExchangeHelper vlcx = (global::com.draravan.jopt.member.unit.pnd.loadexchange.VisitLoadCapacityExchangeHelper)lc.visit(il, ird, avaibible_capacity, ile, diff);
					global::com.draravan.jopt.member.unit.pnd.load.ILoad il2 = (global::com.draravan.jopt.member.unit.pnd.load.ILoad)((global::com.draravan.jopt.member.unit.pnd.load.ILoad)vlcx.GetLoad());
					((global::java.util.List)matchedLsit).add((object)il2);
					global::com.draravan.jopt.member.unit.pnd.capacity.ILoadCapacity lc2 = (global::com.draravan.jopt.member.unit.pnd.capacity.ILoadCapacity)vlcx.GetLoadCapacity();
					((global::java.util.List)loadCapacityLsit).add((object)lc2);
					double load_value_2 = (double)ird.calculateMatchLoad(il2.getId(), (double)il2.getLoadValue());
					// Difference between the scaled value before and after the visit. Example with
					// factor 1: a load of 10 that comes back as 4 gives 6. A request then raises
					// the available capacity from 70 to 76, and any other load lowers it to 64.
					double avaibile_capacity_updated = (double)((double)load_value - (double)load_value_2);
					if (il2.isRequest())
					{
						avaibible_capacity = (double)((double)avaibible_capacity + (double)avaibile_capacity_updated);
					}
					else
					{
						avaibible_capacity = (double)((double)avaibible_capacity - (double)avaibile_capacity_updated);
					}
					((global::java.util.List)visitLoadCapacityExchangeHelperList).add((object)vlcx);
					global::com.draravan.jopt.member.unit.pnd.loadexchange.VisitLoadCapacityExchangeHelper visitLoadCapacityExchangeHelper = (global::com.draravan.jopt.member.unit.pnd.loadexchange.VisitLoadCapacityExchangeHelper)vlcx;
					global::com.draravan.jopt.member.unit.pnd.loadexchange.VisitLoadCapacityExchangeHelper rlcxh = (global::com.draravan.jopt.member.unit.pnd.loadexchange.VisitLoadCapacityExchangeHelper)visitLoadCapacityExchangeHelper;
					// A visit with all three amounts zero and no positive max time is left out of
					// this list, though its load and capacity are still kept.
					if (visitLoadCapacityExchangeHelper.GetSecondAmount() != 0.0 || rlcxh.GetFirstAmount() != 0.0 || rlcxh.GetThirdAmount() != 0.0 || rlcxh.GetMaxTime() > 0L)
					{
						((global::java.util.List)visitLoadCapacityExchangeHelperResultlist).add((object)vlcx);
					}
				}
			}
			global::com.draravan.jopt.member.unit.pnd.util.DepotSearch wkp_hisi = (global::com.draravan.jopt.member.unit.pnd.util.DepotSearch)SimpleResourceDepot.createDepotSearch(ird, ind, matchedLsit, loadCapacityLsit, visitLoadCapacityExchangeHelperResultlist);
			return wkp_hisi;
		}
		[Serializable]
		public sealed class SupplyConflictStrategy : global::java.lang.Enum
		{
			/// <summary>
			/// Each constant is a single instance built in the static constructor with its name and
			/// ordinal.
			/// </summary>
			internal static SimpleResourceDepot.SupplyConflictStrategy PriorityInstance;
			internal static SimpleResourceDepot.SupplyConflictStrategy BalanceInstance;
			internal static SimpleResourceDepot.SupplyConflictStrategy FullLoadsInstance;
			private static SimpleResourceDepot.SupplyConflictStrategy[] allValues;
			/// <summary>
			/// The body is empty; calling it forces the static constructor to run and create the
			/// three constants.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public static void EnsureInitialized()
			{
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			private SupplyConflictStrategy(string name, int ordinal)
				: base(name, ordinal)
			{
				global::System.GC.KeepAlive((object)this);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public static SimpleResourceDepot.SupplyConflictStrategy[] values()
			{
				// Returns a clone, so callers cannot reorder or replace the shared array.
				return (SimpleResourceDepot.SupplyConflictStrategy[])allValues.Clone();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public static SimpleResourceDepot.SupplyConflictStrategy valueOf(string name)
			{
				// Looks the constant up by its exact name, such as "BALANCE";
				// java.lang.Enum.valueOf throws IllegalArgumentException for an unknown name.
				return (SimpleResourceDepot.SupplyConflictStrategy)(object)global::java.lang.Enum.valueOf(global::ikvm.@internal.ClassLiteral<SimpleResourceDepot.SupplyConflictStrategy>.Value, name);
			}
			static SupplyConflictStrategy()
			{
				PriorityInstance = new SimpleResourceDepot.SupplyConflictStrategy("PRIORITY", 0);
				BalanceInstance = new SimpleResourceDepot.SupplyConflictStrategy("BALANCE", 1);
				FullLoadsInstance = new SimpleResourceDepot.SupplyConflictStrategy("FULL_LOADS", 2);
				allValues = new global::com.draravan.jopt.member.unit.pnd.depot.resource.simple.SimpleResourceDepot.SupplyConflictStrategy[3]
				{
					PriorityInstance, 
					BalanceInstance, 
					FullLoadsInstance
				};
			}
			public static global::com.draravan.jopt.member.unit.pnd.depot.resource.simple.SimpleResourceDepot.SupplyConflictStrategy PRIORITY
			{
				get
				{
					return PriorityInstance;
				}
			}
			public static global::com.draravan.jopt.member.unit.pnd.depot.resource.simple.SimpleResourceDepot.SupplyConflictStrategy BALANCE
			{
				get
				{
					return BalanceInstance;
				}
			}
			public static global::com.draravan.jopt.member.unit.pnd.depot.resource.simple.SimpleResourceDepot.SupplyConflictStrategy FULL_LOADS
			{
				get
				{
					return FullLoadsInstance;
				}
			}
			/// <summary>
			/// Plain C# enum whose values match the ordinals given in the static constructor.
			/// </summary>
			[Serializable]
			public enum __Enum
			{
				PRIORITY = 0,
				BALANCE = 1,
				FULL_LOADS = 2
			}
		}
		/// <summary>
		/// Builds a header followed by one numbered block per capacity. Example with no capacities:
		/// "Id: D1 / Type: SimpleResourceDepot  / MaxTotalCapacity: 100.0 / UsedCapacity: 30.0".
		/// The double space comes from the trailing space after the type name.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString()
		{
			var simpleResourceDepot = (global::com.draravan.jopt.member.unit.pnd.depot.resource.simple.SimpleResourceDepot)this;
			global::java.lang.StringBuilder s = (global::java.lang.StringBuilder)new global::java.lang.StringBuilder();
			s.append(new global::java.lang.StringBuilder().append("Id: ").append(((global::com.draravan.jopt.member.unit.pnd.depot.resource.IResourceDepot)simpleResourceDepot).getDepotId()).toString());
			s.append(new global::java.lang.StringBuilder().append(" / Type: ").append(((global::com.draravan.jopt.member.unit.pnd.depot.resource.IResourceDepot)simpleResourceDepot).getTypeName()).append(" ").toString());
			s.append(new global::java.lang.StringBuilder().append(" / MaxTotalCapacity: ").append(((global::com.draravan.jopt.member.unit.pnd.depot.resource.IResourceDepot)simpleResourceDepot).getMaximalTotalCapacity()).toString());
			s.append(new global::java.lang.StringBuilder().append(" / UsedCapacity: ").append(((global::com.draravan.jopt.member.unit.pnd.depot.resource.IResourceDepot)simpleResourceDepot).getCurrentTotalMatchedLoad()).toString());
			global::java.util.List loadCapacities = ((global::com.draravan.jopt.member.unit.pnd.depot.resource.IResourceDepot)simpleResourceDepot).getItems();
			if (!loadCapacities.isEmpty())
			{
				int p1 = (int)0;
				while (true)
				{
					if (p1 >= loadCapacities.size())
					{
						break;
					}
					s.append(new global::java.lang.StringBuilder().append("\n(").append((int)p1).append(") LoadCapacity: \n").append((object)((global::java.util.List)loadCapacities).get(p1)).toString());
					// The separator goes only between blocks, so no newline is added after the
					// last one.
					if (p1 < loadCapacities.size() - 1)
					{
						s.append("\n");
					}
					p1++;
				}
			}
			string r = s.toString();
			return r;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public override void postAdd(IPNDItem arg0)
		{
			// Bridges the base class hook to the typed overload; items that are not ILoadCapacity
			// fail the cast.
			this.postAdd((global::com.draravan.jopt.member.unit.pnd.capacity.ILoadCapacity)(object)arg0);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string getLoadCapacityId(global::com.draravan.jopt.member.unit.pnd.capacity.ILoadCapacity lc)
		{
			return lc.getId();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool isNotInIdList(global::java.util.List ids, global::com.draravan.jopt.member.unit.pnd.capacity.ILoadCapacity lc)
		{
			// True when the capacity's id is absent from the list.
			if (!ids.contains((object)lc.getId()))
			{
				return true;
			}
			return false;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void postAdd(global::com.draravan.jopt.member.unit.pnd.capacity.ILoadCapacity ilc)
		{
			// Adds the capacity's current load, scaled by its unit factor, to the running total.
			// Example: a current load of 8 with factor 0.5 adds 4.
			double load_value = (double)this.calculateMatchLoad(ilc.getId(), (double)ilc.getCurrentLoad());
			this.addToCurrentTotalMatchLoad((double)load_value);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override global::com.draravan.jopt.member.unit.pnd.util.DepotSearch ResolveNodeMatch(global::com.draravan.jopt.member.unit.pnd.depot.node.INodeDepot node_depot, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route, long diff)
		{
			// The node depot's items are the loads to match, and this depot is the resource side.
			return SimpleResourceDepot.matchLoads(node_depot.getItems(), (global::com.draravan.jopt.member.unit.pnd.depot.resource.IResourceDepot)this, node_depot, route, (long)diff);
		}
		public override string getTypeName()
		{
			return (global::System.String)"SimpleResourceDepot";
		}
		
		/// <summary>
		/// Function that maps a capacity to its id through getLoadCapacityId.
		/// </summary>
		sealed class LoadIdSelector : global::java.util.function.Function
		{
			internal LoadIdSelector()
			{
			}
			
			public object apply(object o)
			{
				return (object)SimpleResourceDepot.getLoadCapacityId((global::com.draravan.jopt.member.unit.pnd.capacity.ILoadCapacity)o);
			}
			public global::java.util.function.Function compose(global::java.util.function.Function arg0)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, arg0);
			}
			public global::java.util.function.Function andThen(global::java.util.function.Function arg0)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, arg0);
			}
		}
		
		/// <summary>
		/// Predicate that keeps capacities whose id is not in the captured list.
		/// </summary>
		sealed class NotInIdListPredicate : global::java.util.function.Predicate
		{
			private readonly global::java.util.List ids;
			
			internal NotInIdListPredicate(global::java.util.List ids)
			{
				this.ids = ids;
			}
			
			public bool test(object o)
			{
				return SimpleResourceDepot.isNotInIdList(this.ids, (global::com.draravan.jopt.member.unit.pnd.capacity.ILoadCapacity)o);
			}
			public global::java.util.function.Predicate @and(global::java.util.function.Predicate arg0)
			{
				return global::java.util.function.Predicate.__DefaultMethods.@and(this, arg0);
			}
			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}
			public global::java.util.function.Predicate @or(global::java.util.function.Predicate arg0)
			{
				return global::java.util.function.Predicate.__DefaultMethods.@or(this, arg0);
			}
		}
		
		/// <summary>
		/// Consumer that adds each capacity to the captured depot through its typed add.
		/// </summary>
		sealed class DepotAddConsumer : global::java.util.function.Consumer
		{
			private readonly global::com.draravan.jopt.member.unit.pnd.depot.resource.IResourceDepot depot;
			
			internal DepotAddConsumer(global::com.draravan.jopt.member.unit.pnd.depot.resource.IResourceDepot depot)
			{
				this.depot = depot;
			}
			
			public void accept(object o)
			{
				this.depot.add((global::com.draravan.jopt.member.unit.pnd.capacity.ILoadCapacity)o);
			}
			public global::java.util.function.Consumer andThen(global::java.util.function.Consumer arg0)
			{
				return global::java.util.function.Consumer.__DefaultMethods.andThen(this, arg0);
			}
		}
		
	}
}
