/*
 * Holds an immutable optimization setup: lists of nodes, resources, node relations and element
 * connections, four optional parts, and two maps derived once during construction. Instances come
 * from the static `of` factories, the strict `Builder`, `copyOf`, the `with…` copy methods, or
 * Jackson. Jackson fills an `OptimizationConfigJson` holder that `fromJson` feeds into a
 * `Builder`. Every one of these paths ends in `validate`, which runs the inherited `check` before
 * the instance is returned. While a constructor runs, a `LazyMapInitializer` computes both maps
 * from the base class and reports re-entrant cycles. It is then discarded, so later reads return
 * the stored maps.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

using com.fasterxml.jackson.annotation;
using com.fasterxml.jackson.databind.annotation;
using com.google.common.@base;
using javax.annotation;
using java.time;

namespace com.draravan.jopt.config.types
{
	/// <summary>
	/// Sealed value class: all state is set in the two private constructors, and the copy methods
	/// return new instances instead of changing fields.
	/// </summary>
	[ParametersAreNonnullByDefault]
	[CheckReturnValue]
	public sealed class OptimizationConfig : OptimizationConfigBase
	{
		/// <summary>
		/// The four list fields are Guava immutable lists, so their contents cannot change after
		/// construction; accessors hand out the same list objects.
		/// </summary>
		private readonly com.google.common.collect.ImmutableList nodesValue;
		private readonly com.google.common.collect.ImmutableList resourcesValue;
		private readonly com.google.common.collect.ImmutableList nodeRelationsValue;
		private readonly com.google.common.collect.ImmutableList elementConnectionsValue;
		/// <summary>
		/// Absent optional parts are stored as null here and are wrapped back into `Optional` by
		/// their accessors, so null and empty `Optional` mean the same thing.
		/// </summary>
		private readonly OptimizationOptions optimizationOptionsValue;
		private readonly CoreBuildOptions coreBuildOptionsValue;
		private readonly Solution solutionValue;
		private readonly object extensionValue;
		/// <summary>
		/// Both map fields are filled once in each constructor, from the base class's
		/// `resourcesMap` and `nodesMap`, after every other field is assigned.
		/// </summary>
		private readonly com.google.common.collect.ImmutableMap resourcesMapValue;
		private readonly com.google.common.collect.ImmutableMap nodesMapValue;
		/// <summary>
		/// Non-null only inside a constructor. The map accessors check it to decide between asking
		/// the initializer and returning the stored map.
		/// </summary>
		private volatile OptimizationConfig.LazyMapInitializer initShim;

		[JsonProperty("optimizationOptions")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override java.util.Optional optimizationOptions()
		{
			// A null field becomes `Optional.empty()`, so callers never see null.
			return java.util.Optional.ofNullable((object)optimizationOptionsValue);
		}

		[JsonProperty("elementConnections")]
		public override com.google.common.collect.ImmutableList elementConnections()
		{
			return elementConnectionsValue;
		}

		[JsonProperty("nodeRelations")]
		public override com.google.common.collect.ImmutableList nodeRelations()
		{
			return nodeRelationsValue;
		}

		[JsonProperty("nodes")]
		public override com.google.common.collect.ImmutableList nodes()
		{
			return nodesValue;
		}

		[JsonProperty("coreBuildOptions")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override java.util.Optional coreBuildOptions()
		{
			return java.util.Optional.ofNullable((object)coreBuildOptionsValue);
		}

		[JsonProperty("resources")]
		public override com.google.common.collect.ImmutableList resources()
		{
			return resourcesValue;
		}

		[JsonProperty("solution")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override java.util.Optional solution()
		{
			return java.util.Optional.ofNullable((object)solutionValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static OptimizationConfig.Builder builder()
		{
			return new OptimizationConfig.Builder();
		}

		/// <summary>
		/// Used by the `of` factories. `ImmutableList.copyOf` takes a snapshot of each iterable, so
		/// later changes to the caller's collections do not reach this instance, and null elements
		/// are rejected with `NullPointerException`. Each empty `Optional` becomes a null field.
		/// </summary>
		private OptimizationConfig(java.lang.Iterable nodeList, java.lang.Iterable resList, java.lang.Iterable nRelList, java.lang.Iterable elCList, java.util.Optional optOptions, java.util.Optional cBOptions, java.util.Optional solution, java.util.Optional ext)
		{
			// The initializer must exist before the maps are computed, so that map accessors
			// called from the base computation reach it instead of the still-unset map fields.
			initShim = new OptimizationConfig.LazyMapInitializer(this);
			System.Threading.Thread.MemoryBarrier();
			nodesValue = com.google.common.collect.ImmutableList.copyOf(nodeList);
			resourcesValue = com.google.common.collect.ImmutableList.copyOf(resList);
			nodeRelationsValue = com.google.common.collect.ImmutableList.copyOf(nRelList);
			elementConnectionsValue = com.google.common.collect.ImmutableList.copyOf(elCList);
			optimizationOptionsValue = (OptimizationOptions)optOptions.orElse((object)null);
			coreBuildOptionsValue = (CoreBuildOptions)cBOptions.orElse((object)null);
			solutionValue = (Solution)solution.orElse((object)null);
			extensionValue = ext.orElse((object)null);
			// Computed only after every other field is set, so any field the base map computation
			// reads is already assigned; the resources map is built before the nodes map.
			resourcesMapValue = initShim.GetResourcesMap();
			nodesMapValue = initShim.GetNodesMap();
			// Clearing the initializer switches `resourcesMap` and `nodesMap` over to the stored
			// fields for the rest of the object's life.
			initShim = null;
			System.Threading.Thread.MemoryBarrier();
		}

		/// <summary>
		/// Used by the `with…` methods and `Builder.build`. The lists arrive already immutable and
		/// are stored without copying, and the optional parts arrive as nullable raw values. The
		/// maps are recomputed from the new field values, as in the other constructor.
		/// </summary>
		private OptimizationConfig(OptimizationConfig original, com.google.common.collect.ImmutableList nodeList, com.google.common.collect.ImmutableList resList, com.google.common.collect.ImmutableList nRelList, com.google.common.collect.ImmutableList elCList, [Nullable] OptimizationOptions optOptions, [Nullable] CoreBuildOptions cBOptions, [Nullable] Solution solution, [Nullable] object ext)
		{
			initShim = new OptimizationConfig.LazyMapInitializer(this);
			System.Threading.Thread.MemoryBarrier();
			nodesValue = nodeList;
			resourcesValue = resList;
			nodeRelationsValue = nRelList;
			elementConnectionsValue = elCList;
			optimizationOptionsValue = optOptions;
			coreBuildOptionsValue = cBOptions;
			solutionValue = solution;
			extensionValue = ext;
			resourcesMapValue = initShim.GetResourcesMap();
			nodesMapValue = initShim.GetNodesMap();
			initShim = null;
			System.Threading.Thread.MemoryBarrier();
		}

		/// <summary>
		/// Field-by-field comparison, including the derived maps. Lists and maps use their own
		/// `equals`, and nullable parts use `Objects.equals`, so two absent values compare equal.
		/// </summary>
		private bool equalTo(OptimizationConfig optimizationConfig)
		{
			return nodesValue.equals((object)optimizationConfig.nodesValue) && resourcesValue.equals((object)optimizationConfig.resourcesValue) && nodeRelationsValue.equals((object)optimizationConfig.nodeRelationsValue) && elementConnectionsValue.equals((object)optimizationConfig.elementConnectionsValue) && java.util.Objects.equals((object)optimizationOptionsValue, (object)optimizationConfig.optimizationOptionsValue) && java.util.Objects.equals((object)coreBuildOptionsValue, (object)optimizationConfig.coreBuildOptionsValue) && java.util.Objects.equals((object)solutionValue, (object)optimizationConfig.solutionValue) && java.util.Objects.equals(extensionValue, optimizationConfig.extensionValue) && resourcesMapValue.equals((object)optimizationConfig.resourcesMapValue) && nodesMapValue.equals((object)optimizationConfig.nodesMapValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static OptimizationConfig of(java.lang.Iterable nodes, java.lang.Iterable resources, java.lang.Iterable nodeRelations, java.lang.Iterable elementConnections, java.util.Optional optimizationOptions, java.util.Optional coreBuildOptions, java.util.Optional solution, java.util.Optional @extension)
		{
			// Snapshots the arguments in the constructor, then runs `check` before the instance is
			// returned.
			return OptimizationConfig.validate(new OptimizationConfig(nodes, resources, nodeRelations, elementConnections, optimizationOptions, coreBuildOptions, solution, @extension));
		}

		/// <summary>
		/// Every creation path goes through here, so a failing `check` is thrown from `of`,
		/// `build`, `copyOf`, `fromJson` and every `with…` method that builds a new instance.
		/// </summary>
		private static OptimizationConfig validate(OptimizationConfig optimizationConfig)
		{
			optimizationConfig.check();
			return optimizationConfig;
		}

		[JsonProperty("extension")]
		public sealed override java.util.Optional extension()
		{
			return java.util.Optional.ofNullable(extensionValue);
		}

		[JsonProperty("resourcesMap")]
		[JsonIgnore]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override com.google.common.collect.ImmutableMap resourcesMap()
		{
			// The field is read once into a local so that the null test and the call use the same
			// reference. When the local is non-null the call happened during construction, and the
			// initializer computes the map on demand and detects cycles.
			OptimizationConfig.LazyMapInitializer bLInstance = initShim;
			if (bLInstance != null)
			{
				return bLInstance.GetResourcesMap();
			}
			return resourcesMapValue;
		}

		[JsonProperty("nodesMap")]
		[JsonIgnore]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override com.google.common.collect.ImmutableMap nodesMap()
		{
			OptimizationConfig.LazyMapInitializer bLInstance = initShim;
			if (bLInstance != null)
			{
				return bLInstance.GetNodesMap();
			}
			return nodesMapValue;
		}

		/// <summary>
		/// The array overload always creates and validates a new instance, even when the array
		/// holds the same nodes as the current list.
		/// </summary>
		public OptimizationConfig withNodes(params Node[] nodes)
		{
			com.google.common.collect.ImmutableList nodes2 = (com.google.common.collect.ImmutableList)com.google.common.collect.ImmutableList.copyOf(nodes);
			return OptimizationConfig.validate(new OptimizationConfig(this, (com.google.common.collect.ImmutableList)nodes2, resourcesValue, nodeRelationsValue, elementConnectionsValue, optimizationOptionsValue, coreBuildOptionsValue, solutionValue, extensionValue));
		}

		public OptimizationConfig withNodes(java.lang.Iterable nodes)
		{
			// A reference comparison only. Passing back the list returned by `nodes()` returns
			// `this` unchanged, but an equal, distinct list still produces a new validated
			// instance.
			if (nodesValue == nodes)
			{
				return this;
			}
			com.google.common.collect.ImmutableList nodes2 = (com.google.common.collect.ImmutableList)com.google.common.collect.ImmutableList.copyOf(nodes);
			return OptimizationConfig.validate(new OptimizationConfig(this, (com.google.common.collect.ImmutableList)nodes2, resourcesValue, nodeRelationsValue, elementConnectionsValue, optimizationOptionsValue, coreBuildOptionsValue, solutionValue, extensionValue));
		}

		/// <summary>
		/// Like the node overloads: the varargs form always rebuilds, and the iterable form below
		/// skips the rebuild only for the identical list object.
		/// </summary>
		public OptimizationConfig withResources(params Resource[] resources)
		{
			com.google.common.collect.ImmutableList resources2 = (com.google.common.collect.ImmutableList)com.google.common.collect.ImmutableList.copyOf(resources);
			return OptimizationConfig.validate(new OptimizationConfig(this, nodesValue, (com.google.common.collect.ImmutableList)resources2, nodeRelationsValue, elementConnectionsValue, optimizationOptionsValue, coreBuildOptionsValue, solutionValue, extensionValue));
		}

		public OptimizationConfig withResources(java.lang.Iterable resources)
		{
			if (resourcesValue == resources)
			{
				return this;
			}
			com.google.common.collect.ImmutableList resources2 = (com.google.common.collect.ImmutableList)com.google.common.collect.ImmutableList.copyOf(resources);
			return OptimizationConfig.validate(new OptimizationConfig(this, nodesValue, (com.google.common.collect.ImmutableList)resources2, nodeRelationsValue, elementConnectionsValue, optimizationOptionsValue, coreBuildOptionsValue, solutionValue, extensionValue));
		}

		/// <summary>
		/// Same pattern for node relations; only the relations list changes, and the maps are
		/// recomputed.
		/// </summary>
		public OptimizationConfig withNodeRelations(params NodeRelation[] nodeRelations)
		{
			com.google.common.collect.ImmutableList nodeRelations2 = (com.google.common.collect.ImmutableList)com.google.common.collect.ImmutableList.copyOf(nodeRelations);
			return OptimizationConfig.validate(new OptimizationConfig(this, nodesValue, resourcesValue, (com.google.common.collect.ImmutableList)nodeRelations2, elementConnectionsValue, optimizationOptionsValue, coreBuildOptionsValue, solutionValue, extensionValue));
		}

		public OptimizationConfig withNodeRelations(java.lang.Iterable nodeRelations)
		{
			if (nodeRelationsValue == nodeRelations)
			{
				return this;
			}
			com.google.common.collect.ImmutableList nodeRelations2 = (com.google.common.collect.ImmutableList)com.google.common.collect.ImmutableList.copyOf(nodeRelations);
			return OptimizationConfig.validate(new OptimizationConfig(this, nodesValue, resourcesValue, (com.google.common.collect.ImmutableList)nodeRelations2, elementConnectionsValue, optimizationOptionsValue, coreBuildOptionsValue, solutionValue, extensionValue));
		}

		/// <summary>
		/// Same pattern for element connections; every other field is carried over as it is.
		/// </summary>
		public OptimizationConfig withElementConnections(params ElementConnection[] elementConnections)
		{
			com.google.common.collect.ImmutableList elementConnections2 = (com.google.common.collect.ImmutableList)com.google.common.collect.ImmutableList.copyOf(elementConnections);
			return OptimizationConfig.validate(new OptimizationConfig(this, nodesValue, resourcesValue, nodeRelationsValue, (com.google.common.collect.ImmutableList)elementConnections2, optimizationOptionsValue, coreBuildOptionsValue, solutionValue, extensionValue));
		}

		public OptimizationConfig withElementConnections(java.lang.Iterable elementConnections)
		{
			if (elementConnectionsValue == elementConnections)
			{
				return this;
			}
			com.google.common.collect.ImmutableList elementConnections2 = (com.google.common.collect.ImmutableList)com.google.common.collect.ImmutableList.copyOf(elementConnections);
			return OptimizationConfig.validate(new OptimizationConfig(this, nodesValue, resourcesValue, nodeRelationsValue, (com.google.common.collect.ImmutableList)elementConnections2, optimizationOptionsValue, coreBuildOptionsValue, solutionValue, extensionValue));
		}

		public OptimizationConfig withOptimizationOptions(OptimizationOptions oo)
		{
			// Passing null throws `NullPointerException` with message "optimizationOptions". To
			// clear the value, use the `Optional` overload with an empty `Optional`.
			oo = (OptimizationOptions)java.util.Objects.requireNonNull((object)oo, "optimizationOptions");
			if (optimizationOptionsValue == oo)
			{
				return this;
			}
			return OptimizationConfig.validate(new OptimizationConfig(this, nodesValue, resourcesValue, nodeRelationsValue, elementConnectionsValue, (OptimizationOptions)oo, coreBuildOptionsValue, solutionValue, extensionValue));
		}

		public OptimizationConfig withOptimizationOptions(java.util.Optional o)
		{
			// An empty `Optional` turns into null, which clears the part. If the part is already
			// absent, the null-to-null identity test returns `this`.
			OptimizationOptions optimizationOptions = (OptimizationOptions)o.orElse((object)null);
			if (optimizationOptionsValue == optimizationOptions)
			{
				return this;
			}
			return OptimizationConfig.validate(new OptimizationConfig(this, nodesValue, resourcesValue, nodeRelationsValue, elementConnectionsValue, optimizationOptions, coreBuildOptionsValue, solutionValue, extensionValue));
		}

		public OptimizationConfig withCoreBuildOptions(CoreBuildOptions cbo)
		{
			// Same contract as `withOptimizationOptions`: null is rejected here, and clearing goes
			// through the `Optional` overload.
			cbo = (CoreBuildOptions)java.util.Objects.requireNonNull((object)cbo, "coreBuildOptions");
			if (coreBuildOptionsValue == cbo)
			{
				return this;
			}
			return OptimizationConfig.validate(new OptimizationConfig(this, nodesValue, resourcesValue, nodeRelationsValue, elementConnectionsValue, optimizationOptionsValue, (CoreBuildOptions)cbo, solutionValue, extensionValue));
		}

		public OptimizationConfig withCoreBuildOptions(java.util.Optional o)
		{
			// Empty clears the core build options; the same reference returns `this` without
			// revalidating.
			CoreBuildOptions coreBuildOptions = (CoreBuildOptions)o.orElse((object)null);
			if (coreBuildOptionsValue == coreBuildOptions)
			{
				return this;
			}
			return OptimizationConfig.validate(new OptimizationConfig(this, nodesValue, resourcesValue, nodeRelationsValue, elementConnectionsValue, optimizationOptionsValue, coreBuildOptions, solutionValue, extensionValue));
		}

		public OptimizationConfig withSolution(Solution s)
		{
			// A null solution is rejected with message "solution"; an identical solution object
			// returns `this`.
			s = (Solution)java.util.Objects.requireNonNull((object)s, "solution");
			if (solutionValue == s)
			{
				return this;
			}
			return OptimizationConfig.validate(new OptimizationConfig(this, nodesValue, resourcesValue, nodeRelationsValue, elementConnectionsValue, optimizationOptionsValue, coreBuildOptionsValue, (Solution)s, extensionValue));
		}

		public OptimizationConfig withSolution(java.util.Optional o)
		{
			// Empty clears the solution; otherwise a new validated instance carries the unwrapped
			// value.
			Solution solution = (Solution)o.orElse((object)null);
			if (solutionValue == solution)
			{
				return this;
			}
			return OptimizationConfig.validate(new OptimizationConfig(this, nodesValue, resourcesValue, nodeRelationsValue, elementConnectionsValue, optimizationOptionsValue, coreBuildOptionsValue, solution, extensionValue));
		}

		public OptimizationConfig withExtension(object obj)
		{
			// The extension is untyped, so any non-null object is accepted; the identity test
			// avoids rebuilding for the same reference.
			obj = java.util.Objects.requireNonNull(obj, "extension");
			if (extensionValue == obj)
			{
				return this;
			}
			return OptimizationConfig.validate(new OptimizationConfig(this, nodesValue, resourcesValue, nodeRelationsValue, elementConnectionsValue, optimizationOptionsValue, coreBuildOptionsValue, solutionValue, obj));
		}

		public OptimizationConfig withExtension(java.util.Optional o)
		{
			// Empty clears the extension; the value is stored as the raw object taken from the
			// `Optional`.
			object obj = o.orElse((object)null);
			if (extensionValue == obj)
			{
				return this;
			}
			return OptimizationConfig.validate(new OptimizationConfig(this, nodesValue, resourcesValue, nodeRelationsValue, elementConnectionsValue, optimizationOptionsValue, coreBuildOptionsValue, solutionValue, obj));
		}

		public sealed override bool equals([Nullable] object obj)
		{
			// The same reference is equal without comparing fields; any object that is not an
			// `OptimizationConfig`, including null, is unequal.
			if (this == obj)
			{
				return true;
			}
			if ((object)(obj as OptimizationConfig) != null && equalTo((OptimizationConfig)obj))
			{
				return true;
			}
			return false;
		}

		public sealed override int hashCode()
		{
			// Each step computes `i = i*33 + hash`, since `i + (i << 5)` is `33*i`. With a first
			// hash of 0: 5381 + 172192 + 0 = 177573. Overflow wraps under C#'s default unchecked
			// arithmetic. The fields are folded in the same order that `equalTo` compares them.
			int i = 5381;
			i += (i << 5) + nodesValue.hashCode();
			i += (i << 5) + resourcesValue.hashCode();
			i += (i << 5) + nodeRelationsValue.hashCode();
			i += (i << 5) + elementConnectionsValue.hashCode();
			i += (i << 5) + java.util.Objects.hashCode((object)optimizationOptionsValue);
			i += (i << 5) + java.util.Objects.hashCode((object)coreBuildOptionsValue);
			i += (i << 5) + java.util.Objects.hashCode((object)solutionValue);
			i += (i << 5) + java.util.Objects.hashCode(extensionValue);
			i += (i << 5) + resourcesMapValue.hashCode();
			i += (i << 5) + nodesMapValue.hashCode();
			return i;
		}

		public sealed override string toString()
		{
			MoreObjects.ToStringHelper toStringHelper = com.google.common.@base.MoreObjects.toStringHelper((string)("OptimizationConfig"));
			// Null fields are left out of the output, so absent optional parts do not appear,
			// while empty lists and maps still do.
			toStringHelper.omitNullValues();
			toStringHelper = toStringHelper.@add(("nodes"), nodesValue);
			toStringHelper = toStringHelper.@add(("resources"), resourcesValue);
			toStringHelper = toStringHelper.@add(("nodeRelations"), nodeRelationsValue);
			toStringHelper = toStringHelper.@add(("elementConnections"), elementConnectionsValue);
			toStringHelper = toStringHelper.@add(("optimizationOptions"), optimizationOptionsValue);
			toStringHelper = toStringHelper.@add(("coreBuildOptions"), coreBuildOptionsValue);
			toStringHelper = toStringHelper.@add(("solution"), solutionValue);
			toStringHelper = toStringHelper.@add(("extension"), extensionValue);
			toStringHelper = toStringHelper.@add(("resourcesMap"), resourcesMapValue);
			toStringHelper = toStringHelper.@add(("nodesMap"), nodesMapValue);
			return toStringHelper.toString();
		}

		/// <summary>
		/// Jackson first fills an `OptimizationConfigJson` holder, then this method copies it into
		/// a `Builder`, so the builder's null checks and `validate` still apply. A list that came
		/// in as JSON null is skipped, leaving the builder's empty list. An optional part is passed
		/// on only if its key appeared in the JSON.
		/// </summary>
		[Obsolete]
		[JsonCreator(mode = JsonCreator.Mode.__Enum.DELEGATING)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static OptimizationConfig fromJson(OptimizationConfig.OptimizationConfigJson json)
		{
			OptimizationConfig.Builder builder = OptimizationConfig.builder();
			if (json.nodesValue != null)
			{
				builder.addAllNodes((java.lang.Iterable)json.nodesValue);
			}
			if (json.resourcesValue != null)
			{
				builder.addAllResources((java.lang.Iterable)json.resourcesValue);
			}
			if (json.nodeRelationsValue != null)
			{
				builder.addAllNodeRelations((java.lang.Iterable)json.nodeRelationsValue);
			}
			if (json.elementConnectionsValue != null)
			{
				builder.addAllElementConnections((java.lang.Iterable)json.elementConnectionsValue);
			}
			if (json.optimizationOptionsIsSet)
			{
				builder.optimizationOptions(json.optimizationOptionsValue);
			}
			if (json.coreBuildOptionsIsSet)
			{
				builder.coreBuildOptions(json.coreBuildOptionsValue);
			}
			if (json.solutionIsSet)
			{
				builder.solution(json.solutionValue);
			}
			if (json.extensionIsSet)
			{
				builder.@extension(json.extensionValue);
			}
			return builder.build();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static OptimizationConfig of(java.util.List nodes, java.util.List resources, java.util.List nodeRelations, java.util.List elementConnections, java.util.Optional optimizationOptions, java.util.Optional coreBuildOptions, java.util.Optional solution, java.util.Optional @extension)
		{
			// Lists are iterables, so this overload delegates directly to the iterable version.
			return OptimizationConfig.of((java.lang.Iterable)nodes, (java.lang.Iterable)resources, (java.lang.Iterable)nodeRelations, (java.lang.Iterable)elementConnections, optimizationOptions, coreBuildOptions, solution, @extension);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static OptimizationConfig copyOf(OptimizationConfigBase instance)
		{
			// An existing `OptimizationConfig` is already immutable and validated, so it is
			// returned without copying.
			if (instance is OptimizationConfig)
			{
				return (OptimizationConfig)instance;
			}
			// Any other implementation is rebuilt through its accessors. `OptimizationConfigJson`
			// would throw here, because its accessors throw `UnsupportedOperationException`.
			return OptimizationConfig.builder().addAllNodes(instance.nodes()).addAllResources(instance.resources()).addAllNodeRelations(instance.nodeRelations()).addAllElementConnections(instance.elementConnections()).optimizationOptions(instance.optimizationOptions()).coreBuildOptions(instance.coreBuildOptions()).solution(instance.solution()).@extension(instance.@extension()).build();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override bool workingHourExists(Resource resource, Instant instant)
		{
			// Delegates to the base class's implementation with the same arguments.
			return base.workingHourExists(resource, instant);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override bool elementExists(string elementId)
		{
			return base.elementExists(elementId);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override bool nodeExists(string nodeId)
		{
			return base.nodeExists(nodeId);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override bool resourceExists(string resourceId)
		{
			return base.resourceExists(resourceId);
		}

		/// <summary>
		/// Hidden from editor completion. Carries the same JSON property name as
		/// `elementConnections()` and returns that same list, typed as `java.util.List`.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[JsonProperty("elementConnections")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public java.util.List ElementConnectionsList()
		{
			return elementConnections();
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[JsonProperty("nodeRelations")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public java.util.List NodeRelationsList()
		{
			// Returns the same list as `nodeRelations()`, under the same JSON property name.
			return nodeRelations();
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[JsonProperty("resources")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public java.util.List ResourcesList()
		{
			// Returns the same list as `resources()`, under the same JSON property name.
			return resources();
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[JsonProperty("nodes")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public java.util.List NodesList()
		{
			// Returns the same list as `nodes()`, under the same JSON property name.
			return nodes();
		}

		/// <summary>
		/// Calls the base class version directly. Calling `owner.resourcesMap()` here would reach
		/// this class's override, which during construction would call back into `GetResourcesMap`.
		/// </summary>
		internal com.google.common.collect.ImmutableMap BaseResourcesMap()
		{
			return base.resourcesMap();
		}

		internal com.google.common.collect.ImmutableMap BaseNodesMap()
		{
			// Gives the initializer the base computation of the nodes map without going through
			// the override.
			return base.nodesMap();
		}

		/// <summary>
		/// Mutable collector for `build`. Lists grow with each `add` call, while each optional part
		/// may be set at most once. In `optBits`, bit 1 marks optimization options, 2 core build
		/// options, 4 solution and 8 extension.
		/// </summary>
		public sealed class Builder
		{
			private readonly com.google.common.collect.ImmutableList.Builder nodes;
			private readonly com.google.common.collect.ImmutableList.Builder resources;
			private readonly com.google.common.collect.ImmutableList.Builder nodeRelations;
			private readonly com.google.common.collect.ImmutableList.Builder elementConnections;
			private OptimizationOptions optimizationOptionsValue;
			private CoreBuildOptions coreBuildOptionsValue;
			private Solution solutionValue;
			private object extensionValue;
			private long optBits;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public OptimizationConfig.Builder addAllNodes(java.lang.Iterable iterable)
			{
				// Appends to the elements already added; Guava's list builder rejects null
				// elements with `NullPointerException`.
				nodes.addAll(iterable);
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public OptimizationConfig.Builder addAllResources(java.lang.Iterable iterable)
			{
				resources.addAll(iterable);
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public OptimizationConfig.Builder addAllNodeRelations(java.lang.Iterable iterable)
			{
				nodeRelations.addAll(iterable);
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public OptimizationConfig.Builder addAllElementConnections(java.lang.Iterable iterable)
			{
				elementConnections.addAll(iterable);
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public OptimizationConfig build()
			{
				// Null is passed as the original instance, and each part never set is still null,
				// so it appears as an empty `Optional`. The list builders are not reset, so
				// calling `build` again after more adds yields a config holding all elements added
				// so far.
				return OptimizationConfig.validate(new OptimizationConfig(null, nodes.build(), resources.build(), nodeRelations.build(), elementConnections.build(), optimizationOptionsValue, coreBuildOptionsValue, solutionValue, extensionValue));
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public OptimizationConfig.Builder addNodes(Node addedNode)
			{
				nodes.add((object)addedNode);
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public OptimizationConfig.Builder addNodes(params Node[] addedNodes)
			{
				// Guava's varargs `add` appends the elements in array order.
				nodes.add(addedNodes);
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public OptimizationConfig.Builder addResources(Resource addedResource)
			{
				resources.add((object)addedResource);
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public OptimizationConfig.Builder addResources(params Resource[] addedResources)
			{
				resources.add(addedResources);
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public OptimizationConfig.Builder addNodeRelations(NodeRelation addedNodeRelations)
			{
				nodeRelations.add((object)addedNodeRelations);
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public OptimizationConfig.Builder addNodeRelations(params NodeRelation[] arr)
			{
				nodeRelations.add(arr);
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public OptimizationConfig.Builder addElementConnections(ElementConnection addedElementConnections)
			{
				elementConnections.add((object)addedElementConnections);
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public OptimizationConfig.Builder addElementConnections(params ElementConnection[] arr)
			{
				elementConnections.add(arr);
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public OptimizationConfig.Builder optimizationOptions(OptimizationOptions optimizationOptions)
			{
				// The check runs before any assignment, so a second call throws
				// `IllegalStateException` and keeps the first value. A null argument throws before
				// the bit is set, so the part can still be set afterwards.
				checkNotIsSet(optimizationOptionsIsSet(), ("optimizationOptions"));
				optimizationOptionsValue = (OptimizationOptions)java.util.Objects.requireNonNull((object)optimizationOptions, "optimizationOptions");
				optBits |= 1L;
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public OptimizationConfig.Builder coreBuildOptions(CoreBuildOptions coreBuildOptions)
			{
				checkNotIsSet(coreBuildOptionsIsSet(), ("coreBuildOptions"));
				coreBuildOptionsValue = (CoreBuildOptions)java.util.Objects.requireNonNull((object)coreBuildOptions, "coreBuildOptions");
				// Marks core build options as set, so any later setter for this part throws.
				optBits |= 2L;
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public OptimizationConfig.Builder solution(Solution solution)
			{
				checkNotIsSet(solutionIsSet(), ("solution"));
				// Null is rejected before bit 4 is set.
				solutionValue = (Solution)java.util.Objects.requireNonNull((object)solution, "solution");
				optBits |= 4L;
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public OptimizationConfig.Builder @extension(object obj)
			{
				checkNotIsSet(extensionIsSet(), ("extension"));
				// Any non-null object is accepted; bit 8 blocks a second assignment.
				extensionValue = java.util.Objects.requireNonNull(obj, "extension");
				optBits |= 8L;
				return this;
			}

			[JsonProperty("optimizationOptions")]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public OptimizationConfig.Builder optimizationOptions(java.util.Optional o)
			{
				// An empty `Optional` stores null but still sets the bit. For example,
				// `optimizationOptions(Optional.empty())` followed by `optimizationOptions(x)`
				// throws.
				checkNotIsSet(optimizationOptionsIsSet(), ("optimizationOptions"));
				optimizationOptionsValue = (OptimizationOptions)o.orElse((object)null);
				optBits |= 1L;
				return this;
			}

			[JsonProperty("coreBuildOptions")]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public OptimizationConfig.Builder coreBuildOptions(java.util.Optional o)
			{
				checkNotIsSet(coreBuildOptionsIsSet(), ("coreBuildOptions"));
				// Shares bit 2 with the non-Optional overload, so mixing the two overloads also
				// counts as setting the part twice.
				coreBuildOptionsValue = (CoreBuildOptions)o.orElse((object)null);
				optBits |= 2L;
				return this;
			}

			[JsonProperty("solution")]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public OptimizationConfig.Builder solution(java.util.Optional o)
			{
				checkNotIsSet(solutionIsSet(), ("solution"));
				// Sets bit 4 whether or not the `Optional` holds a value.
				solutionValue = (Solution)o.orElse((object)null);
				optBits |= 4L;
				return this;
			}

			[JsonProperty("extension")]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public OptimizationConfig.Builder @extension(java.util.Optional o)
			{
				checkNotIsSet(extensionIsSet(), ("extension"));
				// Sets bit 8 even for an empty `Optional`, which is what happens in `fromJson`
				// when the JSON holds "extension" as null.
				extensionValue = o.orElse((object)null);
				optBits |= 8L;
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal Builder()
			{
				// Each list starts as an empty Guava builder; the optional fields start as null
				// with no bits set.
				nodes = (com.google.common.collect.ImmutableList.Builder)com.google.common.collect.ImmutableList.builder();
				resources = (com.google.common.collect.ImmutableList.Builder)com.google.common.collect.ImmutableList.builder();
				nodeRelations = (com.google.common.collect.ImmutableList.Builder)com.google.common.collect.ImmutableList.builder();
				elementConnections = (com.google.common.collect.ImmutableList.Builder)com.google.common.collect.ImmutableList.builder();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private static void checkNotIsSet(bool flag, string name)
			{
				// Shared by all eight setters; the message names the attribute that was set twice.
				if (flag)
				{
					throw new java.lang.IllegalStateException("Builder of OptimizationConfig is strict, attribute is already set: " + name);
				}
			}

			private bool coreBuildOptionsIsSet()
			{
				// Tests the same bit that the two `coreBuildOptions` overloads set.
				if ((optBits & 2L) != 0L)
				{
					return true;
				}
				return false;
			}

			private bool extensionIsSet()
			{
				// Tests bit 8, set by either `extension` overload.
				if ((optBits & 8L) != 0L)
				{
					return true;
				}
				return false;
			}

			private bool optimizationOptionsIsSet()
			{
				// Tests bit 1, set by either `optimizationOptions` overload.
				if ((optBits & 1L) != 0L)
				{
					return true;
				}
				return false;
			}

			private bool solutionIsSet()
			{
				// Tests bit 4, set by either `solution` overload.
				if ((optBits & 4L) != 0L)
				{
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Computes the two derived maps for one instance during its construction. Each map has its
		/// own stage: 0 means not yet computed, -1 means being computed, and 1 means done. The
		/// computed map is then reused.
		/// </summary>
		internal sealed class LazyMapInitializer
		{
			private readonly OptimizationConfig owner;
			private sbyte resourcesMapStage;
			private com.google.common.collect.ImmutableMap resourcesMapValue;
			private sbyte nodesMapStage;
			private com.google.common.collect.ImmutableMap nodesMapValue;

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal LazyMapInitializer(OptimizationConfig owner)
			{
				this.owner = owner;
				resourcesMapStage = 0;
				nodesMapStage = 0;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal com.google.common.collect.ImmutableMap GetResourcesMap()
			{
				// Stage -1 means the base computation of this map asked for the same map again,
				// which could never finish, so the cycle is reported instead of recursing.
				if (resourcesMapStage == -1)
				{
					throw new java.lang.IllegalStateException(formatInitCycleMessage());
				}
				if (resourcesMapStage == 0)
				{
					// Marked in progress before calling the base, so re-entry is caught above. If
					// the base call throws, the stage stays -1, but the exception leaves the
					// constructor along with this initializer.
					resourcesMapStage = -1;
					// A null result from the base fails construction with `NullPointerException`
					// naming "resourcesMap".
					resourcesMapValue = (com.google.common.collect.ImmutableMap)java.util.Objects.requireNonNull((object)owner.BaseResourcesMap(), "resourcesMap");
					resourcesMapStage = 1;
				}
				return resourcesMapValue;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal com.google.common.collect.ImmutableMap GetNodesMap()
			{
				// Same cycle guard, for the nodes map.
				if (nodesMapStage == -1)
				{
					throw new java.lang.IllegalStateException(formatInitCycleMessage());
				}
				if (nodesMapStage == 0)
				{
					nodesMapStage = -1;
					// A null base result fails construction with message "nodesMap".
					nodesMapValue = (com.google.common.collect.ImmutableMap)java.util.Objects.requireNonNull((object)owner.BaseNodesMap(), "nodesMap");
					nodesMapStage = 1;
				}
				return nodesMapValue;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private string formatInitCycleMessage()
			{
				// Lists every map currently in progress, so the message shows the whole chain. For
				// example, if computing the resources map asks for the nodes map, which asks for
				// the resources map again, the message ends with "[resourcesMap, nodesMap]".
				java.util.ArrayList attributes = new java.util.ArrayList();
				if (resourcesMapStage == -1)
				{
					attributes.add((object)"resourcesMap");
				}
				if (nodesMapStage == -1)
				{
					attributes.add((object)"nodesMap");
				}
				return new java.lang.StringBuilder("Cannot build OptimizationConfig, attribute initializers form cycle ").append((object)attributes).toString();
			}
		}

		/// <summary>
		/// Mutable holder that Jackson fills through the annotated private setters, with field
		/// detection turned off. It only carries data into `fromJson`; its config accessors all
		/// throw.
		/// </summary>
		[Obsolete]
		[JsonDeserialize]
		[JsonAutoDetect(fieldVisibility = JsonAutoDetect.Visibility.__Enum.NONE)]
		internal sealed class OptimizationConfigJson : OptimizationConfigBase
		{
			internal java.util.List nodesValue;
			internal java.util.List resourcesValue;
			internal java.util.List nodeRelationsValue;
			internal java.util.List elementConnectionsValue;
			internal java.util.Optional optimizationOptionsValue;
			internal bool optimizationOptionsIsSet;
			internal java.util.Optional coreBuildOptionsValue;
			internal bool coreBuildOptionsIsSet;
			internal java.util.Optional solutionValue;
			internal bool solutionIsSet;
			internal java.util.Optional extensionValue;
			internal bool extensionIsSet;

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal OptimizationConfigJson()
			{
				// Defaults used when a key is missing from the JSON: empty lists, empty `Optional`
				// values, and every `IsSet` flag false.
				nodesValue = com.google.common.collect.ImmutableList.of();
				resourcesValue = com.google.common.collect.ImmutableList.of();
				nodeRelationsValue = com.google.common.collect.ImmutableList.of();
				elementConnectionsValue = com.google.common.collect.ImmutableList.of();
				optimizationOptionsValue = java.util.Optional.empty();
				coreBuildOptionsValue = java.util.Optional.empty();
				solutionValue = java.util.Optional.empty();
				extensionValue = java.util.Optional.empty();
			}

			[JsonProperty("nodes")]
			private void setNodes(java.util.List nodes)
			{
				// An explicit JSON null stores null here, which `fromJson` treats as no nodes.
				nodesValue = nodes;
			}

			[JsonProperty("resources")]
			private void setResources(java.util.List resources)
			{
				// Same as `setNodes`: a JSON null leaves this field null, and `fromJson` skips it.
				resourcesValue = resources;
			}

			[JsonProperty("nodeRelations")]
			private void setNodeRelations(java.util.List nodeRelations)
			{
				// Overwrites the default empty list with whatever Jackson produced.
				nodeRelationsValue = nodeRelations;
			}

			[JsonProperty("elementConnections")]
			private void setElementConnections(java.util.List elementConnections)
			{
				// Same as `setNodes`; no copying happens here, since the builder copies later.
				elementConnectionsValue = elementConnections;
			}

			[JsonProperty("optimizationOptions")]
			private void setOptimizationOptions(java.util.Optional optimizationOptions)
			{
				// The flag records that the key was present, even when its value deserialized to
				// an empty `Optional`, so `fromJson` passes it on.
				optimizationOptionsValue = optimizationOptions;
				optimizationOptionsIsSet = true;
			}

			[JsonProperty("coreBuildOptions")]
			private void setCoreBuildOptions(java.util.Optional coreBuildOptions)
			{
				coreBuildOptionsValue = coreBuildOptions;
				// Marks core build options as present for `fromJson`.
				coreBuildOptionsIsSet = true;
			}

			[JsonProperty("solution")]
			private void setSolution(java.util.Optional solution)
			{
				solutionValue = solution;
				// Marks the solution as present for `fromJson`.
				solutionIsSet = true;
			}

			[JsonProperty("extension")]
			private void setExtension(java.util.Optional @extension)
			{
				extensionValue = @extension;
				// Marks the extension as present for `fromJson`.
				extensionIsSet = true;
			}

			public sealed override java.util.List nodes()
			{
				// All config accessors throw, so this holder cannot stand in for a real config,
				// for example in `copyOf`.
				throw new java.lang.UnsupportedOperationException();
			}

			public sealed override java.util.List resources()
			{
				throw new java.lang.UnsupportedOperationException();
			}

			public sealed override java.util.List nodeRelations()
			{
				throw new java.lang.UnsupportedOperationException();
			}

			public sealed override java.util.List elementConnections()
			{
				throw new java.lang.UnsupportedOperationException();
			}

			public sealed override java.util.Optional optimizationOptions()
			{
				throw new java.lang.UnsupportedOperationException();
			}

			public sealed override java.util.Optional coreBuildOptions()
			{
				throw new java.lang.UnsupportedOperationException();
			}

			public sealed override java.util.Optional solution()
			{
				throw new java.lang.UnsupportedOperationException();
			}

			public sealed override java.util.Optional @extension()
			{
				throw new java.lang.UnsupportedOperationException();
			}

			[JsonIgnore]
			public sealed override com.google.common.collect.ImmutableMap resourcesMap()
			{
				// Excluded from JSON and unusable; the maps exist only on built
				// `OptimizationConfig` instances.
				throw new java.lang.UnsupportedOperationException();
			}

			[JsonIgnore]
			public sealed override com.google.common.collect.ImmutableMap nodesMap()
			{
				// Same as `resourcesMap`: ignored by JSON and throws when called.
				throw new java.lang.UnsupportedOperationException();
			}
		}
	}
}
