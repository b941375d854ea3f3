/*
 * Holds the computed schedule of one element on a route: arrival and departure timestamps, driving
 * time and distance from the previous element, duration, idle and whitespace idle time, the chosen
 * hours indexes, early and late deviations, a per-slot load change, and optional depot states
 * before and after the visit. The constructor sets every value once, and there are no setters.
 * Getters return the stored fields, except the depot getters, which wrap them in Optional.
 * toString builds a readable one-line summary, plus depot lines, and formats timestamps in the
 * zone taken from the element's first duty hours. Serialization runs through the GetObjectData
 * pair and the protected deserialization constructor.
 */
using System;

namespace com.draravan.jopt.member.bucket.route.controller.detail
{
	[Serializable]
	public class LogicRouteElementDetailItem : global::java.lang.Object, ILogicRouteElementDetailItem,
			global::java.io.Serializable.__Interface, global::java.lang.Cloneable.__Interface, global::System.Runtime.Serialization.ISerializable
	{
		/// <summary>
		/// Epoch milliseconds. For an unlocated idle, the constructor has already added idleTime to
		/// the arrival it was given.
		/// </summary>
		private long arrivalTime;

		private long depatureTime;

		private long transitionTime;

		private long durationTime;

		private double distance2prevElement;

		private long idleTime;

		private long whiteSpaceIdleTime;

		/// <summary>
		/// The scheduled element. The constructor and toString call methods on it, so it must be
		/// non-null.
		/// </summary>
		private global::com.draravan.jopt.member.unit.IOptimizationElement node;

		/// <summary>
		/// Not serialized, so it is null after deserialization; millis2date then falls back to the
		/// system default zone.
		/// </summary>
		[NonSerialized]
		private global::java.time.ZoneId zoneId;

		private ILogicRouteElementDetailItem.ScheduleStatus
		myStatus;
		private int choosenOpeningHoursIndex;
		private int choosenWorkingHoursIndex;

		private string visitorId;

		private long earlyDeviationMillis;

		private long lateDeviationMillis;

		private bool unlocatedIdleTime;

		/// <summary>
		/// One entry per load slot. For a node that is not unload-all, toString reads it at the
		/// same index as the node's load array.
		/// </summary>
		private double[] loadChange;

		/// <summary>
		/// Either depot may be null; the public getters expose both as Optional.
		/// </summary>
		private global::com.draravan.jopt.member.unit.pnd.depot.node.INodeDepot
			nodeDepotAfterVisit;

		private global::com.draravan.jopt.member.unit.pnd.depot.node.INodeDepot
			nodeDepotBeforeVisit;


		private const long serialVersionUID = -8232076551626553193L;

		/// <summary>
		/// Argument order matters: ttr becomes the transition distance, est and lst the early and
		/// late deviations, chosenw the opening-hours index, chosenp the working-hours index, and
		/// ind1 and ind2 the depots before and after the visit.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public LogicRouteElementDetailItem(global::com.draravan.jopt.member.unit.IOptimizationElement
			ioe, long arrivalTimestamp, long depatureTimestamp, long transitionTimestamp,
			long idleT, bool unlocatedIdle, long wsit
			, long d, double ttr, long est, long lst, int chosenw, int chosenp, string
			visId, ILogicRouteElementDetailItem.ScheduleStatus
			ilrediss, double[] doubleA, global::com.draravan.jopt.member.unit.pnd.depot.node.INodeDepot
			ind1, global::com.draravan.jopt.member.unit.pnd.depot.node.INodeDepot ind2)
		{
			int num = unlocatedIdle ? 1 : 0;
			// Overwritten by ilrediss further down, so the stored status is always the one passed
			// in.
			this.myStatus = ILogicRouteElementDetailItem.ScheduleStatus.UnknownStatus;
			node = ioe;
			depatureTime = depatureTimestamp;
			transitionTime = transitionTimestamp;
			idleTime = idleT;
			unlocatedIdleTime = num != 0;
			// An unlocated idle moves the stored arrival past the idle period. For example,
			// arrival 1000 and idle 500 store 1500.
			if (unlocatedIdleTime)
			{
				arrivalTime = arrivalTimestamp + idleTime;
			}
			else
			{
				arrivalTime = arrivalTimestamp;
			}
			whiteSpaceIdleTime = wsit;
			durationTime = d;
			distance2prevElement = ttr;
			choosenOpeningHoursIndex = chosenw;
			choosenWorkingHoursIndex = chosenp;
			myStatus = ilrediss;
			visitorId = visId;
			earlyDeviationMillis = est;
			lateDeviationMillis = lst;
			// Timestamps are later shown in the zone of the first duty hours' time window, or in
			// the machine's default zone when the element has no duty hours.
			if (!node.getDutyHours().isEmpty())
			{
				zoneId = ((global::com.draravan.jopt.member.unit.hours.IDutyHours)node.getDutyHours().get
					(0)).getTimeWindow().getZoneId();
			}
			else
			{
				zoneId = global::java.time.ZoneId.systemDefault();
			}
			// When no load change is passed for a node with a load, a zero-filled array of the
			// same length is used. Other elements keep whatever array, possibly null, was passed
			// in.
			if (doubleA == null && ioe is global::com.draravan.jopt.member.unit.node.INode && ((global::com.draravan.jopt.member.unit.node.INode
				)ioe).getLoad() != null)
			{
				doubleA = new double[((global::com.draravan.jopt.member.unit.node.INode)ioe).getLoad()
					.Length];
			}
			loadChange = doubleA;
			nodeDepotBeforeVisit = ind1;
			nodeDepotAfterVisit = ind2;
		}

		public virtual long getArrivalTime()
		{
			return arrivalTime;
		}

		public virtual long getDepatureTime()
		{
			return depatureTime;
		}

		public virtual long getDurationTime()
		{
			return durationTime;
		}

		public virtual global::com.draravan.jopt.member.unit.IOptimizationElement getElement()
		{
			return node;
		}

		public virtual long getIdleTime()
		{
			return idleTime;
		}

		/// <summary>
		/// Returns an empty Optional when no after-visit depot was given.
		/// </summary>
		[global::IKVM.Attributes.Signature("()Ljava/util/Optional<Lcom/draravan/jopt/member/unit/pnd/depot/node/INodeDepot;>;"
			)]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual global::java.util.Optional getNodeDepotAfterVisit()
		{
			return global::java.util.Optional.ofNullable((object)nodeDepotAfterVisit);
		}

		/// <summary>
		/// Returns an empty Optional when no before-visit depot was given.
		/// </summary>
		[global::IKVM.Attributes.Signature("()Ljava/util/Optional<Lcom/draravan/jopt/member/unit/pnd/depot/node/INodeDepot;>;"
			)]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual global::java.util.Optional getNodeDepotBeforeVisit()
		{
			return global::java.util.Optional.ofNullable((object)nodeDepotBeforeVisit);
		}

		public virtual double getTransitionDistance()
		{
			return distance2prevElement;
		}

		public virtual long getTransitionTime()
		{
			return transitionTime;
		}

		public virtual long getWhiteSpaceIdleTime()
		{
			return whiteSpaceIdleTime;
		}

		/// <summary>
		/// Produces "dd.MM.yyyy HH:mm:ss" followed by the zone id in parentheses. A null zone is
		/// replaced by the system default first.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private string millis2date(long timestampMillis, global::java.time.ZoneId
			zone)
		{
			if (zone == null)
			{
				zone = global::java.time.ZoneId.systemDefault();
			}
			global::java.time.LocalDateTime localDateTime = global::java.time.Instant.ofEpochMilli
				(timestampMillis).atZone(zone).toLocalDateTime();
			global::java.time.format.DateTimeFormatter dateTimeFormatter = global::java.time.format.DateTimeFormatter.ofPattern
				("dd.MM.yyyy HH:mm:ss");
			string formattedDate = localDateTime.format
				(dateTimeFormatter);
			return new global::java.lang.StringBuilder().append(formattedDate).append(" (").append
				(zone.toString()).append(")").toString();
		}

		public virtual ILogicRouteElementDetailItem.ScheduleStatus
			getScheduleStatus()
		{
			return myStatus;
		}

		public virtual string getVisitorId()
		{
			return visitorId;
		}

		public virtual int getChoosenOpeningHoursIndex()
		{
			return choosenOpeningHoursIndex;
		}

		public virtual int getChoosenWorkingHoursIndex()
		{
			return choosenWorkingHoursIndex;
		}

		public virtual double[] getLoadChange()
		{
			return loadChange;
		}

		public virtual bool isUnlocatedIdleTime()
		{
			return unlocatedIdleTime;
		}

		public virtual long getEarlyDeviation()
		{
			return earlyDeviationMillis;
		}

		public virtual long getLateDeviation()
		{
			return lateDeviationMillis;
		}

		/// <summary>
		/// The element id comes first. Optional tags for non-optimizable nodes, pillars,
		/// non-default colors, idle and whitespace idle follow, then times, loads and, when
		/// present, depots.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override string toString()
		{
			string times2 = " [min]";
			global::java.lang.StringBuilder str = new global::java.lang.StringBuilder();
			str.append(new global::java.lang.StringBuilder().append(" ").append(getElement(
				).getId()).toString());
			if (getElement() is global::com.draravan.jopt.member.unit.node.INode && !((global::com.draravan.jopt.member.unit.node.INode
				)getElement()).isOptimizable())
			{
				str.append(" / NonOptimizable ");
			}
			if (getElement().getFlavour() == global::com.draravan.jopt.member.unit.IOptimizationElement.OptimizationElementFlavour
				.PillarInstance)
			{
				str.append(" / Pillar ");
			}
			if (getElement() is global::com.draravan.jopt.member.unit.node.INode && !((global::com.draravan.jopt.member.unit.node.INode
				)getElement()).getNodeColor().getNodeColorId().Equals(global::com.draravan.jopt.member.unit.color.NodeColors
				.DefaultColor.getNodeColorId()))
			{
				str.append(new global::java.lang.StringBuilder().append(" / ").append(((global::com.draravan.jopt.member.unit.node.INode
					)getElement()).getNodeColor().getNodeColorId()).toString());
			}
			// Milliseconds become whole minutes truncated toward zero: 150000 ms is 2.5 min and
			// prints 2.
			if (getIdleTime() > 0)
			{
				str.append(new global::java.lang.StringBuilder().append(" / Idle: ").append(global::IKVM.Runtime.ByteCodeHelper.d2i
					(getIdleTime() / 1000.0 / 60.0)).append(times2).toString());
			}
			if (getWhiteSpaceIdleTime() > 0)
			{
				str.append(new global::java.lang.StringBuilder().append(" / Whitespace Idle: ").append
					(global::IKVM.Runtime.ByteCodeHelper.d2i(getWhiteSpaceIdleTime() / 1000.0 / 60.0
					)).append(times2).toString());
			}
			long arrivalActual = getArrivalTime();
			str.append(new global::java.lang.StringBuilder().append(" / Arrival: ").append(millis2date
				(arrivalActual, zoneId)).toString());
			str.append(new global::java.lang.StringBuilder().append(" , Departure: ").append(
				millis2date(getDepatureTime(), zoneId)).toString());
			str.append(new global::java.lang.StringBuilder().append(" / Duration: ").append
				(global::IKVM.Runtime.ByteCodeHelper.d2i(getDurationTime() / 1000.0 / 60.0)).append
				(times2).toString());
			// Driving minutes are rounded to two decimals: 100000 ms is 1.6667 min, round(166.67)
			// is 167, and 167 / 100 prints 1.67.
			str.append(new global::java.lang.StringBuilder().append(" / Driving: ").append(
				global::java.lang.Math.round(getTransitionTime() / 1000.0 / 60.0 * 100.0) / 100.0)
				.append(times2).toString());
			// The distance is truncated to a whole number before dividing by 1000: 12345.6 becomes
			// 12345, which prints 12.345.
			str.append(new global::java.lang.StringBuilder().append(", ").append(global::IKVM.Runtime.ByteCodeHelper.d2i
				(getTransitionDistance()) / 1000.0).append(" [km]").toString());
			// For unload-all nodes only the actual values are printed. Other nodes with a load
			// pair each target load with the load-change entry at the same index.
			if (getElement() is global::com.draravan.jopt.member.unit.node.INode && ((global::com.draravan.jopt.member.unit.node.INode)getElement()).isUnloadAll())
			{
				int count = 0;
				foreach (double v in loadChange)
				{
					str.append(new global::java.lang.StringBuilder().append("[UnloadAll: Actual[").append
						(count).append("] ").append(v).append("] ").toString());
					count++;
				}
			}
			else if (getElement() is global::com.draravan.jopt.member.unit.node.INode && ((global::com.draravan.jopt.member.unit.node.INode)getElement()).getLoad() != null)
			{
				int count = 0;
				foreach (double v in ((global::com.draravan.jopt.member.unit.node.INode)getElement()).getLoad(
					))
				{
					str.append(new global::java.lang.StringBuilder().append("[Load: Target[").append
						(count).append("] ").append(v).append(" / Actual[").append(count).append("] "
						).append(loadChange[count]).append("] ").toString());
					count++;
				}
			}
			// Depot lines appear only when an after-visit depot exists; the before-visit depot is
			// printed only inside that case.
			global::java.util.Optional nodeDepotAfterVisit = getNodeDepotAfterVisit();
			if (nodeDepotAfterVisit.isPresent())
			{
				global::com.draravan.jopt.member.unit.pnd.depot.node.INodeDepot nodeDepot = ((global::com.draravan.jopt.member.unit.pnd.depot.node.INodeDepot
					)nodeDepotAfterVisit.get());
				global::java.util.Optional nodeDepotBeforeVisit = getNodeDepotBeforeVisit();
				if (nodeDepotBeforeVisit.isPresent())
				{
					global::com.draravan.jopt.member.unit.pnd.depot.node.INodeDepot nodeDepotBefore = ((global::com.draravan.jopt.member.unit.pnd.depot.node.INodeDepot
						)nodeDepotBeforeVisit.get());
					str.append("\n");
					str.append(new global::java.lang.StringBuilder().append(" Depot before visit: ").append
						((object)nodeDepotBefore).toString());
				}
				str.append("\n");
				str.append(new global::java.lang.StringBuilder().append(" Depot after visit : ").append
					((object)nodeDepot).toString());
				str.append("\n");
			}
			return str.toString();
		}

		/// <summary>
		/// Hands the object's fields to the runtime's Java-style serialization writer. The explicit
		/// interface method below forwards here so subclasses can override it.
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
		/// Restores the fields written by GetObjectData. zoneId is not among them and stays null.
		/// </summary>
		[global::IKVM.Attributes.HideFromJava]
		protected LogicRouteElementDetailItem(global::System.Runtime.Serialization.SerializationInfo
			 info, global::System.Runtime.Serialization.StreamingContext context)
		{
			global::ikvm.@internal.Serialization.readObject(this, info);
		}
	}
}
