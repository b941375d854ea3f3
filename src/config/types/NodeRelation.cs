/*
 * Holds one immutable relation between a master node and a related node, made of two id strings, a
 * NodeRelationType and a RelationMode, and builds it in three ways: the nested Builder, the static
 * of factories, and JSON through NodeRelationJson and fromJson. Builder tracks which required
 * values are set in a bit mask, and build refuses to finish until all three are present. If no
 * mode was given, the constructor takes the base class's relationMode value. The with methods
 * never change an instance; they return either the same object or a new copy, so instances can be
 * shared.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using com.fasterxml.jackson.annotation;
using com.fasterxml.jackson.databind.annotation;
using javax.annotation;

namespace com.draravan.jopt.config.types
{
	/// <summary>
	/// The attributes make the type ignore unknown JSON properties and treat parameters as non-null
	/// unless marked otherwise. Every public construction path rejects nulls, so all four fields
	/// below are non-null once an instance exists; equals and hashCode rely on this.
	/// </summary>
	[SourceFile("NodeRelation.java")]
	[ParametersAreNonnullByDefault(new object[] { (byte)64, "Ljavax/annotation/ParametersAreNonnullByDefault;" })]
	[JsonIgnoreProperties(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonIgnoreProperties;", "ignoreUnknown", true })]
	[CheckReturnValue(new object[] { (byte)64, "Ljavax/annotation/CheckReturnValue;" })]
	public sealed class NodeRelation : OptimizationConfigBase.NodeRelationBase
	{
		// Set once, in a constructor; the with methods make new objects rather than changing this
		// field.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string masterNodeIdValue;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string relatedNodeIdValue;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private NodeRelationType typeValue;

		// Optional in Builder but never null here, because the builder constructor falls back to
		// the base class value.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private global::com.draravan.jopt.member.unit.relation.node2node.AbstracNode2NodeRelation.RelationMode relationModeValue;

		[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "masterNodeId" })]
		public sealed override string masterNodeId()
		{
			return masterNodeIdValue;
		}

		[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "relatedNodeId" })]
		public sealed override string relatedNodeId()
		{
			return relatedNodeIdValue;
		}

		[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "relationMode" })]
		public sealed override global::com.draravan.jopt.member.unit.relation.node2node.AbstracNode2NodeRelation.RelationMode relationMode()
		{
			return relationModeValue;
		}

		[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "type" })]
		public sealed override NodeRelationType type()
		{
			return typeValue;
		}

		// The null access tag only picks the internal Builder constructor; its value is never
		// read.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static NodeRelation.Builder builder()
		{
			return new NodeRelation.Builder((BindingResourceConstraint.BuilderAccessTag)null);
		}

		// omitNullValues would hide null fields, but on a fully built instance all four are
		// non-null, so all four always appear.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override string toString()
		{
			global::com.google.common.@base.MoreObjects.ToStringHelper toStringHelper = global::com.google.common.@base.MoreObjects.toStringHelper("NodeRelation");
			return toStringHelper.omitNullValues().add("masterNodeId", (object)masterNodeIdValue).add("relatedNodeId", (object)relatedNodeIdValue).add("type", (object)typeValue).add("relationMode", (object)relationModeValue).toString();
		}

		// The tag parameter only makes this overload reachable from Builder.build; it is ignored
		// and the work goes to the private builder constructor.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Synthetic)]
		internal NodeRelation(NodeRelation.Builder builder, BindingResourceConstraint.BuilderAccessTag tag)
			: this(builder)
		{
		}

		// Reads the builder through its static accessors. The three required values are already
		// known to be non-null because build checked initBits.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private NodeRelation(NodeRelation.Builder builder)
		{
			masterNodeIdValue = NodeRelation.Builder.masterIdOf(builder);
			relatedNodeIdValue = NodeRelation.Builder.relatedIdOf(builder);
			typeValue = NodeRelation.Builder.typeOf(builder);
			// A builder with no mode uses base.relationMode() as the default, and requireNonNull
			// throws if that default is null too. Example:
			// builder().masterNodeId("a").relatedNodeId("b").type(t).build() gets the base class's
			// mode.
			relationModeValue = ((NodeRelation.Builder.modeOf(builder) == null) ? (global::com.draravan.jopt.member.unit.relation.node2node.AbstracNode2NodeRelation.RelationMode)global::java.util.Objects.requireNonNull((object)base.relationMode(), "relationMode") : NodeRelation.Builder.modeOf(builder));
		}

		// Assigns without null checks. Each caller passes either fields of an existing instance or
		// a value it has already passed through requireNonNull, so the non-null rule still holds.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private NodeRelation(NodeRelation copyOf, string masterNodeId, string relatedNodeId, NodeRelationType type, global::com.draravan.jopt.member.unit.relation.node2node.AbstracNode2NodeRelation.RelationMode relationMode)
		{
			this.masterNodeIdValue = masterNodeId;
			this.relatedNodeIdValue = relatedNodeId;
			this.typeValue = type;
			this.relationModeValue = relationMode;
		}

		// Backs the public four-argument of; each argument is null-checked, so of(null, ...)
		// throws NullPointerException with the parameter name as its message.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private NodeRelation(string masterNodeId, string relatedNodeId, NodeRelationType type, global::com.draravan.jopt.member.unit.relation.node2node.AbstracNode2NodeRelation.RelationMode relationMode)
		{
			masterNodeIdValue = (string)global::java.util.Objects.requireNonNull((object)masterNodeId, "masterNodeId");
			relatedNodeIdValue = (string)global::java.util.Objects.requireNonNull((object)relatedNodeId, "relatedNodeId");
			typeValue = (NodeRelationType)global::java.util.Objects.requireNonNull((object)type, "type");
			relationModeValue = (global::com.draravan.jopt.member.unit.relation.node2node.AbstracNode2NodeRelation.RelationMode)global::java.util.Objects.requireNonNull((object)relationMode, "relationMode");
		}

		// Compares all four fields by value. Calling equals directly on relationModeValue and the
		// id strings is only sound because those fields are never null.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool equalTo(NodeRelation anotherNodeRelation)
		{
			if (global::java.lang.String.instancehelper_equals(masterNodeIdValue, (object)anotherNodeRelation.masterNodeIdValue) && global::java.lang.String.instancehelper_equals(relatedNodeIdValue, (object)anotherNodeRelation.relatedNodeIdValue) && global::java.lang.Object.instancehelper_equals((object)typeValue, (object)anotherNodeRelation.typeValue) && relationModeValue.equals((object)anotherNodeRelation.relationModeValue))
			{
				return true;
			}
			return false;
		}

		// requireNonNull runs first, so a null value throws even though the comparison would
		// otherwise fail. An equal id returns this with no new object; any other id returns a copy
		// with only the master id changed.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public NodeRelation withMasterNodeId(string value)
		{
			return (global::java.lang.String.instancehelper_equals(masterNodeIdValue, global::java.util.Objects.requireNonNull((object)value, "masterNodeId"))) ? this : new NodeRelation(this, value, relatedNodeIdValue, typeValue, relationModeValue);
		}

		// Same pattern as withMasterNodeId: a null value throws, an equal value returns this,
		// anything else returns a copy.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public NodeRelation withRelatedNodeId(string value)
		{
			return (global::java.lang.String.instancehelper_equals(relatedNodeIdValue, global::java.util.Objects.requireNonNull((object)value, "relatedNodeId"))) ? this : new NodeRelation(this, masterNodeIdValue, value, typeValue, relationModeValue);
		}

		// The reference check runs before the null check, so on this instance withType(null) does
		// not return early and throws. A different but equal type still produces a new copy,
		// because only reference identity is tested.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public NodeRelation withType(NodeRelationType value)
		{
			if ((object)typeValue == (object)value)
			{
				return this;
			}
			NodeRelationType nodeRelationType = (NodeRelationType)global::java.util.Objects.requireNonNull((object)value, "type");
			return new NodeRelation(this, masterNodeIdValue, relatedNodeIdValue, nodeRelationType, relationModeValue);
		}

		// Unlike withType, a second equals test after the reference check lets an equal but
		// different mode object return this as well.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public NodeRelation withRelationMode(global::com.draravan.jopt.member.unit.relation.node2node.AbstracNode2NodeRelation.RelationMode value)
		{
			if ((object)relationModeValue == (object)value)
			{
				return this;
			}
			global::com.draravan.jopt.member.unit.relation.node2node.AbstracNode2NodeRelation.RelationMode relationMode = (global::com.draravan.jopt.member.unit.relation.node2node.AbstracNode2NodeRelation.RelationMode)global::java.util.Objects.requireNonNull((object)value, "relationMode");
			return (!relationModeValue.equals((object)relationMode)) ? new NodeRelation(this, masterNodeIdValue, relatedNodeIdValue, typeValue, relationMode) : this;
		}

		// Only another NodeRelation can compare equal. An object of some other NodeRelationBase
		// subclass is never equal, even with the same four values.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override bool equals([Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })] object @object)
		{
			if ((object)this == @object)
			{
				return true;
			}
			if (@object is NodeRelation && equalTo((NodeRelation)@object))
			{
				return true;
			}
			return false;
		}

		// Starts at 5381 and, for each field in order, does h += (h << 5) + fieldHash, which is h
		// * 33 + fieldHash. The constant 172192 is 5381 << 5 folded in. Example: if the master id
		// hash is 0, the first step gives 5381 + 172192 + 0 = 177573. Overflow wraps silently,
		// which is harmless for a hash. The field order matches equalTo.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override int hashCode()
		{
			int num = 5381 + (172192 + global::java.lang.String.instancehelper_hashCode(masterNodeIdValue));
			int num2 = num;
			int num3 = num + ((num2 << 5) + global::java.lang.String.instancehelper_hashCode(relatedNodeIdValue));
			num2 = num3;
			int num4 = num3 + ((num2 << 5) + global::java.lang.Object.instancehelper_hashCode((object)typeValue));
			num2 = num4;
			return num4 + ((num2 << 5) + relationModeValue.hashCode());
		}

		// Jackson's delegating creator first binds the JSON object into NodeRelationJson, then
		// passes it here. Absent properties stay null and are skipped, so a missing required id or
		// type makes build throw IllegalStateException, and a missing relationMode falls back to
		// the base default.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Obsolete]
		[global::java.lang.Deprecated(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
		[JsonCreator(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonCreator;", "mode", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonCreator+Mode, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "DELEGATING" } })]
		internal static NodeRelation fromJson(NodeRelationJson json)
		{
			NodeRelation.Builder builder = NodeRelation.builder();
			if (json.masterIdInput != null)
			{
				builder.masterNodeId(json.masterIdInput);
			}
			if (json.relatedIdInput != null)
			{
				builder.relatedNodeId(json.relatedIdInput);
			}
			if (json.typeInput != null)
			{
				builder.type(json.typeInput);
			}
			if ((object)json.modeInput != null)
			{
				builder.relationMode(json.modeInput);
			}
			return builder.build();
		}

		// Direct construction with no builder; all four arguments are mandatory and null-checked.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static NodeRelation of(string masterNodeId, string relatedNodeId, NodeRelationType type, global::com.draravan.jopt.member.unit.relation.node2node.AbstracNode2NodeRelation.RelationMode relationMode)
		{
			return new NodeRelation(masterNodeId, relatedNodeId, type, relationMode);
		}

		// Returns the argument itself if it is already a NodeRelation, since it is immutable. Any
		// other implementation is copied field by field through Builder.from, which throws on any
		// null accessor result.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static NodeRelation copyOf(OptimizationConfigBase.NodeRelationBase instance)
		{
			return (!(instance is NodeRelation)) ? builder().from(instance).build() : ((NodeRelation)instance);
		}

		// The three-argument form with no mode is handed to NodeRelationBase.of, so its result and
		// defaults come from that method.
		[HideFromJava(HideFromJavaFlags.Reflection | HideFromJavaFlags.StackWalk | HideFromJavaFlags.StackTrace)]
		[NameSig("<accessstub>0|of", "(Ljava.lang.String;Ljava.lang.String;Lcom.draravan.jopt.config.types.NodeRelationType;)Lcom.draravan.jopt.config.types.NodeRelation;")]
		public static NodeRelation of(string masterNodeId, string relatedNodeId, NodeRelationType type)
		{
			return OptimizationConfigBase.NodeRelationBase.of(masterNodeId, relatedNodeId, type);
		}

		// Mutable and meant for one thread to fill in and call build once. Setters return this so
		// calls can be chained, and setting a field twice just overwrites it.
		[SourceFile("NodeRelation.java")]
		public sealed class Builder : global::java.lang.Object
		{
			/// <summary>
			/// Each required field owns one bit in initBits: 1 for the master id, 2 for the related
			/// id and 4 for the type. relationMode has no bit because it is optional.
			/// </summary>
			private const long INIT_BIT_MASTER_NODE_ID = 1L;

			private const long INIT_BIT_RELATED_NODE_ID = 2L;

			private const long INIT_BIT_TYPE = 4L;

			/// <summary>
			/// Starts at 7 (all three bits set, so nothing supplied yet), and each required setter
			/// clears its own bit. build succeeds only when it reaches 0.
			/// </summary>
			private long initBits;

			[Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			private string masterNodeIdValue;

			[Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			private string relatedNodeIdValue;

			[Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			private NodeRelationType typeValue;

			[Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			private global::com.draravan.jopt.member.unit.relation.node2node.AbstracNode2NodeRelation.RelationMode relationModeValue;

			/// <summary>
			/// Example: only masterNodeId and type set leaves initBits = 2, so this throws with a
			/// message naming relatedNodeId.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public NodeRelation build()
			{
				if (initBits != 0)
				{
					string text = formatRequiredAttributesMessage();
					throw new global::java.lang.IllegalStateException(text);
				}
				return new NodeRelation(this, (BindingResourceConstraint.BuilderAccessTag)null);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "masterNodeId" })]
			public Builder masterNodeId(string masterNodeId)
			{
				masterNodeIdValue = (string)global::java.util.Objects.requireNonNull((object)masterNodeId, "masterNodeId");
				// -2 is ~1 in two's complement, so this clears only bit 1 and leaves the other
				// required bits as they were.
				initBits &= -2L;
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "relatedNodeId" })]
			public Builder relatedNodeId(string relatedNodeId)
			{
				relatedNodeIdValue = (string)global::java.util.Objects.requireNonNull((object)relatedNodeId, "relatedNodeId");
				// -3 is ~2 and clears only the related-id bit.
				initBits &= -3L;
				return this;
			}

			/// <summary>
			/// Clears no bit, because a mode is optional; a null argument is still rejected.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "relationMode" })]
			public Builder relationMode(global::com.draravan.jopt.member.unit.relation.node2node.AbstracNode2NodeRelation.RelationMode relationMode)
			{
				relationModeValue = (global::com.draravan.jopt.member.unit.relation.node2node.AbstracNode2NodeRelation.RelationMode)global::java.util.Objects.requireNonNull((object)relationMode, "relationMode");
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "type" })]
			public Builder type(NodeRelationType type)
			{
				typeValue = (NodeRelationType)global::java.util.Objects.requireNonNull((object)type, "type");
				// -5 is ~4 and clears only the type bit.
				initBits &= -5L;
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private Builder()
			{
				initBits = 7L;
			}

			/// <summary>
			/// Tests each bit in the same order as the setters and appends the list of missing
			/// names. Example: initBits = 5 gives "...not set [masterNodeId, type]".
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			private string formatRequiredAttributesMessage()
			{
				global::java.util.ArrayList arrayList = new global::java.util.ArrayList();
				if ((initBits & 1) != 0L)
				{
					arrayList.add((object)"masterNodeId");
				}
				if ((initBits & 2) != 0L)
				{
					arrayList.add((object)"relatedNodeId");
				}
				if ((initBits & 4) != 0L)
				{
					arrayList.add((object)"type");
				}
				return new global::java.lang.StringBuilder("Cannot build NodeRelation, some of required attributes are not set ").append((object)arrayList).toString();
			}

			/// <summary>
			/// Copies through the public setters so the null checks and bit clearing still apply.
			/// The source's relationMode result must be non-null as well, or this throws.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal Builder from(OptimizationConfigBase.NodeRelationBase instance)
			{
				global::java.util.Objects.requireNonNull((object)instance, "instance");
				masterNodeId(instance.masterNodeId());
				relatedNodeId(instance.relatedNodeId());
				type(instance.type());
				relationMode(instance.relationMode());
				return this;
			}

			/// <summary>
			/// Exists so a NodeRelation argument matches this overload and goes to the base-typed
			/// version.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public Builder from(NodeRelation instance)
			{
				return from((OptimizationConfigBase.NodeRelationBase)instance);
			}

			/// <summary>
			/// Static accessors let the outer class's constructor read the builder's private
			/// fields; they return whatever is stored, null included.
			/// </summary>
			[Modifiers(Modifiers.Static | Modifiers.Synthetic)]
			internal static string masterIdOf(Builder builder)
			{
				return builder.masterNodeIdValue;
			}

			[Modifiers(Modifiers.Static | Modifiers.Synthetic)]
			internal static string relatedIdOf(Builder builder)
			{
				return builder.relatedNodeIdValue;
			}

			[Modifiers(Modifiers.Static | Modifiers.Synthetic)]
			internal static NodeRelationType typeOf(Builder builder)
			{
				return builder.typeValue;
			}

			[Modifiers(Modifiers.Static | Modifiers.Synthetic)]
			internal static global::com.draravan.jopt.member.unit.relation.node2node.AbstracNode2NodeRelation.RelationMode modeOf(Builder builder)
			{
				return builder.relationModeValue;
			}

			/// <summary>
			/// Only route in from outside, used by NodeRelation.builder; the tag is ignored and the
			/// private constructor sets initBits to 7.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(Modifiers.Synthetic)]
			internal Builder(BindingResourceConstraint.BuilderAccessTag tag)
				: this()
			{
			}
		}

		// A holder that is only filled by JSON. Field auto-detection is turned off, so the only
		// way in is through the private setters below marked with JsonProperty. fromJson then
		// turns it into a real NodeRelation.
		[SourceFile("NodeRelation.java")]
		[JsonAutoDetect(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonAutoDetect;", "fieldVisibility", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonAutoDetect+Visibility, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "NONE" } })]
		[Obsolete]
		[JsonDeserialize(new object[] { (byte)64, "Lcom/fasterxml/jackson/databind/annotation/JsonDeserialize;" })]
		[global::java.lang.Deprecated(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
		internal sealed class NodeRelationJson : OptimizationConfigBase.NodeRelationBase
		{
			// Stays null when the JSON property is absent; fromJson reads that as not supplied.
			[Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			internal string masterIdInput;

			[Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			internal string relatedIdInput;

			[Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			internal NodeRelationType typeInput;

			[Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			internal global::com.draravan.jopt.member.unit.relation.node2node.AbstracNode2NodeRelation.RelationMode modeInput;

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal NodeRelationJson()
			{
			}

			// Stores the value without checks, so an explicit JSON null is treated the same as a
			// missing property.
			[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "masterNodeId" })]
			private void setMasterNodeId(string masterNodeId)
			{
				masterIdInput = masterNodeId;
			}

			[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "relatedNodeId" })]
			private void setRelatedNodeId(string relatedNodeId)
			{
				relatedIdInput = relatedNodeId;
			}

			[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "type" })]
			private void setType(NodeRelationType type)
			{
				typeInput = type;
			}

			[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "relationMode" })]
			private void setRelationMode(global::com.draravan.jopt.member.unit.relation.node2node.AbstracNode2NodeRelation.RelationMode relationMode)
			{
				modeInput = relationMode;
			}

			// The accessor overrides are there only to satisfy the base type. Each one throws
			// UnsupportedOperationException, so an instance of this class must never be passed to
			// copyOf or Builder.from.
			[MethodImpl(MethodImplOptions.NoInlining)]
			public sealed override string masterNodeId()
			{
				throw new global::java.lang.UnsupportedOperationException();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public sealed override string relatedNodeId()
			{
				throw new global::java.lang.UnsupportedOperationException();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public sealed override NodeRelationType type()
			{
				throw new global::java.lang.UnsupportedOperationException();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public sealed override global::com.draravan.jopt.member.unit.relation.node2node.AbstracNode2NodeRelation.RelationMode relationMode()
			{
				throw new global::java.lang.UnsupportedOperationException();
			}
		}
	}
}
