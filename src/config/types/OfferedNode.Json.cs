/*
 * Holds the values Jackson reads before fromJson turns them into an OfferedNode. The setter stores
 * the value together with a flag, so fromJson can tell an absent field from one that was given
 * explicitly.
 */
using System;
using System.Runtime;

using IKVM.Attributes;
using IKVM.Runtime;

namespace com.draravan.jopt.config.types
{
	public sealed partial class OfferedNode
	{
		[System.Obsolete]
		[SourceFile("OfferedNode.java")]
		[java.lang.Deprecated]
		[com.fasterxml.jackson.databind.annotation.JsonDeserialize]
		[com.fasterxml.jackson.annotation.JsonAutoDetect(fieldVisibility = com.fasterxml.jackson.annotation.JsonAutoDetect.Visibility.__Enum.NONE)]
		internal sealed class Json : OptimizationConfigBase.OfferedNodeBase
		{
			internal double individualMultiplierValue;

			internal bool individualMultiplierIsSet;

			[IKVM.Attributes.LineNumberTable(new byte[] { 57, 182, 101, 103 })]
			internal Json()
			{
			}

			[com.fasterxml.jackson.annotation.JsonProperty("individualMultiplier")]
			[IKVM.Attributes.LineNumberTable(new byte[] { 125, 147, 107, 168 })]
			private void setIndividualMultiplier(double individualMultiplier)
			{
				individualMultiplierValue = individualMultiplier;
				individualMultiplierIsSet = true;
			}

			[LineNumberTable(new byte[] { 62, 120, 29, 119 })]
			public sealed override double individualMultiplier()
			{
				// The object only carries data; callers read its fields, and this accessor always
				// throws UnsupportedOperationException.
				throw new global::java.lang.UnsupportedOperationException();
			}
		}
	}
}
