/*
 * Holds an immutable solution made of an optional header and a fixed list of routes, with
 * value-based equality, hashing and a readable string form. Instances come from the nested
 * Builder, from the static of and copyOf factories, or from JSON. For JSON, the data is first
 * bound into SolutionPayload, and fromJson then replays it through a Builder. The with-methods
 * never change the receiver; they return it unchanged when nothing differs, or otherwise a new
 * instance that shares the untouched field.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using IKVM.Runtime;

using com.google.common.collect;

using java.lang;

using java.util;
using static com.draravan.jopt.config.types.OptimizationConfigBase;

namespace com.draravan.jopt.config.types
{
	[SourceFile(null)]
	[javax.annotation.ParametersAreNonnullByDefaultAttribute(new object[] { (byte)64, "Ljavax/annotation/ParametersAreNonnullByDefault;" })]
	[javax.annotation.CheckReturnValueAttribute(new object[] { (byte)64, "Ljavax/annotation/CheckReturnValue;" })]
	public sealed partial class Solution : SolutionBase
	{
		// Never null once any constructor has run, so equals and hashCode call methods on it
		// directly.
		internal global::java.util.Optional headerValue;
		// Immutable, so later instances can share this list with the one they were copied from.
		internal global::com.google.common.collect.ImmutableList routeList;

		[com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "routes" })]
		public override ImmutableList routes()
		{
			return routeList;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Builder builder()
		{
			// The null argument only selects the tag-taking constructor, which ignores it.
			return new Builder(null);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Synthetic)]
		internal Solution(Builder builder, BindingResourceConstraint.BuilderAccessTag ignored): this(builder)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private Solution(Builder builder)
		{
			// Builds the list from the builder's current contents, so the builder can keep adding
			// routes for later builds without affecting this instance.
			this.routeList = Builder.GetRouteBuilder(builder).build();
			// When the builder never had a header set, headerOption is null and the header comes
			// from the base class's header() instead, which must not return null or construction
			// throws.
			headerValue = Builder.GetHeaderOption(builder) ?? (Optional) Objects.requireNonNull(base.header(), "header");
		}

		[com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "header" })]
		public sealed override Optional header()
		{
			return headerValue;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Solution withHeader(Optional header)
		{
			// The null check comes before the comparison so that a null argument fails with the
			// name "header" rather than being compared.
			header = (Optional) Objects.requireNonNull(header, "header");
			if (this.headerValue.equals(header))
			{
				return this;
			}

			// Reuses the existing route list as is; the first argument only selects the copying
			// constructor.
			return new Solution(this, header, routeList);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Solution withRoutes(params Route[] routes)
		{
			// Always builds a new instance, even when the array holds the same routes as now.
			ImmutableList newValue = ImmutableList.copyOf(routes);
			return new Solution(this, headerValue, newValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Solution withRoutes(Iterable routes)
		{
			// This is a reference check only: another iterable with equal routes still yields a
			// new instance holding a fresh copy.
			if ((object) this.routeList == routes)
			{
				return this;
			}

			ImmutableList newValue = ImmutableList.copyOf(routes);
			return new Solution(this, headerValue, newValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override bool equals([javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })] object obj)
		{
			if ((object) this == obj)
			{
				return true;
			}

			// Only another Solution can be equal; any other SolutionBase implementation compares
			// false even with the same contents.
			if (obj is Solution && equalTo((Solution) obj))
			{
				return true;
			}

			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool equalTo(Solution another)
		{
			if (headerValue.equals(another.headerValue) && routeList.equals(another.routeList))
			{
				return true;
			}

			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override int hashCode()
		{
			// Starts from 5381 and folds in each field as h = h * 33 + fieldHash, since h + (h <<
			// 5) equals 33h; with a header hash of 0, h becomes 177573 before the routes step.
			int h = 5381;
			h += (h << 5) + headerValue.hashCode();
			h += (h << 5) + routeList.hashCode();
			return h;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override string toString()
		{
			// omitNullValues has no effect here because neither field is null after construction.
			return com.google.common.@base.MoreObjects.toStringHelper("Solution").omitNullValues().add("header", headerValue).add("routes", routeList).toString();
		}

		[Obsolete]
		[java.lang.DeprecatedAttribute(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[com.fasterxml.jackson.annotation.JsonCreatorAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonCreator;", "mode", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonCreator+Mode, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "DELEGATING" } })]
		internal static Solution fromJson(SolutionPayload json)
		{
			// Going through the Builder applies the same header fallback and list copying as any
			// other construction path.
			Builder builder = Solution.builder();
			// Each field is copied only when not null, so a JSON null leaves the builder's default
			// for that field.
			if (json.headerValue != null)
			{
				builder.header(json.headerValue);
			}

			if (json.routeList != null)
			{
				builder.addAllRoutes(json.routeList);
			}

			return builder.build();
		}

		[SourceFile(null)]
		public sealed partial class Builder
		{
			internal global::java.util.Optional headerOption;
			/// <summary>
			/// The field initializer and the constructor both set this, so the builder starts with
			/// an empty list either way.
			/// </summary>
			internal global::com.google.common.collect.ImmutableList.Builder routeBuilder = global::com.google.common.collect.ImmutableList.builder();

			[MethodImpl(MethodImplOptions.NoInlining)]
			public Builder addAllRoutes(Iterable routes)
			{
				// Appends to what is already there; use routes(Iterable) to replace the contents
				// instead.
				this.routeBuilder.addAll(routes);
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public Solution build()
			{
				// No checks happen here; the Solution constructor applies the header fallback.
				return new Solution(this, null);
			}

			[com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "header" })]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public Builder header(Optional header)
			{
				// Rejects a null Optional, so the header can be made absent only with an empty
				// Optional and never with null.
				this.headerOption = (Optional) Objects.requireNonNull(header, "header");
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public Builder from(Solution instance)
			{
				return from((SolutionBase) instance);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal Builder from(SolutionBase instance)
			{
				// Copies the header and appends the routes, so routes already added to this
				// builder are kept ahead of the copied ones.
				Objects.requireNonNull(instance, "instance");
				header(instance.header());
				addAllRoutes(instance.routes());
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public Builder addRoutes(Route element)
			{
				routeBuilder.add(element);
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public Builder addRoutes(params Route[] elements)
			{
				routeBuilder.add(elements);
				return this;
			}

			[com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "routes" })]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public Builder routes(Iterable routes)
			{
				// Starts a fresh list builder, so the routes given here replace any that were
				// added before.
				this.routeBuilder = ImmutableList.builder();
				return addAllRoutes(routes);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private Builder()
			{
				routeBuilder = ImmutableList.builder();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(Modifiers.Synthetic)]
			internal Builder(BindingResourceConstraint.BuilderAccessTag ignored): this()
			{
			}

			[Modifiers(Modifiers.Static | Modifiers.Synthetic)]
			internal static ImmutableList.Builder GetRouteBuilder(Builder builder)
			{
				return builder.routeBuilder;
			}

			[Modifiers(Modifiers.Static | Modifiers.Synthetic)]
			internal static Optional GetHeaderOption(Builder builder)
			{
				return builder.headerOption;
			}
		}

		[Obsolete]
		[SourceFile(null)]
		[java.lang.DeprecatedAttribute(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
		[com.fasterxml.jackson.databind.annotation.JsonDeserializeAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/databind/annotation/JsonDeserialize;" })]
		[com.fasterxml.jackson.annotation.JsonAutoDetectAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonAutoDetect;", "fieldVisibility", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonAutoDetect+Visibility, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "NONE" } })]
		internal sealed partial class SolutionPayload : SolutionBase
		{
			// These defaults stand in for JSON properties that are missing from the input.
			internal global::java.util.Optional headerValue = global::java.util.Optional.empty();
			internal global::java.util.List routeList;

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal SolutionPayload()
			{
				// Starts with an empty list so fromJson copies no routes when the JSON has no
				// routes property.
				this.routeList = ImmutableList.of();
			}

			[com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "header" })]
			private void header(Optional header)
			{
				this.headerValue = header;
			}

			[com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "routes" })]
			private void routes(List routes)
			{
				this.routeList = routes;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public sealed override Optional header()
			{
				// This class only carries bound JSON values to fromJson, which reads the fields
				// directly, so the getters are not used and throw if called.
				throw new UnsupportedOperationException();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public sealed override List routes()
			{
				throw new UnsupportedOperationException();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Solution of(Optional header, Iterable routes)
		{
			// Unlike the Builder path, a null header here throws at once instead of falling back
			// to the base class's header().
			return new Solution(header, routes);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Solution of(Optional header, List routes)
		{
			return of(header, (Iterable) routes);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Solution copyOf(SolutionBase instance)
		{
			// An existing Solution is already immutable, so it is returned as is without copying.
			if (instance is Solution)
			{
				return (Solution) instance;
			}

			return builder().from(instance).build();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Bridge | Modifiers.Synthetic)]
		[com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "routes" })]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public List routesAsList()
		{
			// Exposes the same list through a List return type, for callers that expect routes as
			// a List.
			return routes();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SignatureAttribute("(Lcom/draravan/jopt/config/types/Solution;Ljava/util/Optional<Lcom/draravan/jopt/config/types/SolutionHeader;>;Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/config/types/Route;>;)V")]
 		private Solution(global::com.draravan.jopt.config.types.Solution instance, Optional header, ImmutableList routes)
		{
			// Assigns the fields without checks; callers pass an already checked Optional and an
			// immutable list.
			this.headerValue = header;
			this.routeList = routes;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SignatureAttribute("(Ljava/util/Optional<Lcom/draravan/jopt/config/types/SolutionHeader;>;Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/Route;>;)V")]
 		private Solution(Optional header, Iterable routes)
		{
			this.headerValue = (Optional) Objects.requireNonNull(header, "header");
			// Copies the routes into an immutable list, so later changes to the caller's iterable
			// do not reach this instance.
			this.routeList = ImmutableList.copyOf(routes);
		}
	}
}
