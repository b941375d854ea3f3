/*
 * Holds one integer as a zone code; isValid always returns true, so every value counts as valid,
 * including zero and negatives.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using j = global::java;
namespace com.draravan.jopt.member.unit.condition.workinghour.zone.zonenumber{
	public class ZoneNumber : j.lang.Object, global::com.draravan.jopt.member.unit.condition.workinghour.zone.IZoneCode
	{
		public virtual int getZoneNumber()
		{
			return this.zoneNumber;
		}

		public virtual bool isValid()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ZoneNumber(int i)
		{
			this.zoneNumber = i;
		}

		private int zoneNumber;
	}
}
