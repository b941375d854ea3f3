/*
 * Holds load capacities for a resource depot, along with a per-unit scaling map, a running total
 * of matched load and a fixed maximal total capacity. The base ItemDepot keeps the capacities.
 * They are also placed in searchArray at the index of their unit id, so a load can reach its
 * capacity by search index with one array read. invokeSearchArray assigns those indices from an id
 * array, while addAndUpdate reuses the indices the capacities already carry. calculateMatchLoad
 * and inverseCalculateMatchLoad convert between raw and scaled load using capacityUnitMap, with a
 * factor of 1 for unknown units. Subclasses supply the type name, the node matching and
 * createWith.
 */
using System.Runtime.CompilerServices;

namespace com.draravan.jopt.member.unit.pnd.depot.resource
{
	public abstract class AbstractResourceDepot
		: global::com.draravan.jopt.member.unit.pnd.depot.ItemDepot
		, global::com.draravan.jopt.member.unit.pnd.depot.resource.IResourceDepot
	{
		private const int DEFAULT_EMPTY_END_OF_ROUTE_FACTOR = 1;
		private const double DEFAULT_CAPACITY_UNIT_FACTOR = 1.0;
		private const int DEFAULT_PER_KILOMETER_COST_FACTOR = 1;
		/// <summary>
		/// Sum of scaled loads passed to addToCurrentTotalMatchLoad. It starts at 0 in the
		/// constructor and moves up or down by the sign of each added value.
		/// </summary>
		private double currentTotalMatchLoad;
		
		/// <summary>
		/// Maps a unit id to a Double scaling factor. calculateMatchLoad and
		/// inverseCalculateMatchLoad read it; add(string, double) fills it one entry at a time, and
		/// setCapacityUnitMap replaces it whole.
		/// </summary>
		private global::java.util.Map capacityUnitMap;
		
		/// <summary>
		/// Maps a matrix id to an Integer factor; getEmtpyAtEndOfRouteFactor returns 1 for ids with
		/// no entry.
		/// </summary>
		private global::java.util.Map emptyEndOfRouteFactorMap;
		
		/// <summary>
		/// Maps a matrix id to an Integer factor; getPerKilometerCostFactor returns 1 for ids with
		/// no entry.
		/// </summary>
		private global::java.util.Map perKilometerCostFactorMap;
		
		/// <summary>
		/// Capacities indexed by search index. It is null until invokeSearchArray or addAndUpdate
		/// builds it, and any slot no capacity maps to stays null.
		/// </summary>
		private global::com.draravan.jopt.member.unit.pnd.capacity.ILoadCapacity[] searchArray;
		
		private double maximalTotalCapacity;
		public abstract string getTypeName();
		public abstract global::com.draravan.jopt.member.unit.pnd.util.DepotSearch ResolveNodeMatch(global::com.draravan.jopt.member.unit.pnd.depot.node.INodeDepot node_depot, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route, long diff);
		public abstract global::com.draravan.jopt.member.unit.pnd.depot.resource.IResourceDepot createWith(global::java.util.List load_capacities);
		
		[global::com.fasterxml.jackson.annotation.JsonProperty(value="capacityUnitMap")]
		public virtual global::java.util.Map getCapacityUnitMap()
		{
			return this.capacityUnitMap;
		}
		
		[global::com.fasterxml.jackson.annotation.JsonProperty(value="emptyAtEndOfRouteFactorMap")]
		public virtual global::java.util.Map getEmptyAtEndOfRouteFactorMap()
		{
			return this.emptyEndOfRouteFactorMap;
		}
		
		[global::com.fasterxml.jackson.annotation.JsonProperty(value="getPerKilometerCostFactorMap")]
		public virtual global::java.util.Map getPerKilometerCostFactorMap()
		{
			return this.perKilometerCostFactorMap;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void fillSearchSlot(global::com.draravan.jopt.member.unit.pnd.capacity.ILoadCapacity load_capacity)
		{
			// Relies on the index already stored on the capacity; an index at or beyond the array
			// length throws.
			this.searchArray[load_capacity.getSearchIndex()] = (global::com.draravan.jopt.member.unit.pnd.capacity.ILoadCapacity)load_capacity;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void assignSearchIndex(string[] capacity_unit_ids, global::com.draravan.jopt.member.unit.pnd.capacity.ILoadCapacity load_capacity)
		{
			// ArrayUtils.indexOf returns the first position of the id, or -1 when it is absent, in
			// which case the next line throws. Two capacities with the same id get the same slot,
			// and the one visited last stays in it.
			int index = global::org.apache.commons.lang3.ArrayUtils.indexOf((object[])capacity_unit_ids, (object)load_capacity.getId());
			this.searchArray[index] = (global::com.draravan.jopt.member.unit.pnd.capacity.ILoadCapacity)load_capacity;
			// The index is stored back on the capacity, so a later addAndUpdate can place it with
			// fillSearchSlot without the id array.
			load_capacity.setSearchIndex(index);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::java.util.Optional mergeItem(global::com.draravan.jopt.member.unit.pnd.capacity.ILoadCapacity ilc1, global::com.draravan.jopt.member.unit.pnd.capacity.ILoadCapacity ilc2)
		{
			// The first capacity does the merge only when both are present and their ids match;
			// any other pair yields an empty Optional.
			if (ilc1 != null && ilc2 != null && global::java.lang.String.instancehelper_equals(ilc1.getId(), (object)ilc2.getId()))
			{
				return ilc1.merge(ilc2);
			}
			return global::java.util.Optional.empty();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public AbstractResourceDepot(string id, double maximum_total_capacity)
			: base(id)
		{
			this.currentTotalMatchLoad = 0.0;
			this.capacityUnitMap = (global::java.util.Map)new global::java.util.HashMap();
			this.emptyEndOfRouteFactorMap = (global::java.util.Map)new global::java.util.HashMap();
			this.perKilometerCostFactorMap = (global::java.util.Map)new global::java.util.HashMap();
			// A maximum of zero is accepted; only a negative maximum is rejected, and by then the
			// maps and the running total are already set.
			if ((double)maximum_total_capacity < 0.0)
			{
				string msg = "MaximalTotalCapacity is negative.";
				throw new global::java.lang.IllegalStateException(msg);
			}
			this.maximalTotalCapacity = (double)maximum_total_capacity;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void invokeSearchArray(string[] capacity_unit_ids)
		{
			// The array is sized from the id array, not from the number of items, so ids with no
			// capacity leave null slots.
			this.searchArray = new global::com.draravan.jopt.member.unit.pnd.capacity.ILoadCapacity[(int)capacity_unit_ids.Length];
			((global::java.util.Collection)this.getItems()).stream().forEach((global::java.util.function.Consumer)(object)new global::com.draravan.jopt.member.unit.pnd.depot.resource.AbstractResourceDepot.SearchIndexAssigner(this, capacity_unit_ids));
		}
		public virtual int getSearchArraySize()
		{
			return this.searchArray.Length;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void addAndUpdate(global::java.util.List load_capacities, int length_search_array)
		{
			((global::com.draravan.jopt.member.unit.pnd.depot.ItemDepot)this).@add(load_capacities);
			// The caller supplies the length. It must exceed every search index the items carry,
			// including items added earlier, because every item is slotted again.
			this.searchArray = new global::com.draravan.jopt.member.unit.pnd.capacity.ILoadCapacity[length_search_array];
			((global::java.util.Collection)this.getItems()).stream().forEach((global::java.util.function.Consumer)(object)new global::com.draravan.jopt.member.unit.pnd.depot.resource.AbstractResourceDepot.SearchSlotFiller(this));
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::java.util.Optional getLoadCapacityBySearchIndex(int search_index)
		{
			// Only indexes past the end return empty here; an in-range null slot also becomes
			// empty through ofNullable. searchArray must already be built.
			if (search_index > this.searchArray.Length - 1)
			{
				return global::java.util.Optional.empty();
			}
			return global::java.util.Optional.ofNullable((object)this.searchArray[(int)search_index]);
		}
		public virtual double getCurrentTotalMatchedLoad()
		{
			return this.currentTotalMatchLoad;
		}
		public virtual void addToCurrentTotalMatchLoad(double load)
		{
			// Example: a total of 30 plus a load of 12.5 gives 42.5; a negative load lowers the
			// total.
			this.currentTotalMatchLoad = (double)this.currentTotalMatchLoad + (double)load;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual double calculateMatchLoad(string load_unit_id, double load)
		{
			// Units missing from the map scale by 1.0. Example: a factor of 2.5 and a load of 4
			// give 10.
			double capacity_unit_value = (double)((global::java.lang.Double)(object)this.getCapacityUnitMap().getOrDefault((object)load_unit_id, (object)global::java.lang.Double.valueOf((double)1.0))).doubleValue();
			return (double)load * (double)capacity_unit_value;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual double inverseCalculateMatchLoad(string load_unit_id, double load)
		{
			// Reverses calculateMatchLoad: with a factor of 2.5, 10 maps back to 4. Factors
			// entered through add(string, double) are positive, so those never divide by zero.
			double capacity_unit_value = (double)((global::java.lang.Double)(object)this.getCapacityUnitMap().getOrDefault((object)load_unit_id, (object)global::java.lang.Double.valueOf((double)1.0))).doubleValue();
			return (double)load / (double)capacity_unit_value;
		}
		[global::com.fasterxml.jackson.annotation.JsonProperty(value="maximalUnitMatchedCapacity")]
		public virtual double getMaximalTotalCapacity()
		{
			return this.maximalTotalCapacity;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void @add(string load_unit_id, double load_value)
		{
			// Rejects null or empty ids and zero or negative values, so every factor entered here
			// is positive; setCapacityUnitMap skips these checks.
			if (load_unit_id == null || global::java.lang.String.instancehelper_isEmpty(load_unit_id))
			{
				string msg = "Load id is empty or null.";
				throw new global::java.lang.IllegalStateException(msg);
			}
			if ((double)load_value <= 0.0)
			{
				string msg = "LoadValue is negative or zero.";
				throw new global::java.lang.IllegalStateException(msg);
			}
			// An existing factor for the same id is overwritten.
			this.capacityUnitMap.put((object)load_unit_id, (object)global::java.lang.Double.valueOf((double)load_value));
		}
		
		public virtual void setCapacityUnitMap(global::java.util.Map p0)
		{
			this.capacityUnitMap = (global::java.util.Map)p0;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getEmtpyAtEndOfRouteFactor(string empty_end_of_route_matrix_id)
		{
			int factor = (int)((global::java.lang.Integer)(object)this.getEmptyAtEndOfRouteFactorMap().getOrDefault((object)empty_end_of_route_matrix_id, (object)global::java.lang.Integer.valueOf((int)1))).intValue();
			return factor;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getPerKilometerCostFactor(string per_kilometer_driving_time_cost_matrix_id)
		{
			// Same lookup as getEmtpyAtEndOfRouteFactor, done on the per-kilometer map.
			int factor = (int)((global::java.lang.Integer)(object)this.getPerKilometerCostFactorMap().getOrDefault((object)per_kilometer_driving_time_cost_matrix_id, (object)global::java.lang.Integer.valueOf((int)1))).intValue();
			return factor;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::java.util.Optional mergeItem(IPNDItem arg0, IPNDItem arg1)
		{
			// Bridges the base class signature to the typed overload; arguments that are not
			// ILoadCapacity fail the cast.
			return this.mergeItem((global::com.draravan.jopt.member.unit.pnd.capacity.ILoadCapacity)(object)arg0, (global::com.draravan.jopt.member.unit.pnd.capacity.ILoadCapacity)(object)arg1);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public virtual bool @remove(global::com.draravan.jopt.member.unit.pnd.capacity.ILoadCapacity arg0)
		{
			return base.@remove(arg0);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public virtual bool @add(global::com.draravan.jopt.member.unit.pnd.capacity.ILoadCapacity arg0)
		{
			return base.@add((IPNDItem)arg0);
		}
		
		/// <summary>
		/// Consumer that invokeSearchArray hands to forEach, calling assignSearchIndex on each item
		/// with the shared id array.
		/// </summary>
		sealed class SearchIndexAssigner : global::java.util.function.Consumer
		{
			private readonly global::com.draravan.jopt.member.unit.pnd.depot.resource.AbstractResourceDepot depot;
			private readonly string[] capacityUnitIds;
			
			internal SearchIndexAssigner(global::com.draravan.jopt.member.unit.pnd.depot.resource.AbstractResourceDepot depot, string[] capacity_unit_ids)
			{
				this.depot = depot;
				this.capacityUnitIds = capacity_unit_ids;
			}
			
			public void accept(object o)
			{
				this.depot.assignSearchIndex(this.capacityUnitIds, (global::com.draravan.jopt.member.unit.pnd.capacity.ILoadCapacity)o);
			}
			public global::java.util.function.Consumer andThen(global::java.util.function.Consumer arg0)
			{
				return global::java.util.function.Consumer.__DefaultMethods.andThen(this, arg0);
			}
		}
		
		/// <summary>
		/// Consumer that addAndUpdate hands to forEach, putting each item back at its stored search
		/// index.
		/// </summary>
		sealed class SearchSlotFiller : global::java.util.function.Consumer
		{
			private readonly global::com.draravan.jopt.member.unit.pnd.depot.resource.AbstractResourceDepot depot;
			
			internal SearchSlotFiller(global::com.draravan.jopt.member.unit.pnd.depot.resource.AbstractResourceDepot depot)
			{
				this.depot = depot;
			}
			
			public void accept(object o)
			{
				this.depot.fillSearchSlot((global::com.draravan.jopt.member.unit.pnd.capacity.ILoadCapacity)o);
			}
			public global::java.util.function.Consumer andThen(global::java.util.function.Consumer arg0)
			{
				return global::java.util.function.Consumer.__DefaultMethods.andThen(this, arg0);
			}
		}
		
	}
}
