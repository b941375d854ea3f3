/*
 * Base class that stores the state every load capacity shares: an id, a maximum capacity, a
 * current load, a search index and an optional pickup time. The constructor checks the id and the
 * maximum before storing anything. Subclasses supply the type name, the merging, and the visit
 * logic that decides how much load changes hands.
 */
using System;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit.pnd.depot.resource;
using com.draravan.jopt.member.unit.pnd.load;
using com.draravan.jopt.member.unit.pnd.loadexchange;
using java.lang;
using java.util;
using IKVM.Attributes;

namespace com.draravan.jopt.member.unit.pnd.capacity
{
	[SourceFile(null)]
	[Implements(new string[] { "com.draravan.jopt.member.unit.pnd.capacity.ILoadCapacity" })]
	public abstract class AbstractLoadCapacity : global::java.lang.Object, ILoadCapacity, IPNDItem
	{
		// Never null or empty once constructed, and serialized as loadCapacityId.
		private string id;

		private double maximalIndividualLoadCapacity;

		// Set only in the constructor, from initialLoad as given.
		private double currentLoad;

		// Starts at -1 until setSearchIndex is called.
		private int searchIndex;

		// A value of 0 means no pickup time has been set, as getLoadPickupTime shows.
		private long loadPickupTimeMillis;

		[HideFromJava(HideFromJavaFlags.Reflection | HideFromJavaFlags.StackWalk | HideFromJavaFlags.StackTrace)]
		public abstract string getTypeName();

		[HideFromJava(HideFromJavaFlags.Reflection | HideFromJavaFlags.StackWalk | HideFromJavaFlags.StackTrace)]
		public abstract Optional merge(global::com.draravan.jopt.member.unit.pnd.capacity.ILoadCapacity otherCapacity);

		[HideFromJava(HideFromJavaFlags.Reflection | HideFromJavaFlags.StackWalk | HideFromJavaFlags.StackTrace)]
		public abstract VisitLoadCapacityExchangeHelper visit(ILoad load, IResourceDepot depot, double availableDepotCapacity, ILogicEntityRoute route, long visitTime);

		// Throws IllegalStateException for a null or empty id or for a negative maximum, and
		// widens the int arguments to double for storage. For example, ("truck", 10, 3) stores
		// maximum 10.0 and load 3.0, while ("truck", -1, 0) throws.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public AbstractLoadCapacity(string loadCapacityId, int maxCapacity, int initialLoad)
		{
			maximalIndividualLoadCapacity = 0f;
			currentLoad = 0f;
			searchIndex = -1;
			loadPickupTimeMillis = 0L;
			if (loadCapacityId == null || global::java.lang.String.instancehelper_isEmpty(loadCapacityId))
			{
				string text = "LoadCapacity id is empty, or null.";
				global::java.lang.Throwable.__suppressFillInStackTrace();
				throw new global::java.lang.IllegalStateException(text);
			}
			if (maxCapacity < 0)
			{
				string text = "MaximalIndividualLoadCapacity is negative.";
				global::java.lang.Throwable.__suppressFillInStackTrace();
				throw new global::java.lang.IllegalStateException(text);
			}
			id = loadCapacityId;
			maximalIndividualLoadCapacity = (double)maxCapacity;
			currentLoad = (double)initialLoad;
		}

		public virtual void setLoadPickupTime(long pickupTimeMillis)
		{
			loadPickupTimeMillis = pickupTimeMillis;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/lang/Long;>;")]
		public virtual Optional getLoadPickupTime()
		{
			// Only a positive time counts as set, so 0 and negative values both read as empty. A
			// stored 1500 returns Optional.of(1500L).
			if (loadPickupTimeMillis > 0)
			{
				return Optional.of((object)Long.valueOf(loadPickupTimeMillis));
			}
			return Optional.empty();
		}

		public virtual void setSearchIndex(int index)
		{
			searchIndex = index;
		}

		public virtual int getSearchIndex()
		{
			return searchIndex;
		}

		[com.fasterxml.jackson.annotation.JsonProperty(value = "loadCapacityId")]
		public virtual string getId()
		{
			return id;
		}

		[com.fasterxml.jackson.annotation.JsonProperty(value = "currentLoad")]
		public virtual double getCurrentLoad()
		{
			return currentLoad;
		}

		[global::com.fasterxml.jackson.annotation.JsonProperty(value = "maximalIndividualLoadCapacity")]
		public virtual double getMaximalIndividualLoadCapacity()
		{
			return maximalIndividualLoadCapacity;
		}
	}
}
