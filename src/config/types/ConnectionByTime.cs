/*
 * Holds one immutable set of connection settings: a list of time definitions plus an array of time
 * values in milliseconds and an array of distances in metres. New values are made by the static of
 * factories, by the with methods that copy the current instance with one attribute replaced, or by
 * the nested Builder, which requires both arrays before build succeeds. Every one of these paths
 * ends in validate, which runs the inherited check on the new instance before handing it out. JSON
 * input is first collected in ConnectionByTimeJson and then passed through the Builder by
 * fromJson.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

using com.draravan.jopt.config.types;
using com.draravan.jopt.member.unit.nodeedge.TimeIndexing;

using com.fasterxml.jackson.annotation;
using com.fasterxml.jackson.databind.annotation;

using com.google.common.@base;
using com.google.common.collect;

using java.lang;
using java.util;

namespace com.draravan.jopt.config.types
{

    [javax.annotation.CheckReturnValue]
    [javax.annotation.ParametersAreNonnullByDefault]
    
    public sealed partial class ConnectionByTime : OptimizationConfigBase.ConnectionByTimeBase
    {
        /// <summary>
        /// The three attribute values. The arrays are never written element by element inside this
        /// type, and the accessors return clones, so callers cannot change an instance's contents.
        /// </summary>
        internal double[] distanceMetersArray;
        internal global::com.google.common.collect.ImmutableList timeDefinitionsList;
        internal long[] timeMillisArray;

        [MethodImpl(MethodImplOptions.NoInlining), JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "distanceMeters" })]
        public sealed override double[] distanceMeters()
        {
            // A fresh clone on every call, so changing the returned array leaves this instance
            // unchanged.
            return (double[])distanceMetersArray.Clone();
        }

        [JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "timeDefinitions" })]
		public override ImmutableList timeDefinitions()
        {
            // Returned without copying because an ImmutableList cannot be modified through its
            // reference.
            return timeDefinitionsList;
        }

        [MethodImpl(MethodImplOptions.NoInlining), JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "timeMillis" })]
        public sealed override long[] timeMillis()
        {
            return (long[])timeMillisArray.Clone();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		public static ConnectionByTime of(List l, long[] larr, double[] darr)
        {
            // Only forwards to the Iterable overload, so it gets the same copying and check.
            return of((Iterable)l, larr, darr);
        }

        /// <summary>
        /// Used by Builder.build, which passes null for both the source instance and the tag;
        /// neither is stored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ConnectionByTime(ConnectionByTime al, ImmutableList am, long[] an, double[] ao, BindingResourceConstraint.BuilderAccessTag ap)
            : this(al, am, an, ao) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ConnectionByTime CreateValidated(ConnectionByTime al)
        {
            // Lets the Builder reach the private validate, so built instances are checked the same
            // way as those made by of.
            return validate(al);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		private ConnectionByTime(ConnectionByTime al, ImmutableList am, long[] an, double[] ao)
        {
            timeDefinitionsList = am;
            timeMillisArray = an;
            distanceMetersArray = ao;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		private ConnectionByTime(Iterable al, long[] am, double[] an)
        {
            // The public creation path copies all three inputs, so later changes to the caller's
            // list or arrays do not reach the instance. A null array fails here when Clone is
            // called.
            timeDefinitionsList = ImmutableList.copyOf(al);
            timeMillisArray = (long[])am.Clone();
            distanceMetersArray = (double[])an.Clone();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		public static Builder builder()
        {
            return new Builder(null);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
		private bool equalTo(ConnectionByTime al)
        {
            // Arrays.equals compares element by element, so two instances with separately
            // allocated but equal arrays count as equal.
            if (timeDefinitionsList.equals(al.timeDefinitionsList) && Arrays.equals(timeMillisArray, al.timeMillisArray) && Arrays.equals(distanceMetersArray, al.distanceMetersArray))
            {
                return true;
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		public static ConnectionByTime of(Iterable i, long[] larr, double[] darr)
        {
            // For example, of(list, new long[]{0, 60000}, new double[]{0, 1500}) copies all three
            // inputs, runs check, and returns the instance only if check does not throw.
            return validate(new ConnectionByTime(i, larr, darr));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		private static ConnectionByTime validate(ConnectionByTime al)
        {
            // Any exception from check propagates to the caller, and the half-made instance is
            // never returned.
            al.check();
            return al;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		public ConnectionByTime withTimeDefinitions(params IDateMatcher[] arr)
        {
            // No identity shortcut here: a new array argument always yields a new, newly checked
            // instance that shares this instance's two arrays.
            ImmutableList al = ImmutableList.copyOf(arr);
            return validate(new ConnectionByTime(this, al, timeMillisArray, distanceMetersArray));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		public ConnectionByTime withTimeDefinitions( Iterable i)
        {
            // Returns this only for the very same reference, for example the list from
            // timeDefinitions(); an equal but distinct list still makes a copy.
            if (timeDefinitionsList == i)
            {
                return this;
            }
            ImmutableList al = ImmutableList.copyOf(i);
            return validate(new ConnectionByTime(this, al, timeMillisArray, distanceMetersArray));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		public ConnectionByTime withTimeMillis(params long[] larr)
        {
            // Cloned because the private constructor keeps the array as given.
            larr = (long[])larr.Clone();
            return validate(new ConnectionByTime(this, timeDefinitionsList, larr, distanceMetersArray));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		public ConnectionByTime withDistanceMeters(params double[] darr)
        {
            darr = (double[])darr.Clone();
            return validate(new ConnectionByTime(this, timeDefinitionsList, timeMillisArray, darr));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override bool equals([javax.annotation.Nullable] object obj)
        {
            // Reference equality first, then a type test, so null or any other type yields false.
            if (this == obj)
            {
                return true;
            }
            if (obj is ConnectionByTime && equalTo((ConnectionByTime)obj))
            {
                return true;
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override int hashCode()
        {
            // A djb2-style fold: start at 5381 and repeatedly apply h = h + (h << 5) + part, i.e.
            // h * 33 + part. 5381 << 5 is 172192, so for a list hash of 1 (an empty list) the
            // first step gives 177574, which is then multiplied by 33 and added to the timeMillis
            // array hash.
            int am = 5381 + (172192 + timeDefinitionsList.hashCode());
            int al = am;
            int an = am + ((al << 5) + Arrays.hashCode(timeMillisArray));
            al = an;
            return an + ((al << 5) + Arrays.hashCode(distanceMetersArray));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override string toString()
        {
            // The arrays go through Arrays.toString, which prints their elements, e.g.
            // ConnectionByTime{timeDefinitions=[], timeMillis=[0, 60000], distanceMeters=[0.0,
            // 1500.0]}.
            return MoreObjects.toStringHelper("ConnectionByTime").omitNullValues().add("timeDefinitions", timeDefinitionsList).add("timeMillis", Arrays.toString(timeMillisArray))
                .add("distanceMeters", Arrays.toString(distanceMetersArray))
                .toString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		[java.lang.Deprecated, ObsoleteAttribute, com.fasterxml.jackson.annotation.JsonCreator(mode = JsonCreator.Mode.__Enum.DELEGATING)]
        internal static ConnectionByTime fromJson(ConnectionByTimeJson al)
        {
            // Delegating JSON creator: the Json holder's fields are copied into a Builder, so JSON
            // input goes through the same required-attribute test and check as code-built values.
            Builder am = builder();
            if (al.jsonTimeDefinitions != null)
            {
                am.addAllTimeDefinitions(al.jsonTimeDefinitions);
            }
            // If timeMillis or distanceMeters is absent from the JSON, its field stays null and is
            // skipped, which leaves the matching builder bit set, so build throws and names the
            // missing attribute.
            if (al.jsonTimeMillis != null)
            {
                am.timeMillis(al.jsonTimeMillis);
            }
            if (al.jsonDistanceMeters != null)
            {
                am.distanceMeters(al.jsonDistanceMeters);
            }
            return am.build();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		internal static ConnectionByTime copyOf(OptimizationConfigBase.ConnectionByTimeBase al)
        {
            // Returns the same instance when it is already this type; anything else is rebuilt
            // through the Builder and so re-checked.
            if (al is ConnectionByTime)
            {
                return (ConnectionByTime)al;
            }
            return builder().from(al).build();
        }

        [MethodImpl(MethodImplOptions.NoInlining), EditorBrowsable(EditorBrowsableState.Never)]
        [JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "timeDefinitions" })]
		public List TimeDefinitionsAsList()
        {
            // The same list as timeDefinitions(), typed as List and bound to the same JSON
            // property name.
            return timeDefinitions();
        }

        public sealed partial class Builder : java.lang.Object
        {
            internal double[] distanceMetersValues;
            /// <summary>
            /// Bit 1 means timeMillis is still unset and bit 2 means distanceMeters is still unset;
            /// build requires both to be cleared.
            /// </summary>
            internal long initBits;
            internal global::com.google.common.collect.ImmutableList.Builder timeDefinitionsBuilder = global::com.google.common.collect.ImmutableList.builder();
            internal long[] timeMillisValues;

            [MethodImpl(MethodImplOptions.NoInlining)]
            private Builder()
            {
                // 3 sets both bits, so both arrays must be supplied. The time definitions list is
                // optional and starts empty.
                initBits = 3L;
                timeDefinitionsBuilder = ImmutableList.builder();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
			public Builder addAllTimeDefinitions(Iterable i)
            {
                // Appends to any definitions already added; timeDefinitions(Iterable) replaces
                // them instead.
                timeDefinitionsBuilder.addAll(i);
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining), JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "distanceMeters" })]
            public Builder distanceMeters(params double[] darr)
            {
                distanceMetersValues = (double[])darr.Clone();
                // -3L is all ones except bit 2, so only the distanceMeters flag is cleared.
                initBits &= -3L;
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
			private string formatRequiredAttributesMessage()
            {
                // With initBits still 3 the message ends with [timeMillis, distanceMeters]; after
                // only timeMillis was set (3 & -2 = 2) it ends with [distanceMeters].
                ArrayList al = new ArrayList();
                if ((initBits & 1L) != 0)
                {
                    al.add("timeMillis");
                }
                if ((initBits & 2L) != 0)
                {
                    al.add("distanceMeters");
                }
                return new java.lang.StringBuilder("Cannot build ConnectionByTime, some of required attributes are not set ").append(al).toString();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
			internal Builder from(OptimizationConfigBase.ConnectionByTimeBase al)
            {
                java.util.Objects.requireNonNull(al, "instance");
                // Definitions are appended, not replaced, so definitions added before from are
                // kept ahead of the copied ones.
                addAllTimeDefinitions(al.timeDefinitions());
                timeMillis(al.timeMillis());
                distanceMeters(al.distanceMeters());
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining), JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "timeMillis" })]
            public Builder timeMillis(params long[] larr)
            {
                timeMillisValues = (long[])larr.Clone();
                // -2L clears only bit 1, the timeMillis flag.
                initBits &= -2L;
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
			public Builder from(ConnectionByTime cbt)
            {
                return from((OptimizationConfigBase.ConnectionByTimeBase)cbt);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
			public Builder addTimeDefinitions(IDateMatcher al)
            {
                timeDefinitionsBuilder.add(al);
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
			public Builder addTimeDefinitions(params IDateMatcher[] arr)
            {
                timeDefinitionsBuilder.add(arr);
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining), JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "timeDefinitions" })]
            public Builder timeDefinitions(Iterable i)
            {
                // Starts a new list builder, discarding earlier additions, before adding the given
                // definitions.
                timeDefinitionsBuilder = ImmutableList.builder();
                return addAllTimeDefinitions(i);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
			public ConnectionByTime build()
            {
                // Any flag still set means a required array was never supplied.
                if (initBits != 0L)
                {
                    string al = formatRequiredAttributesMessage();
                    throw new IllegalStateException(al);
                }
                // The time definitions list is frozen here, and the result still has to pass check
                // before it is returned.
                return ConnectionByTime.CreateValidated(new ConnectionByTime(null, timeDefinitionsBuilder.build(), timeMillisValues, distanceMetersValues, null));
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Builder(BindingResourceConstraint.BuilderAccessTag al)
                : this() { }
        }

        [Obsolete]
        [java.lang.Deprecated, com.fasterxml.jackson.annotation.JsonAutoDetect(fieldVisibility = JsonAutoDetect.Visibility.__Enum.NONE)]
        [com.fasterxml.jackson.databind.annotation.JsonDeserialize]
        internal sealed partial class ConnectionByTimeJson : OptimizationConfigBase.ConnectionByTimeBase
        {
            /// <summary>
            /// Values received during deserialization. The list defaults to an empty list, while
            /// the arrays stay null until their setters run.
            /// </summary>
            internal double[] jsonDistanceMeters;
            internal global::java.util.List jsonTimeDefinitions;
            internal long[] jsonTimeMillis;

            [MethodImpl(MethodImplOptions.NoInlining)]
			internal ConnectionByTimeJson()
            {
                jsonTimeDefinitions = ImmutableList.of();
            }

            [JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "timeDefinitions" })]
            private void setTimeDefinitions(List al)
            {
                // Called with the parsed JSON value for the property named in the annotation.
                jsonTimeDefinitions = al;
            }

            [JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "timeMillis" })]
            private void setTimeMillis(long[] al)
            {
                jsonTimeMillis = al;
            }

            [JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "distanceMeters" })]
            private void setDistanceMeters(double[] al)
            {
                jsonDistanceMeters = al;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
			public sealed override List timeDefinitions()
            {
                // All three accessors throw, so this holder is read only through its fields by
                // fromJson; copyOf or Builder.from on it fails.
                throw new UnsupportedOperationException();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public sealed override long[] timeMillis()
            {
                throw new UnsupportedOperationException();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public sealed override double[] distanceMeters()
            {
                throw new UnsupportedOperationException();
            }
        }
    }
}
