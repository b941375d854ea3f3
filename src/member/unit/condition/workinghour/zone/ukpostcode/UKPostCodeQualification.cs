/*
 * Wraps one UKPostCode as a zone qualification that a node can carry. The constructor stores it as
 * the main code, which UKPostCodeConstraint reads through getCode before trying any extra codes.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using java.io;
using java.lang;
using j = global::java;
namespace com.draravan.jopt.member.unit.condition.workinghour.zone.ukpostcode{
	[global::IKVM.Attributes.Signature("Lcom/draravan/jopt/member/unit/condition/workinghour/zone/AbstractZoneCodeQualification<Lcom/draravan/jopt/member/unit/condition/workinghour/zone/ukpostcode/UKPostCode;>;")]
	[global::System.Serializable]
	public class UKPostCodeQualification : global::com.draravan.jopt.member.unit.condition.workinghour.zone.AbstractZoneCodeQualification
	{
		private const long serialVersionUID = 1804331910878264216L;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public UKPostCodeQualification(global::com.draravan.jopt.member.unit.condition.workinghour.zone.ukpostcode.UKPostCode ukpc)
		{
			this.setCode((global::com.draravan.jopt.member.unit.condition.workinghour.zone.IZoneCode)ukpc);
		}

		/// <summary>
		/// Deserialization constructor; the class declares no instance fields, so the base class
		/// restores all state.
		/// </summary>
		[global::IKVM.Attributes.HideFromJava]
		protected UKPostCodeQualification(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
	}
}
