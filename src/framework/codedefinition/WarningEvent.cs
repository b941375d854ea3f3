/*
 * Pairs a WarningCode with a free-text description set once in the constructor, with no setters.
 * The same code is returned typed as WarningCode by getCode and as IInfoCode through GetInfoCode.
 */
using System;
using IKVM.Attributes;
using java.lang;
using java.util;

namespace com.draravan.jopt.framework.codedefinition
{
	public class WarningEvent : java.lang.Object, IWarningEvent, IInfoEvent
	{
		[LineNumberTable(new byte[]
		{
			159,
			131,
			108,
			106
		})]
		public virtual WarningCode getCode()
		{
			return this.code;
		}

		[LineNumberTable(78)]
		public WarningEvent(WarningCode wc, string str)
		{
			this.code = wc;
			this.description = str;
		}

		[LineNumberTable(new byte[]
		{
			160,
			131,
			118
		})]
		public virtual string getDescription()
		{
			return this.description;
		}

		[LineNumberTable(new byte[]
		{
			161,
			3,
			105
		})]
		public override string toString()
		{
			// Formats the code through WarningCode.toString, so the output nests, e.g.
			// WarningEvent(WarningEvent(1, Duplicate node were found), detail).
			return java.lang.String.format("WarningEvent(%s, %s)", new object[]
			{
				this.code,
				this.description
			});
		}

		[LineNumberTable(new byte[]
		{
			161,
			183,
			119,
			98
		})]
		[HideFromJava]
		public virtual IInfoCode GetInfoCode()
		{
			return this.getCode();
		}

		/// <summary>
		/// Explicit implementation because IInfoEvent.getCode returns IInfoCode, which would clash
		/// with the public getCode returning WarningCode.
		/// </summary>
		[HideFromJava]
		IInfoCode IInfoEvent.getCode()
		{
			return this.GetInfoCode();
		}

		private WarningCode code;

		private string description;
	}
}
