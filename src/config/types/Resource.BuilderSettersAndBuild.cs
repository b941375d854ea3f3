/*
 * Provides the attribute setters and the final build step of the staged builder for Resource. Each
 * setter records a value and marks it in one of two bit fields: initBits tracks required
 * attributes, where a cleared bit means the attribute was supplied; optBits tracks optional ones,
 * where a raised bit means supplied. Every setter first passes the attribute's current set-state
 * to checkNotIsSet, then stores the value, then updates the bit, and returns the builder for
 * chaining. The Choose* and Add* members expose the same setters through the stage interfaces, so
 * the required order is id, type, position, maxTime, maxDistance before the final stage. build
 * checks the required attributes before it constructs the Resource.
 */
using ikvm.@internal;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using IKVM.Attributes;
using com.fasterxml.jackson.annotation;
using javax.annotation;
using java.util;

namespace com.draravan.jopt.config.types
{
	public sealed partial class Resource : com.draravan.jopt.config.types.OptimizationConfigBase.ResourceBase
	{
		[SourceFile(null)]
		[Implements(new string[] { "com.draravan.jopt.config.types.Resource$BuildFinal", "com.draravan.jopt.config.types.Resource$IdBuildStage", "com.draravan.jopt.config.types.Resource$MaxDistanceBuildStage", "com.draravan.jopt.config.types.Resource$MaxTimeBuildStage", "com.draravan.jopt.config.types.Resource$PositionBuildStage", "com.draravan.jopt.config.types.Resource$TypeBuildStage" })]
		public sealed partial class Builder : java.lang.Object
		{
			// Required setter: a null duration is rejected by Objects.requireNonNull, which throws
			// with "maxTime" as the message. The JSON annotations bind the "maxTime" property here
			// and write the Duration in string shape.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[JsonProperty(new object[] { (byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "maxTime" })]
			[JsonFormat(new object[] { (byte) 64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte) 101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
			public Resource.Builder maxTime(java.time.Duration d)
			{
				// The set-state is read before initBits changes, so the first call reports false
				// and only a repeated call reports true to checkNotIsSet.
				checkNotIsSet(maxTimeIsSet(), "maxTime");
				maxTimeValue = (java.time.Duration) Objects.requireNonNull((object) d, "maxTime");
				// Clears bit 8 to mark maxTime as supplied. For example, initBits 0b1110 becomes
				// 0b0110.
				initBits &= (~8);
				return this;
			}

			// Reads the required bit inversely: bit 8 still set means maxTime is missing, and a
			// cleared bit means it was given. Example: initBits 0b0110 & 8 is 0, so this returns
			// true.
			private bool maxTimeIsSet()
			{
				if ((initBits & 8) == 0)
				{
					return true;
				}
				return false;
			}

			// Optional numeric setter with no null or range check: any double, including negative
			// values or NaN, is stored as given.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[JsonProperty(new object[] { (byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "overallVisitDurationEfficiency" })]
			public Resource.Builder overallVisitDurationEfficiency(double d)
			{
				checkNotIsSet(overallVisitDurationEfficiencyIsSet(), "overallVisitDurationEfficiency");
				overallVisitDurationEfficiencyValue = d;
				// Raises the optional flag. Flags in optBits only ever grow here, which is what
				// lets overallVisitDurationEfficiencyIsSet detect a second call.
				optBits |= OPT_BIT_OVERALL_VISIT_DURATION_EFFICIENCY;
				return this;
			}

			// For optional attributes the test is the reverse of the required ones: a nonzero
			// masked bit means the value was supplied.
			private bool overallVisitDurationEfficiencyIsSet()
			{
				if ((optBits & OPT_BIT_OVERALL_VISIT_DURATION_EFFICIENCY) != 0L)
				{
					return true;
				}
				return false;
			}

			// Required setter for the position stage. Null is rejected, and bit 4 of initBits is
			// cleared.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[JsonProperty(new object[] { (byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "position" })]
			public Resource.Builder position(Position p)
			{
				checkNotIsSet(positionIsSet(), "position");
				positionValue = (Position) Objects.requireNonNull((object) p, "position");
				initBits &= (~4);
				return this;
			}

			// Bit 4 of initBits is cleared only by position, so a true result here means position
			// has run once.
			private bool positionIsSet()
			{
				if ((initBits & 4) == 0)
				{
					return true;
				}
				return false;
			}

			// Plain overload: it demands a non-null duration and marks the optional flag.
			[MethodImpl(MethodImplOptions.NoInlining)]
			public Resource.Builder postFlexTime(java.time.Duration d)
			{
				checkNotIsSet(postFlexTimeIsSet(), "postFlexTime");
				postFlexTimeValue = (java.time.Duration) Objects.requireNonNull((object) d, "postFlexTime");
				optBits |= OPT_BIT_POST_FLEX_TIME;
				return this;
			}

			// This Optional overload is the one tagged for the JSON "postFlexTime" property. An
			// empty Optional stores null but still raises the flag, so a later call with the other
			// overload is reported as already set.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[JsonProperty(new object[] { (byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "postFlexTime" })]
			[JsonFormat(new object[] { (byte) 64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte) 101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
			[Signature("(Ljava/util/Optional<+Ljava/time/Duration;>;)Lcom/draravan/jopt/config/types/Resource$Builder;")]
			public Resource.Builder postFlexTime(Optional o)
			{
				checkNotIsSet(postFlexTimeIsSet(), "postFlexTime");
				// orElse(null) unwraps the Optional; o itself is dereferenced without a null
				// check.
				postFlexTimeValue = (java.time.Duration) o.orElse((object) null);
				optBits |= OPT_BIT_POST_FLEX_TIME;
				return this;
			}

			private bool postFlexTimeIsSet()
			{
				if ((optBits & OPT_BIT_POST_FLEX_TIME) != 0L)
				{
					return true;
				}
				return false;
			}

			// Optional setter that still rejects null. No Optional overload appears for this
			// attribute, so omitting the call is the only way to leave it unset.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[JsonProperty(new object[] { (byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "preWorkDrivingTime" })]
			[JsonFormat(new object[] { (byte) 64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte) 101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
			public Resource.Builder preWorkDrivingTime(java.time.Duration d)
			{
				checkNotIsSet(preWorkDrivingTimeIsSet(), "preWorkDrivingTime");
				preWorkDrivingTimeValue = (java.time.Duration) Objects.requireNonNull((object) d, "preWorkDrivingTime");
				optBits |= OPT_BIT_PRE_WORK_DRIVING_TIME;
				return this;
			}

			private bool preWorkDrivingTimeIsSet()
			{
				if ((optBits & OPT_BIT_PRE_WORK_DRIVING_TIME) != 0L)
				{
					return true;
				}
				return false;
			}

			// Unlike the other Optional overloads, this stores the Optional object itself rather
			// than unwrapping it. A null Optional is rejected, while an empty one is kept as an
			// empty Optional.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[JsonProperty(new object[] { (byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "resourceDepot" })]
			[Signature("(Ljava/util/Optional<Lcom/draravan/jopt/member/unit/pnd/depot/resource/IResourceDe" +
				"pot;>;)Lcom/draravan/jopt/config/types/Resource$Builder;")]
			public Resource.Builder resourceDepot(Optional o)
			{
				checkNotIsSet(resourceDepotIsSet(), "resourceDepot");
				resourceDepotValue = (Optional) Objects.requireNonNull((object) o, "resourceDepot");
				optBits |= OPT_BIT_RESOURCE_DEPOT;
				return this;
			}

			private bool resourceDepotIsSet()
			{
				if ((optBits & OPT_BIT_RESOURCE_DEPOT) != 0L)
				{
					return true;
				}
				return false;
			}

			// Stores any double unchecked and flags it in optBits. The same pattern applies as
			// overallVisitDurationEfficiency.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[JsonProperty(new object[] { (byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "skillEfficiencyFactor" })]
			public Resource.Builder skillEfficiencyFactor(double d)
			{
				checkNotIsSet(skillEfficiencyFactorIsSet(), "skillEfficiencyFactor");
				skillEfficiencyFactorValue = d;
				optBits |= OPT_BIT_SKILL_EFFICIENCY_FACTOR;
				return this;
			}

			private bool skillEfficiencyFactorIsSet()
			{
				if ((optBits & OPT_BIT_SKILL_EFFICIENCY_FACTOR) != 0L)
				{
					return true;
				}
				return false;
			}

			// Non-null variant. It shares its flag with the Optional overload below, so either
			// overload may be used, but only once in total.
			[MethodImpl(MethodImplOptions.NoInlining)]
			public Resource.Builder startReductionTimeDefinition(StartReductionTimeDefinition srtd)
			{
				checkNotIsSet(startReductionTimeDefinitionIsSet(), "startReductionTimeDefinition");
				startReductionTimeDefinitionValue = (StartReductionTimeDefinition) Objects.requireNonNull((object) srtd, "startReductionTimeDefinition");
				optBits |= OPT_BIT_START_REDUCTION_TIME_DEFINITION;
				return this;
			}

			// JSON-bound overload: an empty Optional leaves the field null while marking it set.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[JsonProperty(new object[] { (byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "startReductionTimeDefinition" })]
			[Signature("(Ljava/util/Optional<+Lcom/draravan/jopt/config/types/StartReductionTimeDefinition" +
				";>;)Lcom/draravan/jopt/config/types/Resource$Builder;")]
			public Resource.Builder startReductionTimeDefinition(Optional o)
			{
				checkNotIsSet(startReductionTimeDefinitionIsSet(), "startReductionTimeDefinition");
				startReductionTimeDefinitionValue = (StartReductionTimeDefinition) o.orElse((object) null);
				optBits |= OPT_BIT_START_REDUCTION_TIME_DEFINITION;
				return this;
			}

			private bool startReductionTimeDefinitionIsSet()
			{
				if ((optBits & OPT_BIT_START_REDUCTION_TIME_DEFINITION) != 0L)
				{
					return true;
				}
				return false;
			}

			// Non-null variant sharing OPT_BIT_START_REDUCTION_TIME_INCLUDE_DEFINITION with the
			// Optional overload that follows.
			[MethodImpl(MethodImplOptions.NoInlining)]
			public Resource.Builder startReductionTimeIncludeDefinition(StartReductionTimeIncludeDefinition srtid)
			{
				checkNotIsSet(startReductionTimeIncludeDefinitionIsSet(), "startReductionTimeIncludeDefinition");
				startReductionTimeIncludeDefinitionValue = (StartReductionTimeIncludeDefinition) Objects.requireNonNull((object) srtid, "startReductionTimeIncludeDefinition");
				optBits |= OPT_BIT_START_REDUCTION_TIME_INCLUDE_DEFINITION;
				return this;
			}

			// The Optional overload is the JSON entry point. Absence stores null and still counts
			// as supplied.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[JsonProperty(new object[] { (byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "startReductionTimeIncludeDefinition" })]
			[Signature("(Ljava/util/Optional<+Lcom/draravan/jopt/config/types/StartReductionTimeIncludeD" +
				"efinition;>;)Lcom/draravan/jopt/config/types/Resource$Builder;")]
			public Resource.Builder startReductionTimeIncludeDefinition(Optional o)
			{
				checkNotIsSet(startReductionTimeIncludeDefinitionIsSet(), "startReductionTimeIncludeDefinition");
				startReductionTimeIncludeDefinitionValue = (StartReductionTimeIncludeDefinition) o.orElse((object) null);
				optBits |= OPT_BIT_START_REDUCTION_TIME_INCLUDE_DEFINITION;
				return this;
			}

			private bool startReductionTimeIncludeDefinitionIsSet()
			{
				if ((optBits & OPT_BIT_START_REDUCTION_TIME_INCLUDE_DEFINITION) != 0L)
				{
					return true;
				}
				return false;
			}

			// Non-null variant. The pillar definition uses its own flag, separate from the plain
			// and include definitions.
			[MethodImpl(MethodImplOptions.NoInlining)]
			public Resource.Builder startReductionTimePillarDefinition(StartReductionTimePillarDefinition srtpd)
			{
				checkNotIsSet(startReductionTimePillarDefinitionIsSet(), "startReductionTimePillarDefinition");
				startReductionTimePillarDefinitionValue = (StartReductionTimePillarDefinition) Objects.requireNonNull((object) srtpd, "startReductionTimePillarDefinition");
				optBits |= OPT_BIT_START_REDUCTION_TIME_PILLAR_DEFINITION;
				return this;
			}

			// The JSON-bound Optional overload follows the same unwrap-to-null rule as the other
			// start-reduction setters.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[JsonProperty(new object[] { (byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "startReductionTimePillarDefinition" })]
			[Signature("(Ljava/util/Optional<+Lcom/draravan/jopt/config/types/StartReductionTimePillarDef" +
				"inition;>;)Lcom/draravan/jopt/config/types/Resource$Builder;")]
			public Resource.Builder startReductionTimePillarDefinition(Optional o)
			{
				checkNotIsSet(startReductionTimePillarDefinitionIsSet(), "startReductionTimePillarDefinition");
				startReductionTimePillarDefinitionValue = (StartReductionTimePillarDefinition) o.orElse((object) null);
				optBits |= OPT_BIT_START_REDUCTION_TIME_PILLAR_DEFINITION;
				return this;
			}

			private bool startReductionTimePillarDefinitionIsSet()
			{
				if ((optBits & OPT_BIT_START_REDUCTION_TIME_PILLAR_DEFINITION) != 0L)
				{
					return true;
				}
				return false;
			}

			// This flag is a literal 4 in optBits. It is unrelated to bit 4 of initBits because
			// the two fields are separate.
			[MethodImpl(MethodImplOptions.NoInlining)]
			public Resource.Builder stayOutCycleDefinition(StayOutCycleDefinition socd)
			{
				checkNotIsSet(stayOutCycleDefinitionIsSet(), "stayOutCycleDefinition");
				stayOutCycleDefinitionValue = (StayOutCycleDefinition) Objects.requireNonNull((object) socd, "stayOutCycleDefinition");
				optBits |= (long) 4;
				return this;
			}

			// Optional overload sharing literal bit 4 with the non-null overload, so mixing the
			// two counts as a repeated set.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[JsonProperty(new object[] { (byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "stayOutCycleDefinition" })]
			[Signature("(Ljava/util/Optional<+Lcom/draravan/jopt/config/types/StayOutCycleDefinition;>;)" +
				"Lcom/draravan/jopt/config/types/Resource$Builder;")]
			public Resource.Builder stayOutCycleDefinition(Optional o)
			{
				checkNotIsSet(stayOutCycleDefinitionIsSet(), "stayOutCycleDefinition");
				stayOutCycleDefinitionValue = (StayOutCycleDefinition) o.orElse((object) null);
				optBits |= (long) 4;
				return this;
			}

			// Tests literal bit 4 of optBits. This mask must stay equal to the value raised by
			// both stayOutCycleDefinition overloads.
			private bool stayOutCycleDefinitionIsSet()
			{
				if ((optBits & 4L) != 0L)
				{
					return true;
				}
				return false;
			}

			// Uses literal optBits bit 2. Both overloads and stayOutDefinitionIsSet must agree on
			// this value.
			[MethodImpl(MethodImplOptions.NoInlining)]
			public Resource.Builder stayOutDefinition(StayOutDefinition sod)
			{
				checkNotIsSet(stayOutDefinitionIsSet(), "stayOutDefinition");
				stayOutDefinitionValue = (StayOutDefinition) Objects.requireNonNull((object) sod, "stayOutDefinition");
				optBits |= (long) 2;
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[JsonProperty(new object[] { (byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "stayOutDefinition" })]
			[Signature("(Ljava/util/Optional<+Lcom/draravan/jopt/config/types/StayOutDefinition;>;)Lco" +
				"m/draravan/jopt/config/types/Resource$Builder;")]
			public Resource.Builder stayOutDefinition(Optional o)
			{
				// The Optional form is the JSON entry point. An empty Optional stores null but
				// still flags the attribute.
				checkNotIsSet(stayOutDefinitionIsSet(), "stayOutDefinition");
				stayOutDefinitionValue = (StayOutDefinition) o.orElse((object) null);
				optBits |= (long) 2;
				return this;
			}

			private bool stayOutDefinitionIsSet()
			{
				if ((optBits & (long) 2) != 0L)
				{
					return true;
				}
				return false;
			}

			// The Optional overload is tagged for JSON. An empty value is stored as null under
			// literal flag 16.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("(Ljava/util/Optional<+Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;" +
				">;>;)Lcom/draravan/jopt/config/types/Resource$Builder;")]
			[JsonProperty(new object[] { (byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "stayOutPolicyDistance" })]
			public Resource.Builder stayOutPolicyDistance(Optional o)
			{
				checkNotIsSet(stayOutPolicyDistanceIsSet(), "stayOutPolicyDistance");
				stayOutPolicyDistanceValue = (javax.measure.Quantity) o.orElse((object) null);
				optBits |= (long) 16;
				return this;
			}

			// Non-null overload for a length quantity. It shares flag 16 with the Optional
			// overload above.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("(Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;)Lcom/draravan/jopt/con" +
				"fig/types/Resource$Builder;")]
			public Resource.Builder stayOutPolicyDistance(javax.measure.Quantity q)
			{
				checkNotIsSet(stayOutPolicyDistanceIsSet(), "stayOutPolicyDistance");
				stayOutPolicyDistanceValue = (javax.measure.Quantity) Objects.requireNonNull((object) q, "stayOutPolicyDistance");
				optBits |= (long) 16;
				return this;
			}

			// Checks flag 16, which is raised by either stayOutPolicyDistance overload.
			private bool stayOutPolicyDistanceIsSet()
			{
				if ((optBits & 16L) != 0L)
				{
					return true;
				}
				return false;
			}

			// Non-null duration variant using literal optBits bit 8.
			[MethodImpl(MethodImplOptions.NoInlining)]
			public Resource.Builder stayOutPolicyTime(java.time.Duration d)
			{
				checkNotIsSet(stayOutPolicyTimeIsSet(), "stayOutPolicyTime");
				stayOutPolicyTimeValue = (java.time.Duration) Objects.requireNonNull((object) d, "stayOutPolicyTime");
				optBits |= (long) 8;
				return this;
			}

			// JSON-bound Optional overload with string-shaped Duration formatting. Empty input
			// stores null under the same bit 8.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[JsonProperty(new object[] { (byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "stayOutPolicyTime" })]
			[JsonFormat(new object[] { (byte) 64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte) 101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
			[Signature("(Ljava/util/Optional<+Ljava/time/Duration;>;)Lcom/draravan/jopt/config/types/Resource" +
				"$Builder;")]
			public Resource.Builder stayOutPolicyTime(Optional o)
			{
				checkNotIsSet(stayOutPolicyTimeIsSet(), "stayOutPolicyTime");
				stayOutPolicyTimeValue = (java.time.Duration) o.orElse((object) null);
				optBits |= (long) 8;
				return this;
			}

			private bool stayOutPolicyTimeIsSet()
			{
				if ((optBits & (long) 8) != 0L)
				{
					return true;
				}
				return false;
			}

			// Length quantity setter that rejects null. No Optional overload appears for it, so
			// the only way to leave it unset is not to call it.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[JsonProperty(new object[] { (byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "strictOverdistance" })]
			[Signature("(Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;)Lcom/draravan/jopt/co" +
				"nfig/types/Resource$Builder;")]
			public Resource.Builder strictOverdistance(javax.measure.Quantity q)
			{
				checkNotIsSet(strictOverdistanceIsSet(), "strictOverdistance");
				strictOverdistanceValue = (javax.measure.Quantity) Objects.requireNonNull((object) q, "strictOverdistance");
				optBits |= OPT_BIT_STRICT_OVERDISTANCE;
				return this;
			}

			private bool strictOverdistanceIsSet()
			{
				if ((optBits & OPT_BIT_STRICT_OVERDISTANCE) != 0L)
				{
					return true;
				}
				return false;
			}

			// Duration setter that rejects null. The JSON annotation reads and writes the value in
			// string shape.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[JsonProperty(new object[] { (byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "strictOvertime" })]
			[JsonFormat(new object[] { (byte) 64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte) 101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
			public Resource.Builder strictOvertime(java.time.Duration d)
			{
				checkNotIsSet(strictOvertimeIsSet(), "strictOvertime");
				strictOvertimeValue = (java.time.Duration) Objects.requireNonNull((object) d, "strictOvertime");
				optBits |= OPT_BIT_STRICT_OVERTIME;
				return this;
			}

			private bool strictOvertimeIsSet()
			{
				if ((optBits & OPT_BIT_STRICT_OVERTIME) != 0L)
				{
					return true;
				}
				return false;
			}

			// Required setter for the type stage. It rejects null and clears bit 2 of initBits.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[JsonProperty(new object[] { (byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "type" })]
			public Resource.Builder type(ResourceType rt)
			{
				checkNotIsSet(typeIsSet(), "type");
				typeValue = (ResourceType) Objects.requireNonNull((object) rt, "type");
				initBits &= (~2);
				return this;
			}

			// Bit 2 of initBits is cleared only by type, so a true result means type has already
			// been supplied.
			private bool typeIsSet()
			{
				if ((initBits & 2) == 0)
				{
					return true;
				}
				return false;
			}

			// Runs checkRequiredAttributes before any Resource is constructed, so a missing
			// required value surfaces before the constructor reads builder fields. The new
			// Resource is built from this builder with a null access tag and returned through
			// Resource.CheckResource.
			[MethodImpl(MethodImplOptions.NoInlining)]
			public Resource build()
			{
				checkRequiredAttributes();
				return Resource.CheckResource(new Resource(this, (BindingResourceConstraint.BuilderAccessTag) null));
			}

			// Stage method for the first required step. It delegates to id and returns the builder
			// typed as TypeBuildStage, so callers can only continue with type.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Bridge | Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JsonProperty(new object[] { (byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "id" })]
			public Resource.TypeBuildStage ChooseId(string str)
			{
				return id(str);
			}

			// Delegates to type and narrows the return to PositionBuildStage, making position the
			// next required step.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Bridge | Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JsonProperty(new object[] { (byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "type" })]
			public Resource.PositionBuildStage ChooseType(ResourceType rt)
			{
				return type(rt);
			}

			// Delegates to position and hands back the MaxTimeBuildStage view of this same
			// builder.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Bridge | Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JsonProperty(new object[] { (byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "position" })]
			public Resource.MaxTimeBuildStage ChoosePosition(Position p)
			{
				return position(p);
			}

			// Delegates to maxTime. The result is typed as MaxDistanceBuildStage, the last
			// required stage.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Bridge | Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JsonProperty(new object[] { (byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "maxTime" })]
			[JsonFormat(new object[] { (byte) 64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte) 101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
			public Resource.MaxDistanceBuildStage ChooseMaxTime(java.time.Duration d)
			{
				return maxTime(d);
			}

			// Delegates to maxDistance and returns the BuildFinal view, where optional setters and
			// build become reachable.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Bridge | Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JsonProperty(new object[] { (byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "maxDistance" })]
			public Resource.BuildFinal ChooseMaxDistance(javax.measure.Quantity q)
			{
				return maxDistance(q);
			}

			// BuildFinal entry for the optional efficiency value. The set-once rules are enforced
			// by the delegated setter.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Bridge | Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JsonProperty(new object[] { (byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "overallVisitDurationEfficiency" })]
			public Resource.BuildFinal ChooseOverallVisitDurationEfficiency(double d)
			{
				return overallVisitDurationEfficiency(d);
			}

			// Forwards the Optional unchanged, so resourceDepot's non-null requirement applies
			// here as well.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Bridge | Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JsonProperty(new object[] { (byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "resourceDepot" })]
			public Resource.BuildFinal ChooseResourceDepot(Optional o)
			{
				return resourceDepot(o);
			}

			// Forwards to connectionTimeEfficiencyFactor and returns the builder as BuildFinal.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Bridge | Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JsonProperty(new object[] { (byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "connectionTimeEfficiencyFactor" })]
			public Resource.BuildFinal ChooseConnectionTimeEfficiencyFactor(double d)
			{
				return connectionTimeEfficiencyFactor(d);
			}

			// Passes the list straight to constraints. Any copying or validation happens in that
			// setter, not here.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Bridge | Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JsonProperty(new object[] { (byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "constraints" })]
			public Resource.BuildFinal ChooseConstraints(java.util.List l)
			{
				return constraints(l);
			}

			// BuildFinal wrapper that delegates to addAllQualifications and returns the same
			// builder.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Bridge | Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public Resource.BuildFinal AddQualificationsFromIterable(java.lang.Iterable i)
			{
				return addAllQualifications(i);
			}

			// BuildFinal wrapper that delegates the array to addQualifications.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Bridge | Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public Resource.BuildFinal AddQualificationsArray(Qualification[] qarr)
			{
				return addQualifications(qarr);
			}
		}
	}
}
