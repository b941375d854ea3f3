/*
 * Holds an immutable, optional pillar node and interns the empty case. The static constructor
 * creates one empty instance. Every creation path here (of, the with methods and Builder.build)
 * passes its result through validate, which hands back that shared instance whenever the new node
 * equals it. Inside the object a null pillar node means absent, and pillarNode exposes it as an
 * Optional. JSON input arrives through EventNodeJsonData, which Jackson fills via its setter;
 * fromJson then copies the Optional into a Builder before building.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime;
using IKVM.Runtime;
using IKVM.Attributes;

namespace com.draravan.jopt.config.types
{
	/// <summary>
	/// Immutable wrapper around an optional pillar node. The factories and the Builder in this
	/// class return the shared INSTANCE for any empty node, so empty nodes made through them are
	/// the same object.
	/// </summary>
	[global::javax.annotation.ParametersAreNonnullByDefaultAttribute(new object[] { (byte)64, "Ljavax/annotation/ParametersAreNonnullByDefault;" })]
	[global::javax.annotation.CheckReturnValueAttribute(new object[] { (byte)64, "Ljavax/annotation/CheckReturnValue;" })]
	public sealed class EventNode : OptimizationConfigBase.EventNodeBase
	{
		// Null means absent; pillarNode wraps it with Optional.ofNullable, so callers see
		// Optional.empty() rather than null.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[global::javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
		private global::com.draravan.jopt.config.types.EventPillarNode pillarNodeValue;

		// The shared empty node, set once by the static constructor and returned by of() and by
		// validate for any node equal to it.
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static global::com.draravan.jopt.config.types.EventNode INSTANCE;

		// Has no body, so Builder.build never rejects its input; an empty builder simply yields
		// INSTANCE.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void CheckBuildPreconditions()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/Optional<Lcom/draravan/jopt/config/types/EventPillarNode;>;")]
		[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "pillarNode" })]
		public sealed override global::java.util.Optional pillarNode()
		{
			return global::java.util.Optional.ofNullable(pillarNodeValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/Optional<+Lcom/draravan/jopt/config/types/EventPillarNode;>;)Lcom/draravan/jopt/config/types/EventNode;")]
		public static global::com.draravan.jopt.config.types.EventNode of(global::java.util.Optional o)
		{
			// An empty Optional gives a node with no pillar node, which validate replaces with
			// INSTANCE; a present value yields a new instance.
			return validate(new global::com.draravan.jopt.config.types.EventNode(o));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Synthetic)]
		internal EventNode(global::com.draravan.jopt.config.types.EventNode original, global::com.draravan.jopt.config.types.EventPillarNode pillarNode, BindingResourceConstraint.BuilderAccessTag accessTag)
		    : this(original, pillarNode)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Static | Modifiers.Synthetic)]
		internal static global::com.draravan.jopt.config.types.EventNode ResolveCanonical(global::com.draravan.jopt.config.types.EventNode instance)
		{
			// Hook used by Builder.build that only runs validate.
			return validate(instance);
		}

		// Called only by the static constructor, to make the empty instance.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private EventNode()
		{
			pillarNodeValue = default;
		}

		// original is not read; pillarNode may be null, meaning absent.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private EventNode(global::com.draravan.jopt.config.types.EventNode original, [global::javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })] global::com.draravan.jopt.config.types.EventPillarNode pillarNode)
		{
			pillarNodeValue = pillarNode;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/Optional<+Lcom/draravan/jopt/config/types/EventPillarNode;>;)V")]
		private EventNode(global::java.util.Optional pillarNode)
		{
			// Unwraps the Optional, storing null when it is empty.
			pillarNodeValue = (global::com.draravan.jopt.config.types.EventPillarNode)pillarNode.orElse(default);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static global::com.draravan.jopt.config.types.EventNode.Builder builder()
		{
			return new global::com.draravan.jopt.config.types.EventNode.Builder((BindingResourceConstraint.BuilderAccessTag)null);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool equalTo(global::com.draravan.jopt.config.types.EventNode other)
		{
			// Objects.equals treats two null pillar nodes as equal, which is how an empty node is
			// recognised as equal to INSTANCE.
			return global::java.util.Objects.equals((object)pillarNodeValue, (object)other.pillarNodeValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static global::com.draravan.jopt.config.types.EventNode validate(global::com.draravan.jopt.config.types.EventNode instance)
		{
			// Interning step. While INSTANCE is still null, during the static constructor, the new
			// instance is returned as is and becomes INSTANCE. Afterwards any empty node is
			// swapped for INSTANCE and the argument is dropped.
			if ((object)INSTANCE != null && INSTANCE.equalTo(instance))
			{
				return INSTANCE;
			}
			return instance;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public global::com.draravan.jopt.config.types.EventNode withPillarNode(global::com.draravan.jopt.config.types.EventPillarNode epn)
		{
			// Rejects null, so this overload can only set a value; clearing goes through the
			// Optional overload. The reference comparison lets the same pillar node return this
			// without allocation.
			epn = (global::com.draravan.jopt.config.types.EventPillarNode)global::java.util.Objects.requireNonNull((object)epn, "pillarNode");
			if ((object)pillarNodeValue == (object)epn)
			{
				return this;
			}
			return validate(new global::com.draravan.jopt.config.types.EventNode(this, epn));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/Optional<+Lcom/draravan/jopt/config/types/EventPillarNode;>;)Lcom/draravan/jopt/config/types/EventNode;")]
		public global::com.draravan.jopt.config.types.EventNode withPillarNode(global::java.util.Optional o)
		{
			// An empty Optional maps to null. On a node that is already empty this returns this;
			// on a filled node it builds an empty one, which validate turns into INSTANCE.
			global::com.draravan.jopt.config.types.EventPillarNode pillarNode = (global::com.draravan.jopt.config.types.EventPillarNode)o.orElse(default);
			if ((object)pillarNodeValue == (object)pillarNode)
			{
				return this;
			}
			return validate(new global::com.draravan.jopt.config.types.EventNode(this, pillarNode));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override bool equals([global::javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })] object obj)
		{
			if ((object)this == obj)
			{
				return true;
			}
			if (obj is global::com.draravan.jopt.config.types.EventNode && equalTo((global::com.draravan.jopt.config.types.EventNode)obj))
			{
				return true;
			}
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override int hashCode()
		{
			// Objects.hashCode gives 0 for null, so INSTANCE and every empty node hash to 5381 +
			// 172192 = 177573.
			return 5381 + (172192 + global::java.util.Objects.hashCode((object)pillarNodeValue));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override string toString()
		{
			// omitNullValues drops the absent pillar node, so the empty node prints as
			// EventNode{}.
			return global::com.google.common.@base.MoreObjects.toStringHelper("EventNode").omitNullValues().@add("pillarNode", (object)pillarNodeValue).toString();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::System.Obsolete]
		[global::java.lang.DeprecatedAttribute(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
		[global::com.fasterxml.jackson.annotation.JsonCreatorAttribute(new object[]
		{
		(byte)64, "Lcom/fasterxml/jackson/annotation/JsonCreator;", "mode", new object[]
		{
		(byte)101, "Lcom/fasterxml/jackson/annotation/JsonCreator$Mode;", "DELEGATING"
		}
		}) ]
		internal static global::com.draravan.jopt.config.types.EventNode fromJson(global::com.draravan.jopt.config.types.EventNode.EventNodeJsonData json)
		{
			// Jackson binds the JSON into EventNodeJsonData first. The holder starts with
			// Optional.empty(), so a missing property passes an empty Optional and build returns
			// INSTANCE; a null stored by the setter skips the call and leaves the builder empty,
			// with the same result.
			global::com.draravan.jopt.config.types.EventNode.Builder instanceBuilder = builder();
			if ((object)json.pillarNodeInput != null)
			{
				instanceBuilder.pillarNode((global::java.util.Optional)json.pillarNodeInput);
			}
			return instanceBuilder.build();
		}

		public static global::com.draravan.jopt.config.types.EventNode of()
		{
			// Returns the shared empty node without allocating.
			return INSTANCE;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static global::com.draravan.jopt.config.types.EventNode copyOf(OptimizationConfigBase.EventNodeBase instance)
		{
			// An EventNode is returned as is. Other base implementations are copied through the
			// Builder, which keeps their pillar node only when it is present.
			if ((object)instance is global::com.draravan.jopt.config.types.EventNode)
			{
				return (global::com.draravan.jopt.config.types.EventNode)(object)instance;
			}
			return builder().@from(instance).build();
		}

		static EventNode()
		{
			// Runs validate while INSTANCE is still null, so the interning check there is skipped
			// and the fresh empty node is stored.
			INSTANCE = validate(new global::com.draravan.jopt.config.types.EventNode());
		}

		// Has no required values, unlike the ElementConnection builder: an untouched Builder
		// builds INSTANCE.
		public sealed class Builder : object
		{
			[global::javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			private global::com.draravan.jopt.config.types.EventPillarNode pillarNodeValue;

			[MethodImpl(MethodImplOptions.NoInlining)]
			private Builder()
			{
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal global::com.draravan.jopt.config.types.EventNode.Builder @from(OptimizationConfigBase.EventNodeBase instance)
			{
				global::java.util.Objects.requireNonNull((object)instance, "instance");
				global::java.util.Optional existing;
				// Only a present value is copied; an empty source leaves whatever this Builder
				// already held rather than clearing it.
				if ((existing = instance.pillarNode()).isPresent())
				{
					pillarNode(existing);
				}
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("(Ljava/util/Optional<+Lcom/draravan/jopt/config/types/EventPillarNode;>;)Lcom/draravan/jopt/config/types/EventNode$Builder;")]
			[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "pillarNode" })]
			public global::com.draravan.jopt.config.types.EventNode.Builder pillarNode(global::java.util.Optional o)
			{
				// Accepts an empty Optional and clears the stored value; the EventPillarNode
				// overload below rejects null instead.
				pillarNodeValue = (global::com.draravan.jopt.config.types.EventPillarNode)o.orElse(default);
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public global::com.draravan.jopt.config.types.EventNode.Builder @from(global::com.draravan.jopt.config.types.EventNode en)
			{
				return this.@from((OptimizationConfigBase.EventNodeBase)en);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public global::com.draravan.jopt.config.types.EventNode.Builder pillarNode(global::com.draravan.jopt.config.types.EventPillarNode epn)
			{
				pillarNodeValue = (global::com.draravan.jopt.config.types.EventPillarNode)global::java.util.Objects.requireNonNull((object)epn, "pillarNode");
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public global::com.draravan.jopt.config.types.EventNode build()
			{
				global::com.draravan.jopt.config.types.EventNode.CheckBuildPreconditions();
				// Each build creates a node from the current value and passes it through
				// ResolveCanonical, so an empty result comes back as INSTANCE while a filled one
				// is a new object.
				return global::com.draravan.jopt.config.types.EventNode.ResolveCanonical(new global::com.draravan.jopt.config.types.EventNode(default, pillarNodeValue, default));
			}

			/// <summary>
			/// Access-tag constructor used by builder(); the tag is not read.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(Modifiers.Synthetic)]
			internal Builder(BindingResourceConstraint.BuilderAccessTag accessTag)
			    : this()
			{
			}
		}

		// Holder used only for JSON input. Type ids and automatic field detection are both off, so
		// the single value arrives only through setPillarNode.
		[Obsolete]
		[global::java.lang.DeprecatedAttribute(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
		[global::com.fasterxml.jackson.databind.annotation.JsonDeserializeAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/databind/annotation/JsonDeserialize;" })]
		[global::com.fasterxml.jackson.annotation.JsonTypeInfoAttribute(new object[]
		{
		(byte)64, "Lcom/fasterxml/jackson/annotation/JsonTypeInfo;", "use", new object[]
		{
		(byte)101, "Lcom/fasterxml/jackson/annotation/JsonTypeInfo$Id;", "NONE"
		}
		}) ]
		[global::com.fasterxml.jackson.annotation.JsonAutoDetectAttribute(new object[]
		{
		(byte)64, "Lcom/fasterxml/jackson/annotation/JsonAutoDetect;", "fieldVisibility", new object[]
		{
		(byte)101, "Lcom/fasterxml/jackson/annotation/JsonAutoDetect$Visibility;", "NONE"
		}
		}) ]
		internal sealed class EventNodeJsonData : OptimizationConfigBase.EventNodeBase
		{
			[global::javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			[Signature("Ljava/util/Optional<Lcom/draravan/jopt/config/types/EventPillarNode;>;")]
			internal global::java.util.Optional pillarNodeInput;

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal EventNodeJsonData()
			{
				// Starts as Optional.empty(), so a JSON object without pillarNode still gives
				// fromJson a non-null input.
				pillarNodeInput = global::java.util.Optional.empty();
			}

			[Signature("(Ljava/util/Optional<Lcom/draravan/jopt/config/types/EventPillarNode;>;)V")]
			[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "pillarNode" })]
			private void setPillarNode(global::java.util.Optional pillarNode)
			{
				// Stores whatever Jackson passes, without checks; fromJson skips the value if it
				// is null.
				pillarNodeInput = pillarNode;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("()Ljava/util/Optional<Lcom/draravan/jopt/config/types/EventPillarNode;>;")]
			public sealed override global::java.util.Optional pillarNode()
			{
				// Not meant to be called on the holder and always throws
				// UnsupportedOperationException; fromJson reads pillarNodeInput directly.
				throw new global::java.lang.UnsupportedOperationException();
			}
		}
	}
}
