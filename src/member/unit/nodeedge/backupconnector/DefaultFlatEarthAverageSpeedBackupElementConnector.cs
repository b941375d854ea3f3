/*
 * Estimates the distance and travel time between two elements from their coordinates alone.
 * Distance comes from NodeEdgeConnector.distancePlacePlaceFlatEarth and is returned in metres.
 * Duration is a given distance divided by the resource's average speed, converted to milliseconds.
 * The recalculation flag is fixed at construction and reported by
 * isRecalculateElement2ElementDuration.
 */
using ikvm.@internal;
using IKVM.Attributes;
using IKVM.Runtime;
using java.io;
using java.lang;
using java.time;
using javax.measure;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Security;
using tec.units.ri.quantity;
using tec.units.ri.unit;
using com.draravan.jopt.member.unit.resource;
using Object = java.lang.Object;
using Double = java.lang.Double;

namespace com.draravan.jopt.member.unit.nodeedge.backupconnector
{
	[Implements(new string[] {"com.draravan.jopt.member.unit.nodeedge.backupconnector.IBackupElementConnector"})]
	[Serializable]
	[SourceFile(null)]
	public class DefaultFlatEarthAverageSpeedBackupElementConnector : Object, IBackupElementConnector, java.io.Serializable.__Interface, ISerializable
	{
		private const long serialVersionUID = -7443642819610325580L;

		private bool doRecalculateElement2ElementDuration;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DefaultFlatEarthAverageSpeedBackupElementConnector(bool recalculateDuration)
		{
			doRecalculateElement2ElementDuration = recalculateDuration;
		}

		public virtual bool isRecalculateElement2ElementDuration()
		{
			return doRecalculateElement2ElementDuration;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/lang/String;DDLjava/lang/String;DDLcom/draravan/jopt/member/unit/resource/IResource;)Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;")]
		public virtual Quantity getElement2ElementDistance(string str1, double d1, double d2, string str2, double d3, double d4, IResource ir)
		{
			// d1 and d2 belong to the first element and d3 and d4 to the second, and they are
			// passed on in that order. The ids and resource play no part in the distance.
			double distance = com.draravan.jopt.member.unit.nodeedge.NodeEdgeConnector.distancePlacePlaceFlatEarth((double)d1, (double)d2, (double)d3, (double)d4);
			// Wraps the flat-earth result as a Length quantity in Units.METRE; the
			// returned number is not rescaled.
			return tec.units.ri.quantity.Quantities.getQuantity((Number)Double.valueOf(distance), tec.units.ri.unit.Units.METRE);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Duration getElement2ElementDuration(string str1, string str2, double d, IResource ir)
		{
			// d divided by avgSpeed is multiplied by 1000, so the quotient is treated as seconds.
			// For example, d = 1500 and speed 10 give 150 s, which is 150000 ms. d2l truncates
			// toward zero. A speed of 0 with d > 0 gives infinity, which clamps to Long.MAX_VALUE
			// ms, and 0/0 gives NaN, which becomes 0 ms. A resource that is not an IBasicResource
			// makes the cast throw.
			return Duration.ofMillis(ByteCodeHelper.d2l((double)d / ((IBasicResource)ir).getAvgSpeed() * 1000.0));
		}

		[HideFromJava]
		public static implicit operator java.io.Serializable(DefaultFlatEarthAverageSpeedBackupElementConnector connector)
		{
			Serializable wrapper;
			wrapper.__ref = connector;
			return wrapper;
		}

		[HideFromJava]
		[SecurityCritical]
		protected virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			Serialization.writeObject((object)this, info);
		}

		void ISerializable.GetObjectData(SerializationInfo p0, StreamingContext p1)
		{
			GetObjectData(p0, p1);
		}

		[HideFromJava]
		protected DefaultFlatEarthAverageSpeedBackupElementConnector(SerializationInfo info, StreamingContext context)
		{
			Serialization.readObject((object)this, info);
		}
	}
}
