/*
 * Holds one immutable progress report made of a caller id, a progress number, a stage number and a
 * description, and exposes it through the ProgressReportBase accessors and JSON property names.
 * Instances are built through the nested Builder, which tracks which of the four values have been
 * set with a bit mask and refuses to build until all are present. JSON input is read into
 * ProgressJson first, and fromJson then copies only the fields that were actually present into a
 * Builder. The with methods return copies with one value changed, and equality and hashing compare
 * all four values.
 */
using System;
using com.fasterxml.jackson.annotation;
using com.fasterxml.jackson.databind.annotation;
using com.google.common.@base;
using IKVM.Runtime;
using ikvm.@internal;
using java.util;
using javax.annotation;

namespace com.draravan.jopt.config.types
{
    /// <summary>
    /// Immutable value class.
    /// </summary>
    [ParametersAreNonnullByDefault]
    [CheckReturnValue]
    public sealed class OptimizationProgress : OptimizationConfigBase.ProgressReportBase
    {
        /// <summary>
        /// Both strings are non-null in every instance, because every construction path checks them
        /// before they reach these fields.
        /// </summary>
        private readonly string callerIdValue;

        private readonly double curProgressValue;

        private readonly int stageValue;

        private readonly string descValue;

        /// <summary>
        /// Filled on the first DoubleHash call and reused after that.
        /// </summary>
        internal static MH<double, int> DoubleHashCodeHandle;

        /// <summary>
        /// Filled on the first DefaultCallerIdInstance call and then shared by every later member
        /// lookup.
        /// </summary>
        private static CallerID callerIdCache;

        /// <summary>
        /// Skips the null checks, so only callers that already hold checked strings use it, namely
        /// the with methods and Builder.build.
        /// </summary>
        private OptimizationProgress(OptimizationProgress instance, string callerId, double curProgress, int stage, string desc)
        {
            callerIdValue = callerId;
            curProgressValue = curProgress;
            stageValue = stage;
            descValue = desc;
        }

        /// <summary>
        /// Used by of, so values passed in directly are checked for null here.
        /// </summary>
        private OptimizationProgress(string callerId, double curProgress, int stage, string desc)
        {
            callerIdValue = (string)Objects.requireNonNull(callerId, "callerId");
            curProgressValue = curProgress;
            stageValue = stage;
            descValue = (string)Objects.requireNonNull(desc, "desc");
        }

        /// <summary>
        /// Creates a builder for <see cref="OptimizationProgress" />.
        /// <pre>
        /// new Builder()
        ///    .callerId(String) // required
        ///    .curProgress(double) // required
        ///    .stage(int) // required
        ///    .desc(String) // required
        ///    .build();
        /// </pre>
        /// </summary>
        public static OptimizationProgress.Builder builder()
        {
            // The null access tag only picks the internal Builder constructor, which does the same
            // as the private one.
            return new OptimizationProgress.Builder(null);
        }

        private bool equalTo(OptimizationProgress another)
        {
            // Comparing doubleToLongBits makes two NaN values equal, while 0.0 and -0.0 count as
            // different. equals and hashCode rely on that same treatment of the double.
            if (callerIdValue.Equals(another.callerIdValue) && java.lang.Double.doubleToLongBits(curProgressValue) == java.lang.Double.doubleToLongBits(another.curProgressValue) && stageValue == another.stageValue && descValue.Equals(another.descValue))
            {

                return true;
            }

            return false;
        }

        [JsonProperty("callerId")]
        public override string callerId()
        {
            return callerIdValue;
        }

        [JsonProperty("curProgress")]
        public override double curProgress()
        {
            return curProgressValue;
        }

        [JsonProperty("stage")]
        public override int stage()
        {
            return stageValue;
        }

        [JsonProperty("desc")]
        public override string desc()
        {
            return descValue;
        }

        public OptimizationProgress withCallerId(string callerId)
        {
            // The check runs before the comparison, so a null argument throws instead of failing
            // inside Equals.
            callerId = (string)Objects.requireNonNull(callerId, "callerId");
            if (callerIdValue.Equals(callerId))
            {
                return this;
            }

            // Only callerId changes here; the other three fields are reused unchanged.
            return new OptimizationProgress(this, callerId, curProgressValue, stageValue, descValue);
        }

        public OptimizationProgress withCurProgress(double curProgress)
        {
            // Comparing bits means withCurProgress(-0.0) on a value of 0.0 returns a new instance,
            // and passing NaN to a NaN value returns this.
            if (java.lang.Double.doubleToLongBits(curProgressValue) == java.lang.Double.doubleToLongBits(curProgress))
            {
                return this;
            }

            return new OptimizationProgress(this, callerIdValue, curProgress, stageValue, descValue);
        }

        public OptimizationProgress withStage(int stage)
        {
            // Returning this when nothing changes avoids allocating an identical copy.
            if (stageValue == stage)
            {
                return this;
            }

            return new OptimizationProgress(this, callerIdValue, curProgressValue, stage, descValue);
        }

        public OptimizationProgress withDesc(string desc)
        {
            // The null check comes first, as in withCallerId, so a null desc is rejected even if
            // it would otherwise compare equal.
            desc = (string)Objects.requireNonNull(desc, "desc");
            if (descValue.Equals(desc))
            {
                return this;
            }

            return new OptimizationProgress(this, callerIdValue, curProgressValue, stageValue, desc);
        }

        public override bool equals([javax.annotation.Nullable] object obj)
        {
            if ((object)this == obj)
            {
                return true;
            }

            // Only exact OptimizationProgress instances match; some other ProgressReportBase with
            // the same values is not equal.
            if (obj is OptimizationProgress && equalTo((OptimizationProgress)obj))
            {
                return true;
            }

            return false;
        }

        public override int hashCode()
        {
            // Each step computes h = h * 33 + part in wrapping int arithmetic. For example, the
            // first step gives 5381 + (5381 << 5) = 177573, plus the callerId hash.
            int h = 5381;
            h += (h << 5) + java.lang.String.instancehelper_hashCode(callerIdValue);

            int num = h;
            // The double goes through Guava's Doubles.hashCode, so it is hashed from its bits,
            // which fits the bit-based comparison in equalTo.
            h += (num << 5) + DoubleHash(curProgressValue);

            int num2 = h;
            h += (num2 << 5) + stageValue;

            int num3 = h;
            h += (num3 << 5) + java.lang.String.instancehelper_hashCode(descValue);

            return h;
        }

        public override string toString()
        {
            // Produces text like OptimizationProgress{callerId=a, curProgress=0.5, stage=2,
            // desc=b}. omitNullValues would only drop a field if it were null.
            return MoreObjects.toStringHelper("OptimizationProgress").omitNullValues().add("callerId", (object)callerIdValue).add("curProgress", curProgressValue)
                .add("stage", stageValue)
                .add("desc", (object)descValue)
                .toString();
        }

        /// <summary>
        /// Creates an instance from its JSON form.
        /// </summary>
        /// <param name="json">The deserialized JSON values</param>
        [Obsolete]
        [java.lang.Deprecated]
        [JsonCreator(mode = JsonCreator.Mode.DELEGATING)]
        internal static OptimizationProgress fromJson(ProgressJson json)
        {
            OptimizationProgress.Builder builder = OptimizationProgress.builder();
            // A JSON null and a missing key both leave callerId unset here, so build reports
            // callerId as missing in either case.
            if (json.CallerIdValue != null)
            {
                builder.callerId(json.CallerIdValue);
            }

            // The number fields use Has flags because their zero default cannot be told apart from
            // an explicit 0 sent in the JSON.
            if (json.HasCurProgress)
            {
                builder.curProgress(json.CurProgressValue);
            }

            if (json.HasStage)
            {
                builder.stage(json.StageValue);
            }

            if (json.DescValue != null)
            {
                builder.desc(json.DescValue);
            }

            // If any of the four keys was absent, build throws an IllegalStateException that names
            // the missing ones.
            return builder.build();
        }

        public static OptimizationProgress of(string callerId, double curProgress, int stage, string desc)
        {
            return new OptimizationProgress(callerId, curProgress, stage, desc);
        }

        internal static OptimizationProgress copyOf(OptimizationConfigBase.ProgressReportBase instance)
        {
            // Instances are immutable, so an existing OptimizationProgress is returned as is
            // rather than copied.
            if (instance is OptimizationProgress)
            {
                return (OptimizationProgress)instance;
            }

            // Any other implementation is copied through all four accessors, so a null string from
            // it throws in the Builder setters.
            return OptimizationProgress.builder().from(instance).build();
        }

        internal static int DoubleHash(double value)
        {
            if (DoubleHashCodeHandle == null)
            {
                DoubleHashCodeHandle = ByteCodeHelper.DynamicBinderMemberLookup<MH<double, int>>(6, "com.google.common.primitives.Doubles", "hashCode", "(D)I", DefaultCallerIdInstance());
            }

            return DoubleHashCodeHandle.Invoke(value);
        }

        internal static CallerID DefaultCallerIdInstance()
        {
            if (callerIdCache == null)
            {
                // A single DefaultCallerId is shared by every lookup made after this point.
                callerIdCache = new DefaultCallerId();
            }

            return callerIdCache;
        }

        /// <summary>
        /// Builds instances of type <see cref="OptimizationProgress" />
        /// Initialize and customize via method chaining.
        /// </summary>
        public sealed class Builder : java.lang.Object
        {
            /// <summary>
            /// Each attribute owns one bit. The four bits together make 15, which is the starting
            /// value of initBits.
            /// </summary>
            private const long INIT_BIT_CALLER_ID = 1L;

            private const long INIT_BIT_CUR_PROGRESS = 2L;

            private const long INIT_BIT_STAGE = 4L;

            private const long INIT_BIT_DESC = 8L;

            /// <summary>
            /// A set bit means that attribute is still missing. For example, after callerId and
            /// stage have been set, 15 &amp; ~1 &amp; ~4 = 10, so curProgress and desc remain.
            /// </summary>
            private long initBits = 15L;

            [javax.annotation.Nullable]
            private string callerIdValue;

            private double curProgressValue;

            private int stageValue;

            [javax.annotation.Nullable]
            private string descValue;

            private Builder()
            {
            }

            /// <summary>
            /// Initializes the value for the callerId attribute.
            /// </summary>
            [JsonProperty("callerId")]
            public OptimizationProgress.Builder callerId(string callerId)
            {
                callerIdValue = (string)Objects.requireNonNull(callerId, "callerId");
                // -2L is ~1L, so this clears only the callerId bit. Setting callerId a second time
                // overwrites the value and leaves the mask unchanged.
                initBits &= -2L;
                return this;
            }

            /// <summary>
            /// Initializes the value for the curProgress attribute.
            /// </summary>
            [JsonProperty("curProgress")]
            public OptimizationProgress.Builder curProgress(double curProgress)
            {
                curProgressValue = curProgress;
                // -3L is ~2L, which clears the curProgress bit. Any double is accepted, including
                // NaN.
                initBits &= -3L;
                return this;
            }

            /// <summary>
            /// Initializes the value for the desc attribute.
            /// </summary>
            [JsonProperty("desc")]
            public OptimizationProgress.Builder desc(string desc)
            {
                descValue = (string)Objects.requireNonNull(desc, "desc");
                // -9L is ~8L, which clears the desc bit.
                initBits &= -9L;
                return this;
            }

            private string formatRequiredAttributesMessage()
            {
                java.util.ArrayList list = new java.util.ArrayList();
                // The checks run in declaration order, so the message lists missing attributes in
                // that order. For example, initBits of 10 gives [curProgress, desc].
                if ((initBits & 1L) != 0)
                {
                    list.add("callerId");
                }

                if ((initBits & 2L) != 0)
                {
                    list.add("curProgress");
                }

                if ((initBits & 4L) != 0)
                {
                    list.add("stage");
                }

                if ((initBits & 8L) != 0)
                {
                    list.add("desc");
                }

                return "Cannot build OptimizationProgress, some of required attributes are not set " + list.toString();
            }

            internal OptimizationProgress.Builder from(OptimizationConfigBase.ProgressReportBase instance)
            {
                // Calls every setter, so all four bits are cleared and values set earlier are
                // replaced by the instance's values.
                Objects.requireNonNull(instance, "instance");
                callerId(instance.callerId());
                curProgress(instance.curProgress());
                stage(instance.stage());
                desc(instance.desc());
                return this;
            }

            /// <summary>
            /// Initializes the value for the stage attribute.
            /// </summary>
            [JsonProperty("stage")]
            public OptimizationProgress.Builder stage(int stage)
            {
                stageValue = stage;
                // -5L is ~4L, which clears the stage bit.
                initBits &= -5L;
                return this;
            }

            public OptimizationProgress.Builder from(OptimizationProgress instance)
            {
                return from((OptimizationConfigBase.ProgressReportBase)instance);
            }

            /// <summary>
            /// Builds a new <see cref="OptimizationProgress" />.
            /// </summary>
            /// <exception cref="java.lang.IllegalStateException">if any required attributes are missing</exception>
            public OptimizationProgress build()
            {
                // build reads the Builder without changing it, so the same Builder can build again
                // after a failed attempt or after more setters are called.
                if (initBits != 0)
                {
                    string text = formatRequiredAttributesMessage();
                    throw new java.lang.IllegalStateException(text);
                }

                // The unchecked constructor is enough here because the setters already rejected
                // null strings, and initBits being 0 shows that all four were called.
                return new OptimizationProgress(null, callerIdValue, curProgressValue, stageValue, descValue);
            }

            /// <summary>
            /// Chains to the private constructor and does nothing else. The tag argument only
            /// serves to select this overload.
            /// </summary>
            internal Builder(BindingResourceConstraint.BuilderAccessTag accessTag)
                : this()
            {
            }
        }

        [Obsolete]
        [java.lang.Deprecated]
        [JsonDeserialize]
        [JsonAutoDetect(fieldVisibility = JsonAutoDetect.Visibility.NONE)]
        internal sealed class ProgressJson : OptimizationConfigBase.ProgressReportBase
        {
            [javax.annotation.Nullable]
            internal string CallerIdValue;

            internal double CurProgressValue;

            /// <summary>
            /// Set only when the curProgress setter runs, which lets fromJson tell a missing key
            /// apart from the default 0.0.
            /// </summary>
            internal bool HasCurProgress;

            internal int StageValue;

            internal bool HasStage;

            [javax.annotation.Nullable]
            internal string DescValue;

            internal ProgressJson()
            {
            }

            [JsonProperty("callerId")]
            private void setCallerId(string callerId)
            {
                // Stores null when the JSON holds null; fromJson then treats the value as absent.
                CallerIdValue = callerId;
            }

            [JsonProperty("curProgress")]
            private void setCurProgress(double curProgress)
            {
                CurProgressValue = curProgress;
                HasCurProgress = true;
            }

            [JsonProperty("stage")]
            private void setStage(int stage)
            {
                StageValue = stage;
                HasStage = true;
            }

            [JsonProperty("desc")]
            private void setDesc(string desc)
            {
                DescValue = desc;
            }

            public override string callerId()
            {
                // The accessors are never meant to be read on this holder, so each one throws;
                // fromJson reads the fields directly instead.
                throw new java.lang.UnsupportedOperationException();
            }

            public override double curProgress()
            {
                throw new java.lang.UnsupportedOperationException();
            }

            public override int stage()
            {
                throw new java.lang.UnsupportedOperationException();
            }

            public override string desc()
            {
                throw new java.lang.UnsupportedOperationException();
            }
        }

        /// <summary>
        /// Has no members of its own and serves as the CallerID passed to the DoubleHash member
        /// lookup.
        /// </summary>
        private sealed class DefaultCallerId : CallerID
        {
            internal DefaultCallerId()
            {
            }
        }
    }
}
