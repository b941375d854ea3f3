/*
 * Holds an immutable combination of two Constraint values and a ConnectionType, with equality,
 * hashing and text form based on all three. Instances come from of(), which rejects nulls
 * directly, and from the Builder, which tracks set attributes in a bit mask and refuses to build
 * until all three are present. The with* methods return this when nothing changes and otherwise a
 * new copy. JSON input is bound into the nested holder, whose pending values fromJson feeds into a
 * Builder, so missing properties surface as the builder's IllegalStateException.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

#pragma warning disable 109

namespace com.draravan.jopt.config.types
{
	[global::javax.annotation.ParametersAreNonnullByDefault]
	[global::javax.annotation.CheckReturnValue]
	[SourceFile("ConnectedConstraint.java")]
	public sealed partial class ConnectedConstraint : OptimizationConfigBase.ConnectedConstraintBase
	{
		/// <summary>
		/// Never null on built instances. of() checks each argument, and the Builder builds only
		/// after every setter has run with a non-null value. The with* methods null-check the
		/// replaced value and copy the others from an existing instance.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		Constraint constraintOneValue;
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		Constraint constraintTwoValue;
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		global::com.draravan.jopt.member.unit.condition.connectedconstraint.ConnectedConstraint.ConnectionType connectionTypeValue;
		
		[global::com.fasterxml.jackson.annotation.JsonProperty("connectionType")]
		public override sealed global::com.draravan.jopt.member.unit.condition.connectedconstraint.ConnectedConstraint.ConnectionType connectionType()
		{
			return connectionTypeValue;
		}
		
		[global::com.fasterxml.jackson.annotation.JsonProperty("constraintOne")]
		public override sealed Constraint constraintOne()
		{
			return constraintOneValue;
		}
		
		[global::com.fasterxml.jackson.annotation.JsonProperty("constraintTwo")]
		public override sealed Constraint constraintTwo()
		{
			return constraintTwoValue;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Synthetic)]
		internal ConnectedConstraint(ConnectedConstraint original, Constraint first, Constraint second, global::com.draravan.jopt.member.unit.condition.connectedconstraint.ConnectedConstraint.ConnectionType type, BindingResourceConstraint.BuilderAccessTag tag) : 
				this(original, first, second, type)
		{
		}
		
		/// <summary>
		/// Performs no null checks itself; every caller passes values that are already non-null as
		/// described for the fields.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		ConnectedConstraint(ConnectedConstraint original, Constraint first, Constraint second, global::com.draravan.jopt.member.unit.condition.connectedconstraint.ConnectedConstraint.ConnectionType type)
		{
			constraintOneValue = first;
			constraintTwoValue = second;
			connectionTypeValue = type;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		ConnectedConstraint(Constraint first, Constraint second, global::com.draravan.jopt.member.unit.condition.connectedconstraint.ConnectedConstraint.ConnectionType type)
		{
			// Used by of(); each requireNonNull throws NullPointerException carrying the name of
			// the missing attribute.
			constraintOneValue = (Constraint) global::java.util.Objects.requireNonNull(first, "constraintOne");
			constraintTwoValue = (Constraint) global::java.util.Objects.requireNonNull(second, "constraintTwo");
			connectionTypeValue = (global::com.draravan.jopt.member.unit.condition.connectedconstraint.ConnectedConstraint.ConnectionType) global::java.util.Objects.requireNonNull(type, "connectionType");
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static ConnectedConstraint.Builder builder()
		{
			return new ConnectedConstraint.Builder(null);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		bool equalTo(ConnectedConstraint other)
		{
			// The fields are non-null here (see the fields), so equals is called without null
			// guards. The first mismatching attribute ends the comparison.
			if (!constraintOneValue.equals(other.constraintOneValue))
			{
				return false;
			}
			if (!constraintTwoValue.equals(other.constraintTwoValue))
			{
				return false;
			}
			if (!connectionTypeValue.equals(other.connectionTypeValue))
			{
				return false;
			}
			return true;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ConnectedConstraint withConstraintOne(Constraint c)
		{
			// Reference equality returns this without allocating. A null argument cannot match,
			// because built instances never hold null, so null reaches requireNonNull and throws.
			if (constraintOneValue == c)
			{
				return this;
			}
			c = (Constraint) global::java.util.Objects.requireNonNull(c, "constraintOne");
			return new ConnectedConstraint(this, c, constraintTwoValue, connectionTypeValue);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ConnectedConstraint withConstraintTwo(Constraint c)
		{
			// Same pattern as withConstraintOne, replacing the second constraint and keeping the
			// other two.
			if (constraintTwoValue == c)
			{
				return this;
			}
			c = (Constraint) global::java.util.Objects.requireNonNull(c, "constraintTwo");
			return new ConnectedConstraint(this, constraintOneValue, c, connectionTypeValue);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ConnectedConstraint withConnectionType(global::com.draravan.jopt.member.unit.condition.connectedconstraint.ConnectedConstraint.ConnectionType ccct)
		{
			// After the reference and null checks, equals is also compared before a new instance
			// is created, so an equal type also returns this.
			if (connectionTypeValue == ccct)
			{
				return this;
			}
			ccct = (global::com.draravan.jopt.member.unit.condition.connectedconstraint.ConnectedConstraint.ConnectionType) global::java.util.Objects.requireNonNull(ccct, "connectionType");
			if (connectionTypeValue.equals(ccct))
			{
				return this;
			}
			return new ConnectedConstraint(this, constraintOneValue, constraintTwoValue, ccct);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override sealed bool equals([global::javax.annotation.Nullable] object obj)
		{
			if (((object) this) == obj)
			{
				return true;
			}
			// Objects of other types, including the JSON holder, are never equal even if they
			// implement the same base. A null argument fails the type test and returns false.
			if (obj is ConnectedConstraint && equalTo((ConnectedConstraint) obj))
			{
				return true;
			}
			return false;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override sealed int hashCode()
		{
			// Applies h = h*33 + x, written as h + (h << 5) + x, starting from 5381 (172192 is
			// 5381 << 5), over constraintOne, constraintTwo and connectionType in that order.
			// Example: if all three hashes were 0, hash is 177573, next is 177573*33 = 5859909,
			// and the result is 5859909*33 = 193376997. Larger inputs can overflow the int range.
			int hash = 5381 + (172192 + constraintOneValue.hashCode());
			int shifted = hash;
			int next = hash + ((shifted << 5) + constraintTwoValue.hashCode());
			shifted = next;
			return next + ((shifted << 5) + connectionTypeValue.hashCode());
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override sealed string toString()
		{
			// Produces text of the form TYPE_NAME{constraintOne=..., constraintTwo=...,
			// connectionType=...}; omitNullValues drops any null attribute from the output.
			return global::com.google.common.@base.MoreObjects.toStringHelper(TYPE_NAME).omitNullValues().add("constraintOne", constraintOneValue).add("constraintTwo", constraintTwoValue).add("connectionType", connectionTypeValue).toString();
		}
		
		/// <summary>
		/// Only properties that were present (non-null) in the JSON are passed to the builder. An
		/// absent property leaves its init bit set, so build() throws IllegalStateException naming
		/// it instead of creating a partial instance.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Obsolete]
		[global::java.lang.Deprecated]
		[global::com.fasterxml.jackson.annotation.JsonCreator(mode=global::com.fasterxml.jackson.annotation.JsonCreator.Mode.DELEGATING)]
		internal static ConnectedConstraint fromJson(ConnectedConstraint.ConnectedConstraintJson json)
		{
			ConnectedConstraint.Builder result = ConnectedConstraint.builder();
			if (json.pendingConstraintOne != null)
			{
				result.constraintOne(json.pendingConstraintOne);
			}
			if (json.pendingConstraintTwo != null)
			{
				result.constraintTwo(json.pendingConstraintTwo);
			}
			if (json.pendingConnectionType != null)
			{
				result.connectionType(json.pendingConnectionType);
			}
			return result.build();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static ConnectedConstraint of(Constraint c1, Constraint c2, global::com.draravan.jopt.member.unit.condition.connectedconstraint.ConnectedConstraint.ConnectionType ccct)
		{
			return new ConnectedConstraint(c1, c2, ccct);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static ConnectedConstraint copyOf(OptimizationConfigBase.ConnectedConstraintBase instance)
		{
			// An existing ConnectedConstraint is returned unchanged. Other implementations are
			// read through their accessors and rebuilt, which throws if any accessor returns null
			// or throws.
			if (instance is ConnectedConstraint)
			{
				return ((ConnectedConstraint) instance);
			}
			return ConnectedConstraint.builder().from(instance).build();
		}
		
		[SourceFile("ConnectedConstraint.java")]
		public sealed class Builder : global::java.lang.Object
		{
			/// <summary>
			/// One bit per required attribute. initBits starts at 7 (all three bits set) and each
			/// setter clears its own bit, so zero means every attribute was set at least once.
			/// </summary>
			const long INIT_BIT_CONSTRAINT_ONE = 1L;
			const long INIT_BIT_CONSTRAINT_TWO = 2L;
			const long INIT_BIT_CONNECTION_TYPE = 4L;
			long initBits;
			[global::javax.annotation.Nullable]
			Constraint constraintOneValue;
			[global::javax.annotation.Nullable]
			Constraint constraintTwoValue;
			[global::javax.annotation.Nullable]
			global::com.draravan.jopt.member.unit.condition.connectedconstraint.ConnectedConstraint.ConnectionType connectionTypeValue;
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			Builder()
			{
				initBits = 7L;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			[global::com.fasterxml.jackson.annotation.JsonProperty("connectionType")]
			public ConnectedConstraint.Builder connectionType(global::com.draravan.jopt.member.unit.condition.connectedconstraint.ConnectedConstraint.ConnectionType ccct)
			{
				connectionTypeValue = (global::com.draravan.jopt.member.unit.condition.connectedconstraint.ConnectedConstraint.ConnectionType) global::java.util.Objects.requireNonNull(ccct, "connectionType");
				// -5 is the complement of 4, so this clears only the connectionType bit. Setting
				// the same attribute again overwrites the value and leaves the mask unchanged.
				initBits &= -5L;
				return this;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			[global::com.fasterxml.jackson.annotation.JsonProperty("constraintOne")]
			public ConnectedConstraint.Builder constraintOne(Constraint c)
			{
				constraintOneValue = (Constraint) global::java.util.Objects.requireNonNull(c, "constraintOne");
				// -2 is the complement of 1 and clears only the constraintOne bit.
				initBits &= -2L;
				return this;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			[global::com.fasterxml.jackson.annotation.JsonProperty("constraintTwo")]
			public ConnectedConstraint.Builder constraintTwo(Constraint c)
			{
				constraintTwoValue = (Constraint) global::java.util.Objects.requireNonNull(c, "constraintTwo");
				// -3 is the complement of 2 and clears only the constraintTwo bit.
				initBits &= -3L;
				return this;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			string formatRequiredAttributesMessage()
			{
				// Lists the names whose bits are still set, in declaration order. Example: after
				// only constraintOne and connectionType were set, initBits is 2 and the message
				// ends with [constraintTwo].
				global::java.util.ArrayList missing = new global::java.util.ArrayList();
				if ((initBits & 1L) != 0L)
				{
					missing.add("constraintOne");
				}
				if ((initBits & 2L) != 0L)
				{
					missing.add("constraintTwo");
				}
				if ((initBits & 4L) != 0L)
				{
					missing.add("connectionType");
				}
				return new global::java.lang.StringBuilder().append("Cannot build ConnectedConstraint, some of required attributes are not set ").append(((object) missing)).toString();
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal ConnectedConstraint.Builder from(OptimizationConfigBase.ConnectedConstraintBase instance)
			{
				// Copies all three attributes through the setters, so each is null-checked and its
				// bit cleared. A source whose accessor throws, such as the JSON holder, makes this
				// throw as well.
				global::java.util.Objects.requireNonNull(instance, "instance");
				constraintOne(instance.constraintOne());
				constraintTwo(instance.constraintTwo());
				connectionType(instance.connectionType());
				return this;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public ConnectedConstraint.Builder from(ConnectedConstraint cc)
			{
				return this.from((OptimizationConfigBase.ConnectedConstraintBase) cc);
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public ConnectedConstraint build()
			{
				// Any non-zero bit means a required attribute was never set; the exception message
				// names each one.
				if (initBits != 0L)
				{
					throw new global::java.lang.IllegalStateException(this.formatRequiredAttributesMessage());
				}
				return new ConnectedConstraint(null, constraintOneValue, constraintTwoValue, connectionTypeValue, (BindingResourceConstraint.BuilderAccessTag) null);
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(Modifiers.Synthetic)]
			internal Builder(BindingResourceConstraint.BuilderAccessTag tag) : 
					this()
			{
			}
		}
		
		[Obsolete]
		[global::com.fasterxml.jackson.databind.annotation.JsonDeserialize]
		[global::com.fasterxml.jackson.annotation.JsonTypeInfo(use=global::com.fasterxml.jackson.annotation.JsonTypeInfo.Id.NONE)]
		[global::com.fasterxml.jackson.annotation.JsonAutoDetect(fieldVisibility=global::com.fasterxml.jackson.annotation.JsonAutoDetect.Visibility.NONE)]
		[global::java.lang.Deprecated]
		[SourceFile("ConnectedConstraint.java")]
		internal sealed class ConnectedConstraintJson : OptimizationConfigBase.ConnectedConstraintBase
		{
			/// <summary>
			/// Filled by the JSON setters below and read directly by fromJson. Each stays null when
			/// its property is absent from the input.
			/// </summary>
			[global::javax.annotation.Nullable]
			internal Constraint pendingConstraintOne;
			[global::javax.annotation.Nullable]
			internal Constraint pendingConstraintTwo;
			[global::javax.annotation.Nullable]
			internal global::com.draravan.jopt.member.unit.condition.connectedconstraint.ConnectedConstraint.ConnectionType pendingConnectionType;
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal ConnectedConstraintJson()
			{
			}
			
			[global::com.fasterxml.jackson.annotation.JsonProperty("constraintOne")]
			void setConstraintOne(Constraint value)
			{
				this.pendingConstraintOne = value;
			}
			
			[global::com.fasterxml.jackson.annotation.JsonProperty("constraintTwo")]
			void setConstraintTwo(Constraint value)
			{
				this.pendingConstraintTwo = value;
			}
			
			[global::com.fasterxml.jackson.annotation.JsonProperty("connectionType")]
			void setConnectionType(global::com.draravan.jopt.member.unit.condition.connectedconstraint.ConnectedConstraint.ConnectionType value)
			{
				this.pendingConnectionType = value;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override sealed Constraint constraintOne()
			{
				// Reading the holder through the base accessors throws
				// UnsupportedOperationException; its values are reachable only through the pending
				// fields.
				throw new global::java.lang.UnsupportedOperationException();
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override sealed Constraint constraintTwo()
			{
				throw new global::java.lang.UnsupportedOperationException();
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override sealed global::com.draravan.jopt.member.unit.condition.connectedconstraint.ConnectedConstraint.ConnectionType connectionType()
			{
				throw new global::java.lang.UnsupportedOperationException();
			}
		}
	}
}
