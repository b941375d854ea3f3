/*
 * Holds one directed connection between two optimization elements: a fixed distance in meters and
 * a base travel time in milliseconds, which a time-dependent store can override. Queries that take
 * an Instant turn it into a local date-time in the zone of the from element's first duty hour.
 * They read the store at that moment and fall back to the fixed values when there is no store or
 * it returns nothing. Resource-specific times scale the base time by the resource's efficiency
 * factor. Setting either endpoint or the driving time checks whether both ends are the same
 * element. If they are, the distance and time are zeroed and the store is dropped.
 */
using System;
using IDutyHours = com.draravan.jopt.member.unit.hours.IDutyHours;
using IResource = com.draravan.jopt.member.unit.resource.IResource;
using Quantity = javax.measure.Quantity;
using Duration = java.time.Duration;
using Instant = java.time.Instant;
using LocalDateTime = java.time.LocalDateTime;
using ZoneId = java.time.ZoneId;
using StringBuilder = java.lang.StringBuilder;
using MetricPrefix = tec.units.ri.unit.MetricPrefix;
using Quantities = tec.units.ri.quantity.Quantities;
using Units = tec.units.ri.unit.Units;

namespace com.draravan.jopt.member.unit.nodeedge
{


	/// <summary>
	/// Standard implementation of the {@link INodeConnectorItem}.<br>
	/// It represents the edge between two {@link OptimizationElement} nodes.
	/// 
	/// </summary>
	[Serializable]
	public class NodeEdgeConnectorItem : INodeConnectorItem
	{
		private const long serialVersionUID = -1252718144830245380L;

		private IOptimizationElement fromOptimizationElement;
		private IOptimizationElement toOptimizationElement;
		/// <summary>
		/// This field is not serialized, so after deserialization it is null and every
		/// Instant-based query returns the fixed values.
		/// </summary>
		[NonSerialized]
		private ITimeDependentValue connectionByTimeStore;
		private double distanceMeter = 0.0;
		private long timeMillis = 0L;
		private bool createdOnTheFly = false;
		private bool autoCalculateTime = false;


		public NodeEdgeConnectorItem()
		{
		}

		public virtual long getBaseTimeMillis()
		{
			return timeMillis;
		}


		public virtual double getDistanceMeter()
		{
			return distanceMeter;
		}


		public virtual long getTimeMillis(IResource ir)
		{
			double factor = ir.getConnectionTimeEfficiencyFactor();
			// The cast truncates toward zero. For example, 60000 ms with factor 1.5 gives 90000,
			// and 1000 ms with factor 0.3333 gives 333.
			return (long)(timeMillis * factor);
		}


		public virtual IOptimizationElement getToOptimizationElement()
		{
			return toOptimizationElement;
		}


		private ZoneId getZoneIdOfFirstDutyHourOfFromElement()
		{
			// Only the first duty-hour entry is read, so the from element must be set and have at
			// least one entry before any store lookup.
			return ((IDutyHours)fromOptimizationElement.getDutyHours().get(0)).getTimeWindow().getZoneId();
		}

		private void setAsZeroConnectionIfNeccessary()
		{
			// The elements are compared by reference, not by Equals. Only a connection from an
			// element to itself is zeroed.
			if (fromOptimizationElement != null && (object)fromOptimizationElement == getToOptimizationElement())
			{
				// The setDrivingTime call below runs this check again. By then distance and time
				// are both zero, so the inner call does nothing and the recursion ends.
				if (getDistanceMeter() > 0.0 || getBaseTimeMillis() > 0L)
				{
					setConnectionByTimeStore(null);
					setDistance(Quantities.getQuantity(java.lang.Double.valueOf(0.0), MetricPrefix.KILO(Units.METER)));
					setDrivingTime(Duration.ofMillis(0L));
				}
			}
		}


		public virtual void setConnectionByTimeStore(ITimeDependentValue connectionByTimeStore)
		{
			this.connectionByTimeStore = connectionByTimeStore;
		}

		public virtual void setDistance(Quantity q)
		{
			// The quantity is converted to meters before it is stored, so 2.5 km is stored as
			// 2500.0.
			this.distanceMeter = q.to(Units.METER).getValue().doubleValue();
		}

		public virtual void setDrivingTime(Duration d)
		{
			// The self-loop check runs after the time is stored, so on a self-loop any nonzero
			// time is reset to 0 at once. setDistance does not run this check.
			this.timeMillis = d.toMillis();
			setAsZeroConnectionIfNeccessary();
		}


		public virtual void doAutoCalculateTime(bool b)
		{
			autoCalculateTime = b;
		}


		public virtual bool isDoAutoCalculateTime()
		{
			return autoCalculateTime;
		}


		public virtual double getDistanceMeter(Instant i)
		{
			if (connectionByTimeStore == null)
			{
				return getDistanceMeter();
			}
			// The store's value at that local time is returned; when the Optional is empty, the
			// fixed distance is used.
			return connectionByTimeStore.GetDoubleAt(LocalDateTime.ofInstant(i, getZoneIdOfFirstDutyHourOfFromElement())).orElse(getDistanceMeter());
		}


		public virtual long getTimeMillis(IResource ir, Instant i)
		{
			if (connectionByTimeStore == null)
			{
				return getTimeMillis(ir);
			}
			// A value from the store is returned as is. Only the fallback is scaled by the
			// resource's efficiency factor.
			return connectionByTimeStore.GetLongAt(LocalDateTime.ofInstant(i, getZoneIdOfFirstDutyHourOfFromElement())).orElse(getTimeMillis(ir));
		}


		public virtual long getBaseTimeMillis(Instant i)
		{
			if (connectionByTimeStore == null)
			{
				return getBaseTimeMillis();
			}
			// This reads the same GetLongAt as the resource-specific overload, so both return the
			// same number whenever the store has a value.
			return connectionByTimeStore.GetLongAt(LocalDateTime.ofInstant(i, getZoneIdOfFirstDutyHourOfFromElement())).orElse(getBaseTimeMillis());
		}


		/// <summary>
		/// This writes the field directly, with no unit conversion and no self-loop check.
		/// </summary>
		[Obsolete]
		public virtual void setDistanceMeter(double d)
		{
			distanceMeter = d;
		}


		/// <summary>
		/// This writes the field directly and skips the self-loop check that setDrivingTime
		/// performs.
		/// </summary>
		[Obsolete]
		public virtual void setTimeMillis(long l)
		{
			timeMillis = l;
		}


		public virtual ITimeDependentValue getConnectionByTimeStore()
		{
			return connectionByTimeStore;
		}


		public virtual IOptimizationElement getFromOptimizationElement()
		{
			return fromOptimizationElement;
		}


		public virtual void setFromOptimizationElement(IOptimizationElement ioe)
		{
			fromOptimizationElement = ioe;
			setAsZeroConnectionIfNeccessary();
		}


		public virtual void setToOptimizationElement(IOptimizationElement ioe)
		{
			toOptimizationElement = ioe;
			setAsZeroConnectionIfNeccessary();
		}

		public virtual void setIsCreatedOnTheFly(bool b)
		{
			createdOnTheFly = b;
		}


		public virtual bool isCreatedOnTheFly()
		{
			return createdOnTheFly;
		}


		public override string ToString()
		{
			// Both endpoints must be set. The output is the from id, " => ", then the to id.
			return new StringBuilder().append(fromOptimizationElement.getId()).append(" => ").append(toOptimizationElement.getId()).toString();
		}
	}

}
