/*
 * Holds an immutable summary of an optimization solution: route, scheduled-route and element
 * counts, a total cost, five durations, two distance quantities, and lists of unassigned element
 * ids and job violations. Instances come from three sources. The static of factories validate and
 * copy their inputs. The nested Builder tracks which of the eleven required scalar values are
 * still missing in a bit mask and refuses to build until all are set. For JSON, Jackson fills a
 * JsonDraft, and fromJson replays its present values into a Builder. The with methods never
 * mutate: they return this when the value is unchanged and otherwise a new instance that shares
 * every other field. equals, hashCode and toString all cover the same thirteen fields.
 */
using System;
using com.fasterxml.jackson.annotation;
using com.fasterxml.jackson.databind.annotation;
using javax.measure;

namespace com.draravan.jopt.config.types
{
    [JsonIgnoreProperties(ignoreUnknown = true)]
    [javax.annotation.ParametersAreNonnullByDefault]
    [javax.annotation.CheckReturnValue]
    public sealed partial class SolutionHeader : OptimizationConfigBase.SolutionSummaryBase
    {
        /// <summary>
        /// Returned by totElements. Like the other two int counts, it has no range check, so zero
        /// or negative values are stored as given.
        /// </summary>
        internal int elementCount;
        /// <summary>
        /// Job violations as an immutable list. It holds either a fresh ImmutableList.copyOf or
        /// builder result, or the list of the instance a with method was called on, so two
        /// instances may hold the same list object.
        /// </summary>
        internal global::com.google.common.collect.ImmutableList jobViolationList;
        internal int routeCount;
        internal int scheduledRouteCount;
        /// <summary>
        /// Compared by bit pattern in equalTo and withTotCost, not with ==, so NaN and signed zeros
        /// behave consistently with hashCode.
        /// </summary>
        internal double totalCost;
        /// <summary>
        /// Never null after construction through of, a with method or Builder.build, because each
        /// of those paths calls requireNonNull on this value before it reaches the constructor.
        /// </summary>
        internal global::javax.measure.Quantity totalDistance;
        internal global::java.time.Duration totalIdleTime;
        internal global::java.time.Duration totalProdTime;
        internal global::javax.measure.Quantity totalTermiDistance;
        internal global::java.time.Duration totalTermiTime;
        internal global::java.time.Duration totalTime;
        internal global::java.time.Duration totalTranTime;
        /// <summary>
        /// Unassigned element ids as an immutable list. Filled from a copied iterable, a string
        /// array or the Builder's list builder.
        /// </summary>
        internal global::com.google.common.collect.ImmutableList unassignedIds;

        /// <summary>
        /// Starts an empty Builder with all eleven required bits set. The null access tag selects
        /// the Builder's internal constructor rather than its private one.
        /// </summary>
        public static Builder builder()
        {
            return new Builder((BindingResourceConstraint.BuilderAccessTag)null);
        }

        /// <summary>
        /// Reached from Builder.build. It forwards every value except the access tag to the private
        /// constructor below, which stores them without checks. Callers must therefore pass values
        /// that are already validated and lists that are already immutable.
        /// </summary>
        internal SolutionHeader(SolutionHeader original, int routeCount, int scheduledRouteCount, int elementCount, com.google.@common.collect.ImmutableList unassignedIds, double totalCost, java.time.Duration totalTime, java.time.Duration totalIdleTime, java.time.Duration totalProdTime, java.time.Duration totalTranTime, java.time.Duration totalTermiTime, Quantity totalDistance, Quantity totalTermiDistance, com.google.@common.collect.ImmutableList jobViolationList, BindingResourceConstraint.BuilderAccessTag accessTag)
            : this(original, routeCount, scheduledRouteCount, elementCount, unassignedIds, totalCost, totalTime, totalIdleTime, totalProdTime, totalTranTime, totalTermiTime, totalDistance, totalTermiDistance, jobViolationList)
        {
        }

        /// <summary>
        /// Validating constructor behind the public of factories. Each Duration and Quantity must
        /// be non-null. Both iterables are copied with ImmutableList.copyOf, which throws on a null
        /// iterable or a null element, so later changes to the caller's collection do not show
        /// through.
        /// </summary>
        private SolutionHeader(int numRoutes, int numScheduledRoutes, int totElements, java.lang.Iterable unassignedElementIds, double totCost, java.time.Duration totTime, java.time.Duration totIdleTime, java.time.Duration totProdTime, java.time.Duration totTranTime, java.time.Duration totTermiTime, Quantity totDistance, Quantity totTermiDistance, java.lang.Iterable jobViolations)
        {
            this.routeCount = numRoutes;
            this.scheduledRouteCount = numScheduledRoutes;
            this.elementCount = totElements;
            // Ids are copied before the cost and durations are checked, so a null duration still
            // throws after the copy; nothing is stored either way, because the constructor does
            // not complete.
            this.unassignedIds = com.google.@common.collect.ImmutableList.copyOf(unassignedElementIds);
            this.totalCost = totCost;
            // The NullPointerException message names the JSON property, e.g. totTime, rather than
            // the field totalTime.
            this.totalTime = (java.time.Duration)java.util.Objects.requireNonNull((object)totTime, "totTime");
            this.totalIdleTime = (java.time.Duration)java.util.Objects.requireNonNull((object)totIdleTime, "totIdleTime");
            this.totalProdTime = (java.time.Duration)java.util.Objects.requireNonNull((object)totProdTime, "totProdTime");
            this.totalTranTime = (java.time.Duration)java.util.Objects.requireNonNull((object)totTranTime, "totTranTime");
            this.totalTermiTime = (java.time.Duration)java.util.Objects.requireNonNull((object)totTermiTime, "totTermiTime");
            this.totalDistance = (Quantity)java.util.Objects.requireNonNull((object)totDistance, "totDistance");
            this.totalTermiDistance = (Quantity)java.util.Objects.requireNonNull((object)totTermiDistance, "totTermiDistance");
            // Copied last. Its order among the copies only affects which failure is reported first
            // when several arguments are bad.
            this.jobViolationList = com.google.@common.collect.ImmutableList.copyOf(jobViolations);
        }

        /// <summary>
        /// Stores values as given, with no null checks and no copying. Only the internal
        /// constructor and the with methods reach it, and they pass fields of an existing instance,
        /// freshly built immutable lists, or values already passed through requireNonNull.
        /// </summary>
        private SolutionHeader(SolutionHeader original, int routeCount, int scheduledRouteCount, int elementCount, com.google.@common.collect.ImmutableList unassignedIds, double totalCost, java.time.Duration totalTime, java.time.Duration totalIdleTime, java.time.Duration totalProdTime, java.time.Duration totalTranTime, java.time.Duration totalTermiTime, Quantity totalDistance, Quantity totalTermiDistance, com.google.@common.collect.ImmutableList jobViolationList)
        {
            this.routeCount = routeCount;
            this.scheduledRouteCount = scheduledRouteCount;
            this.elementCount = elementCount;
            this.unassignedIds = unassignedIds;
            this.totalCost = totalCost;
            this.totalTime = totalTime;
            this.totalIdleTime = totalIdleTime;
            this.totalProdTime = totalProdTime;
            this.totalTranTime = totalTranTime;
            this.totalTermiTime = totalTermiTime;
            this.totalDistance = totalDistance;
            this.totalTermiDistance = totalTermiDistance;
            this.jobViolationList = jobViolationList;
        }

        /// <summary>
        /// Field-by-field comparison used by equals, which has already confirmed that other is a
        /// SolutionHeader. The cost is compared through doubleToLongBits, so NaN equals NaN while
        /// 0.0 and -0.0 differ, matching Double.hashCode in hashCode. Lists compare element by
        /// element in order, and durations and quantities through their own equals.
        /// </summary>
        private bool equalTo(SolutionHeader other)
        {
            // The && chain stops at the first differing field, so cheap int comparisons run before
            // list and quantity comparisons.
            if (this.routeCount == other.routeCount && this.scheduledRouteCount == other.scheduledRouteCount && this.elementCount == other.elementCount && this.unassignedIds.equals((object)other.unassignedIds) && java.lang.Double.doubleToLongBits(this.totalCost) == java.lang.Double.doubleToLongBits(other.totalCost) && this.totalTime.equals((object)other.totalTime) && this.totalIdleTime.equals((object)other.totalIdleTime) && this.totalProdTime.equals((object)other.totalProdTime) && this.totalTranTime.equals((object)other.totalTranTime) && this.totalTermiTime.equals((object)other.totalTermiTime) && java.lang.Object.instancehelper_equals((object)this.totalDistance, (object)other.totalDistance) && java.lang.Object.instancehelper_equals((object)this.totalTermiDistance, (object)other.totalTermiDistance) && this.jobViolationList.equals((object)other.jobViolationList))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Serialized under the JSON key jobViolations. JobViolationsAsList below carries the same
        /// key.
        /// </summary>
        [JsonProperty("jobViolations")]
        public override com.google.@common.collect.ImmutableList jobViolations()
        {
            return this.jobViolationList;
        }

        /// <summary>
        /// Positional factory. Arguments follow the order numRoutes, numScheduledRoutes,
        /// totElements, unassignedElementIds, totCost, totTime, totIdleTime, totProdTime,
        /// totTranTime, totTermiTime, totDistance, totTermiDistance, jobViolations, and all go
        /// through the validating constructor.
        /// </summary>
        public static SolutionHeader of(int i1, int i2, int i3, java.lang.Iterable l1, double d1, java.time.Duration d2, java.time.Duration d3, java.time.Duration d4, java.time.Duration d5, java.time.Duration d6, Quantity q1, Quantity q2, java.lang.Iterable l2)
        {
            return new SolutionHeader(i1, i2, i3, l1, d1, d2, d3, d4, d5, d6, q1, q2, l2);
        }

        [JsonProperty("unassignedElementIds")]
        public override com.google.@common.collect.ImmutableList unassignedElementIds()
        {
            return this.unassignedIds;
        }

        /// <summary>
        /// The JSON key matches the Builder setter and the JsonDraft setter of the same name, so a
        /// serialized header reads back through fromJson.
        /// </summary>
        [JsonProperty("numRoutes")]
        public sealed override int numRoutes()
        {
            return this.routeCount;
        }

        [JsonProperty("numScheduledRoutes")]
        public sealed override int numScheduledRoutes()
        {
            return this.scheduledRouteCount;
        }

        [JsonProperty("totElements")]
        public sealed override int totElements()
        {
            return this.elementCount;
        }

        [JsonProperty("totCost")]
        public sealed override double totCost()
        {
            return (double)this.totalCost;
        }

        /// <summary>
        /// The STRING shape makes the Duration serialize as text rather than as a number; the
        /// JsonDraft setter reads it back with the same shape.
        /// </summary>
        [JsonFormat(shape = JsonFormat.Shape.__Enum.STRING)]
        [JsonProperty("totTime")]
        public sealed override java.time.Duration totTime()
        {
            return this.totalTime;
        }

        [JsonFormat(shape = JsonFormat.Shape.__Enum.STRING)]
        [JsonProperty("totIdleTime")]
        public sealed override java.time.Duration totIdleTime()
        {
            return this.totalIdleTime;
        }

        [JsonFormat(shape = JsonFormat.Shape.__Enum.STRING)]
        [JsonProperty("totProdTime")]
        public sealed override java.time.Duration totProdTime()
        {
            return this.totalProdTime;
        }

        [JsonFormat(shape = JsonFormat.Shape.__Enum.STRING)]
        [JsonProperty("totTranTime")]
        public sealed override java.time.Duration totTranTime()
        {
            return this.totalTranTime;
        }

        [JsonFormat(shape = JsonFormat.Shape.__Enum.STRING)]
        [JsonProperty("totTermiTime")]
        public sealed override java.time.Duration totTermiTime()
        {
            return this.totalTermiTime;
        }

        [JsonProperty("totDistance")]
        public sealed override Quantity totDistance()
        {
            return this.totalDistance;
        }

        [JsonProperty("totTermiDistance")]
        public sealed override Quantity totTermiDistance()
        {
            return this.totalTermiDistance;
        }

        /// <summary>
        /// Copy-on-write setter. withNumRoutes(3) on a header that already has 3 routes returns
        /// this same object; any other value yields a new header that differs only in routeCount.
        /// No range check is made.
        /// </summary>
        public SolutionHeader withNumRoutes(int i)
        {
            SolutionHeader @ball = this;
            SolutionHeader result;
            if (this.routeCount == i)
            {
                result = @ball;
            }
            else
            {
                result = new SolutionHeader(@ball, i, this.scheduledRouteCount, this.elementCount, this.unassignedIds, this.totalCost, this.totalTime, this.totalIdleTime, this.totalProdTime, this.totalTranTime, this.totalTermiTime, this.totalDistance, this.totalTermiDistance, this.jobViolationList);
            }
            return result;
        }

        /// <summary>
        /// Same pattern for the scheduled-route count. No check ties it to numRoutes, so it may
        /// exceed it.
        /// </summary>
        public SolutionHeader withNumScheduledRoutes(int i)
        {
            SolutionHeader @ball = this;
            SolutionHeader result;
            if (this.scheduledRouteCount == i)
            {
                result = @ball;
            }
            else
            {
                result = new SolutionHeader(@ball, this.routeCount, i, this.elementCount, this.unassignedIds, this.totalCost, this.totalTime, this.totalIdleTime, this.totalProdTime, this.totalTranTime, this.totalTermiTime, this.totalDistance, this.totalTermiDistance, this.jobViolationList);
            }
            return result;
        }

        /// <summary>
        /// Same pattern for the element count.
        /// </summary>
        public SolutionHeader withTotElements(int i)
        {
            SolutionHeader @ball = this;
            SolutionHeader result;
            if (this.elementCount == i)
            {
                result = @ball;
            }
            else
            {
                result = new SolutionHeader(@ball, this.routeCount, this.scheduledRouteCount, i, this.unassignedIds, this.totalCost, this.totalTime, this.totalIdleTime, this.totalProdTime, this.totalTranTime, this.totalTermiTime, this.totalDistance, this.totalTermiDistance, this.jobViolationList);
            }
            return result;
        }

        /// <summary>
        /// Unlike the Iterable overload, this one has no identity shortcut and always builds a new
        /// instance. copyOf throws on a null array or a null id.
        /// </summary>
        public SolutionHeader withUnassignedElementIds(params string[] strarr)
        {
            com.google.@common.collect.ImmutableList immutableList = com.google.@common.collect.ImmutableList.copyOf((object[])strarr);
            return new SolutionHeader(this, this.routeCount, this.scheduledRouteCount, this.elementCount, immutableList, this.totalCost, this.totalTime, this.totalIdleTime, this.totalProdTime, this.totalTranTime, this.totalTermiTime, this.totalDistance, this.totalTermiDistance, this.jobViolationList);
        }

        /// <summary>
        /// The shortcut is an identity check only: passing the very list this header holds returns
        /// this, while an equal but distinct iterable is still copied into a new instance.
        /// </summary>
        public SolutionHeader withUnassignedElementIds(java.lang.Iterable i)
        {
            SolutionHeader @ball = this;
            SolutionHeader result;
            if (object.ReferenceEquals(this.unassignedIds, i))
            {
                result = @ball;
            }
            else
            {
                com.google.@common.collect.ImmutableList immutableList = com.google.@common.collect.ImmutableList.copyOf(i);
                result = new SolutionHeader(@ball, this.routeCount, this.scheduledRouteCount, this.elementCount, immutableList, this.totalCost, this.totalTime, this.totalIdleTime, this.totalProdTime, this.totalTranTime, this.totalTermiTime, this.totalDistance, this.totalTermiDistance, this.jobViolationList);
            }
            return result;
        }

        /// <summary>
        /// Compares bit patterns. withTotCost(Double.NaN) on a NaN cost returns this, while
        /// withTotCost(-0.0) on a cost of 0.0 yields a new, unequal instance, consistent with
        /// equalTo.
        /// </summary>
        public SolutionHeader withTotCost(double d)
        {
            SolutionHeader @ball = this;
            SolutionHeader result;
            if (java.lang.Double.doubleToLongBits((double)this.totalCost) == java.lang.Double.doubleToLongBits((double)d))
            {
                result = @ball;
            }
            else
            {
                result = new SolutionHeader(@ball, this.routeCount, this.scheduledRouteCount, this.elementCount, this.unassignedIds, d, this.totalTime, this.totalIdleTime, this.totalProdTime, this.totalTranTime, this.totalTermiTime, this.totalDistance, this.totalTermiDistance, this.jobViolationList);
            }
            return result;
        }

        /// <summary>
        /// Reference comparison: a Duration that is equal but a different object may still produce
        /// a new, equal instance. Because the stored value is never null, a null argument always
        /// takes the else branch and throws NullPointerException naming totTime.
        /// </summary>
        public SolutionHeader withTotTime(java.time.Duration d)
        {
            SolutionHeader @ball = this;
            SolutionHeader result;
            if (object.ReferenceEquals(this.totalTime, d))
            {
                result = @ball;
            }
            else
            {
                java.time.Duration d2 = (java.time.Duration)java.util.Objects.requireNonNull((object)d, "totTime");
                result = new SolutionHeader(@ball, this.routeCount, this.scheduledRouteCount, this.elementCount, this.unassignedIds, this.totalCost, d2, this.totalIdleTime, this.totalProdTime, this.totalTranTime, this.totalTermiTime, this.totalDistance, this.totalTermiDistance, this.jobViolationList);
            }
            return result;
        }

        /// <summary>
        /// Same reference-shortcut pattern as withTotTime, applied to the idle time.
        /// </summary>
        public SolutionHeader withTotIdleTime(java.time.Duration d)
        {
            SolutionHeader @ball = this;
            SolutionHeader result;
            if (object.ReferenceEquals(this.totalIdleTime, d))
            {
                result = @ball;
            }
            else
            {
                java.time.Duration d2 = (java.time.Duration)java.util.Objects.requireNonNull((object)d, "totIdleTime");
                result = new SolutionHeader(@ball, this.routeCount, this.scheduledRouteCount, this.elementCount, this.unassignedIds, this.totalCost, this.totalTime, d2, this.totalProdTime, this.totalTranTime, this.totalTermiTime, this.totalDistance, this.totalTermiDistance, this.jobViolationList);
            }
            return result;
        }

        /// <summary>
        /// Same pattern, applied to the production time.
        /// </summary>
        public SolutionHeader withTotProdTime(java.time.Duration d)
        {
            SolutionHeader @ball = this;
            SolutionHeader result;
            if (object.ReferenceEquals(this.totalProdTime, d))
            {
                result = @ball;
            }
            else
            {
                java.time.Duration d2 = (java.time.Duration)java.util.Objects.requireNonNull((object)d, "totProdTime");
                result = new SolutionHeader(@ball, this.routeCount, this.scheduledRouteCount, this.elementCount, this.unassignedIds, this.totalCost, this.totalTime, this.totalIdleTime, d2, this.totalTranTime, this.totalTermiTime, this.totalDistance, this.totalTermiDistance, this.jobViolationList);
            }
            return result;
        }

        /// <summary>
        /// Same pattern, applied to the transit time.
        /// </summary>
        public SolutionHeader withTotTranTime(java.time.Duration d)
        {
            SolutionHeader @ball = this;
            SolutionHeader result;
            if (object.ReferenceEquals(this.totalTranTime, d))
            {
                result = @ball;
            }
            else
            {
                java.time.Duration d2 = (java.time.Duration)java.util.Objects.requireNonNull((object)d, "totTranTime");
                result = new SolutionHeader(@ball, this.routeCount, this.scheduledRouteCount, this.elementCount, this.unassignedIds, this.totalCost, this.totalTime, this.totalIdleTime, this.totalProdTime, d2, this.totalTermiTime, this.totalDistance, this.totalTermiDistance, this.jobViolationList);
            }
            return result;
        }

        /// <summary>
        /// Same pattern, applied to the terminal time.
        /// </summary>
        public SolutionHeader withTotTermiTime(java.time.Duration d)
        {
            SolutionHeader @ball = this;
            SolutionHeader result;
            if (object.ReferenceEquals(this.totalTermiTime, d))
            {
                result = @ball;
            }
            else
            {
                java.time.Duration d2 = (java.time.Duration)java.util.Objects.requireNonNull((object)d, "totTermiTime");
                result = new SolutionHeader(@ball, this.routeCount, this.scheduledRouteCount, this.elementCount, this.unassignedIds, this.totalCost, this.totalTime, this.totalIdleTime, this.totalProdTime, this.totalTranTime, d2, this.totalDistance, this.totalTermiDistance, this.jobViolationList);
            }
            return result;
        }

        /// <summary>
        /// Reference shortcut as for durations. A Quantity equal in value but a distinct object,
        /// possibly in another unit, is stored as given, without conversion.
        /// </summary>
        public SolutionHeader withTotDistance(javax.measure.Quantity q)
        {
            SolutionHeader @ball = this;
            SolutionHeader result;
            if (object.ReferenceEquals(this.totalDistance, q))
            {
                result = @ball;
            }
            else
            {
                Quantity q2 = (Quantity)java.util.Objects.requireNonNull((object)q, "totDistance");
                result = new SolutionHeader(@ball, this.routeCount, this.scheduledRouteCount, this.elementCount, this.unassignedIds, this.totalCost, this.totalTime, this.totalIdleTime, this.totalProdTime, this.totalTranTime, this.totalTermiTime, q2, this.totalTermiDistance, this.jobViolationList);
            }
            return result;
        }

        /// <summary>
        /// Same pattern as withTotDistance, applied to the terminal distance.
        /// </summary>
        public SolutionHeader withTotTermiDistance(javax.measure.Quantity q)
        {
            SolutionHeader @ball = this;
            SolutionHeader result;
            if (object.ReferenceEquals(this.totalTermiDistance, q))
            {
                result = @ball;
            }
            else
            {
                Quantity q2 = (Quantity)java.util.Objects.requireNonNull((object)q, "totTermiDistance");
                result = new SolutionHeader(@ball, this.routeCount, this.scheduledRouteCount, this.elementCount, this.unassignedIds, this.totalCost, this.totalTime, this.totalIdleTime, this.totalProdTime, this.totalTranTime, this.totalTermiTime, this.totalDistance, q2, this.jobViolationList);
            }
            return result;
        }

        /// <summary>
        /// Always builds a new instance, even for the same violations. copyOf throws on a null
        /// array or a null element.
        /// </summary>
        public SolutionHeader withJobViolations(params Violation[] varr)
        {
            com.google.@common.collect.ImmutableList immutableList = com.google.@common.collect.ImmutableList.copyOf((object[])varr);
            return new SolutionHeader(this, this.routeCount, this.scheduledRouteCount, this.elementCount, this.unassignedIds, this.totalCost, this.totalTime, this.totalIdleTime, this.totalProdTime, this.totalTranTime, this.totalTermiTime, this.totalDistance, this.totalTermiDistance, immutableList);
        }

        /// <summary>
        /// Identity shortcut only. Any other iterable, even one with equal contents, is copied into
        /// a new instance.
        /// </summary>
        public SolutionHeader withJobViolations(java.lang.Iterable i)
        {
            SolutionHeader @ball = this;
            SolutionHeader result;
            if (object.ReferenceEquals(this.jobViolationList, i))
            {
                result = @ball;
            }
            else
            {
                com.google.@common.collect.ImmutableList immutableList = com.google.@common.collect.ImmutableList.copyOf(i);
                result = new SolutionHeader(@ball, this.routeCount, this.scheduledRouteCount, this.elementCount, this.unassignedIds, this.totalCost, this.totalTime, this.totalIdleTime, this.totalProdTime, this.totalTranTime, this.totalTermiTime, this.totalDistance, this.totalTermiDistance, immutableList);
            }
            return result;
        }

        /// <summary>
        /// The reference shortcut returns true without comparing fields. Otherwise null, or any
        /// object that is not a SolutionHeader, is unequal. Only then does equalTo compare all
        /// thirteen fields.
        /// </summary>
        public sealed override bool equals([javax.annotation.Nullable] object obj)
        {
            SolutionHeader @ball = this;
            bool result;
            if (object.ReferenceEquals(@ball, obj))
            {
                result = true;
            }
            else
            {
                result = obj is SolutionHeader && this.equalTo((SolutionHeader)obj);
            }
            return result;
        }

        /// <summary>
        /// Each field is folded in as hash = hash * 33 + fieldHash, written as hash += (hash
        /// &lt;&lt; 5) + value, in the same field order that equalTo checks, so equal headers hash
        /// equally. 172192 is 5381 &lt;&lt; 5, so the first line is that step already applied to
        /// routeCount. With 2 routes it gives 5381 + 172192 + 2 = 177575. The int arithmetic wraps
        /// on overflow in C#'s default unchecked context.
        /// </summary>
        public sealed override int hashCode()
        {
            int hash = 5381 + (172192 + this.routeCount);
            int previous = hash;
            hash += (previous << 5) + this.scheduledRouteCount;
            previous = hash;
            hash += (previous << 5) + this.elementCount;
            previous = hash;
            hash += (previous << 5) + this.unassignedIds.hashCode();
            previous = hash;
            hash += (previous << 5) + java.lang.Double.hashCode((double)this.totalCost);
            previous = hash;
            hash += (previous << 5) + this.totalTime.hashCode();
            previous = hash;
            hash += (previous << 5) + this.totalIdleTime.hashCode();
            previous = hash;
            hash += (previous << 5) + this.totalProdTime.hashCode();
            previous = hash;
            hash += (previous << 5) + this.totalTranTime.hashCode();
            previous = hash;
            hash += (previous << 5) + this.totalTermiTime.hashCode();
            previous = hash;
            hash += (previous << 5) + java.lang.Object.instancehelper_hashCode((object)this.totalDistance);
            previous = hash;
            hash += (previous << 5) + java.lang.Object.instancehelper_hashCode((object)this.totalTermiDistance);
            previous = hash;
            // The final step adds the violation list's hash and returns the sum directly instead
            // of storing it first.
            return hash + ((previous << 5) + this.jobViolationList.hashCode());
        }

        /// <summary>
        /// Produces text of the form SolutionHeader{numRoutes=..., numScheduledRoutes=..., ...}
        /// with the JSON property names in declaration order. omitNullValues drops any entry whose
        /// value is null.
        /// </summary>
        public sealed override string toString()
        {
            return com.google.@common.@base.MoreObjects.toStringHelper("SolutionHeader").omitNullValues().add("numRoutes", this.routeCount).add("numScheduledRoutes", this.scheduledRouteCount).add("totElements", this.elementCount).add("unassignedElementIds", (object)this.unassignedIds).add("totCost", (double)this.totalCost).add("totTime", (object)this.totalTime).add("totIdleTime", (object)this.totalIdleTime).add("totProdTime", (object)this.totalProdTime).add("totTranTime", (object)this.totalTranTime).add("totTermiTime", (object)this.totalTermiTime).add("totDistance", (object)this.totalDistance).add("totTermiDistance", (object)this.totalTermiDistance).add("jobViolations", (object)this.jobViolationList).toString();
        }

        /// <summary>
        /// Jackson entry point. In DELEGATING mode the whole JSON object is first bound to a
        /// JsonDraft, and only the values the draft marks as present are passed to a Builder. A
        /// required value missing from the JSON leaves its bit set, so build throws
        /// IllegalStateException naming it, while missing lists stay empty.
        /// </summary>
        [Obsolete]
        [JsonCreator(mode = JsonCreator.Mode.__Enum.DELEGATING)]
        internal static SolutionHeader fromJson(JsonDraft json)
        {
            Builder builder = SolutionHeader.builder();
            // The int and double values rely on the has flags because an unset primitive reads as
            // 0 and could not otherwise be told apart from an explicit 0.
            if (json.hasNumRoutes)
            {
                builder.numRoutes(json.numRoutesValue);
            }
            if (json.hasNumScheduledRoutes)
            {
                builder.numScheduledRoutes(json.numScheduledRoutesValue);
            }
            if (json.hasTotElements)
            {
                builder.totElements(json.totElementsValue);
            }
            // A list key missing from the JSON keeps the draft's empty default. An explicit JSON
            // null sets the draft field to null and is skipped here, so the result again has an
            // empty list.
            if (json.unassignedIdsValue != null)
            {
                builder.addAllUnassignedElementIds(json.unassignedIdsValue);
            }
            if (json.hasTotCost)
            {
                builder.totCost((double)json.totCostValue);
            }
            // A null Duration means the key was absent or null. Skipping it keeps the required bit
            // set, so build reports the missing name instead of the setter throwing
            // NullPointerException.
            if (json.totTimeValue != null)
            {
                builder.totTime(json.totTimeValue);
            }
            if (json.totIdleTimeValue != null)
            {
                builder.totIdleTime(json.totIdleTimeValue);
            }
            if (json.totProdTimeValue != null)
            {
                builder.totProdTime(json.totProdTimeValue);
            }
            if (json.totTranTimeValue != null)
            {
                builder.totTranTime(json.totTranTimeValue);
            }
            if (json.totTermiTimeValue != null)
            {
                builder.totTermiTime(json.totTermiTimeValue);
            }
            // Quantities follow the same rule as durations: null is skipped and later reported by
            // build as missing.
            if (json.totDistanceValue != null)
            {
                builder.totDistance(json.totDistanceValue);
            }
            if (json.totTermiDistanceValue != null)
            {
                builder.totTermiDistance(json.totTermiDistanceValue);
            }
            if (json.jobViolationsValue != null)
            {
                builder.addAllJobViolations(json.jobViolationsValue);
            }
            // Throws here, listing every missing required name, if the JSON lacked any of the
            // eleven.
            return builder.build();
        }

        /// <summary>
        /// Overload for List arguments. The casts to Iterable route the call to the Iterable
        /// factory rather than back into this overload.
        /// </summary>
        public static SolutionHeader of(int i1, int i2, int i3, java.util.List l1, double d1, java.time.Duration d2, java.time.Duration d3, java.time.Duration d4, java.time.Duration d5, java.time.Duration d6, Quantity q1, Quantity q2, java.util.List l2)
        {
            return of(i1, i2, i3, (java.lang.Iterable)l1, d1, d2, d3, d4, d5, d6, q1, q2, (java.lang.Iterable)l2);
        }

        /// <summary>
        /// Returns the argument itself when it already is a SolutionHeader, since instances never
        /// change. Any other implementation is read through its accessors into a fresh Builder,
        /// which throws if an accessor returns a null duration or quantity. A JsonDraft throws from
        /// its first accessor.
        /// </summary>
        internal static SolutionHeader copyOf(OptimizationConfigBase.SolutionSummaryBase self)
        {
            SolutionHeader result;
            if (self is SolutionHeader)
            {
                result = (SolutionHeader)self;
            }
            else
            {
                result = builder().from(self).build();
            }
            return result;
        }

        /// <summary>
        /// Second accessor for the same list under the same JSON key, hidden from IDE completion.
        /// It returns the immutable list, so callers that try to modify it get
        /// UnsupportedOperationException.
        /// </summary>
        [JsonProperty("jobViolations")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public java.util.List JobViolationsAsList()
        {
            return this.jobViolations();
        }

        /// <summary>
        /// Same arrangement as JobViolationsAsList, for the unassigned ids.
        /// </summary>
        [JsonProperty("unassignedElementIds")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public java.util.List UnassignedElementIdsAsList()
        {
            return this.unassignedElementIds();
        }

        public sealed partial class Builder : java.lang.Object
        {
            /// <summary>
            /// Mutable accumulator for SolutionHeader. Scalar setters overwrite on each call, while
            /// the two list builders append until they are replaced by unassignedElementIds or
            /// jobViolations. build can be called more than once, and each call snapshots the
            /// current state.
            /// </summary>
            internal double cost;
            internal int elementCount;
            /// <summary>
            /// Bit mask of required values still missing, one bit per value: numRoutes (1),
            /// numScheduledRoutes (2), totElements (4), totCost (8), totTime (16), totIdleTime
            /// (32), totProdTime (64), totTranTime (128), totTermiTime (256), totDistance (512),
            /// totTermiDistance (1024). The constructor sets all eleven (2047), and each setter
            /// clears its own bit.
            /// </summary>
            internal long initBits;
            internal global::com.google.common.collect.ImmutableList.Builder jobViolationBuilder = global::com.google.common.collect.ImmutableList.builder();
            internal int routes;
            internal int scheduledRoutes;
            internal global::javax.measure.Quantity totalDistance;
            internal global::java.time.Duration totalIdleTime;
            internal global::java.time.Duration totalProdTime;
            internal global::javax.measure.Quantity totalTermiDistance;
            internal global::java.time.Duration totalTermiTime;
            internal global::java.time.Duration totalTime;
            internal global::java.time.Duration totalTranTime;
            internal global::com.google.common.collect.ImmutableList.Builder unassignedIdBuilder = global::com.google.common.collect.ImmutableList.builder();

            /// <summary>
            /// Appends to earlier entries rather than replacing them. The list builder throws on a
            /// null iterable or a null element.
            /// </summary>
            public Builder addAllJobViolations(java.lang.Iterable i)
            {
                this.jobViolationBuilder.addAll(i);
                return this;
            }

            /// <summary>
            /// Fails fast while any required bit is still set. Past that check every Duration and
            /// Quantity field is non-null, because each setter rejected null before clearing its
            /// bit. Both lists are built as immutable snapshots, so later calls on this builder do
            /// not affect the returned header.
            /// </summary>
            public SolutionHeader build()
            {
                if (this.initBits != 0L)
                {
                    string message = this.formatRequiredAttributesMessage();
                    throw new java.lang.IllegalStateException(message);
                }
                return new SolutionHeader(
                    original: null,
                    routeCount: this.routes,
                    scheduledRouteCount: this.scheduledRoutes,
                    elementCount: this.elementCount,
                    unassignedIds: this.unassignedIdBuilder.build(),
                    totalCost: this.cost,
                    totalTime: this.totalTime,
                    totalIdleTime: this.totalIdleTime,
                    totalProdTime: this.totalProdTime,
                    totalTranTime: this.totalTranTime,
                    totalTermiTime: this.totalTermiTime,
                    totalDistance: this.totalDistance,
                    totalTermiDistance: this.totalTermiDistance,
                    jobViolationList: this.jobViolationBuilder.build(),
                    accessTag: null);
            }

            [JsonProperty("numRoutes")]
            public Builder numRoutes(int i)
            {
                this.routes = i;
                // -2L is ~1L, so only the numRoutes bit is cleared; e.g. 2047 becomes 2046.
                // Calling the setter again just overwrites the value.
                this.initBits &= -2L;
                return this;
            }

            [JsonProperty("numScheduledRoutes")]
            public Builder numScheduledRoutes(int i)
            {
                this.scheduledRoutes = i;
                // -3L is ~2L, clearing only the numScheduledRoutes bit.
                this.initBits &= -3L;
                return this;
            }

            [JsonProperty("totCost")]
            public Builder totCost(double d)
            {
                this.cost = (double)d;
                // -9L is ~8L, clearing only the totCost bit. NaN and infinities are accepted as
                // values.
                this.initBits &= -9L;
                return this;
            }

            [JsonProperty("totDistance")]
            public Builder totDistance(javax.measure.Quantity q)
            {
                // Null is rejected before the bit is cleared, so a failed call leaves totDistance
                // still counted as missing. -513L is ~512L.
                this.totalDistance = (Quantity)java.util.Objects.requireNonNull((object)q, "totDistance");
                this.initBits &= -513L;
                return this;
            }

            [JsonProperty("totElements")]
            public Builder totElements(int i)
            {
                this.elementCount = i;
                // -5L is ~4L, clearing only the totElements bit.
                this.initBits &= -5L;
                return this;
            }

            [JsonFormat(shape = JsonFormat.Shape.__Enum.STRING)]
            [JsonProperty("totIdleTime")]
            public Builder totIdleTime(java.time.Duration d)
            {
                this.totalIdleTime = (java.time.Duration)java.util.Objects.requireNonNull((object)d, "totIdleTime");
                // -33L is ~32L, clearing only the totIdleTime bit, and only after the null check
                // passes.
                this.initBits &= -33L;
                return this;
            }

            [JsonFormat(shape = JsonFormat.Shape.__Enum.STRING)]
            [JsonProperty("totProdTime")]
            public Builder totProdTime(java.time.Duration d)
            {
                this.totalProdTime = (java.time.Duration)java.util.Objects.requireNonNull((object)d, "totProdTime");
                // -65L is ~64L, clearing the totProdTime bit.
                this.initBits &= -65L;
                return this;
            }

            [JsonProperty("totTermiDistance")]
            public Builder totTermiDistance(javax.measure.Quantity q)
            {
                this.totalTermiDistance = (Quantity)java.util.Objects.requireNonNull((object)q, "totTermiDistance");
                // -1025L is ~1024L, clearing the totTermiDistance bit, the highest of the eleven.
                this.initBits &= -1025L;
                return this;
            }

            [JsonFormat(shape = JsonFormat.Shape.__Enum.STRING)]
            [JsonProperty("totTermiTime")]
            public Builder totTermiTime(java.time.Duration d)
            {
                this.totalTermiTime = (java.time.Duration)java.util.Objects.requireNonNull((object)d, "totTermiTime");
                // -257L is ~256L, clearing the totTermiTime bit.
                this.initBits &= -257L;
                return this;
            }

            [JsonFormat(shape = JsonFormat.Shape.__Enum.STRING)]
            [JsonProperty("totTime")]
            public Builder totTime(java.time.Duration d)
            {
                this.totalTime = (java.time.Duration)java.util.Objects.requireNonNull((object)d, "totTime");
                // -17L is ~16L, clearing the totTime bit.
                this.initBits &= -17L;
                return this;
            }

            [JsonFormat(shape = JsonFormat.Shape.__Enum.STRING)]
            [JsonProperty("totTranTime")]
            public Builder totTranTime(java.time.Duration d)
            {
                this.totalTranTime = (java.time.Duration)java.util.Objects.requireNonNull((object)d, "totTranTime");
                // -129L is ~128L, clearing the totTranTime bit.
                this.initBits &= -129L;
                return this;
            }

            /// <summary>
            /// Replaces rather than appends: a fresh list builder discards ids added earlier, and
            /// then the new ones are appended to it.
            /// </summary>
            [JsonProperty("unassignedElementIds")]
            public Builder unassignedElementIds(java.lang.Iterable i)
            {
                this.unassignedIdBuilder = com.google.@common.collect.ImmutableList.builder();
                return this.addAllUnassignedElementIds(i);
            }

            private Builder()
            {
                // 2047 is 2^11 - 1, with one set bit for each required value in the order listed
                // at initBits.
                this.initBits = 2047L;
                this.unassignedIdBuilder = com.google.@common.collect.ImmutableList.builder();
                this.jobViolationBuilder = com.google.@common.collect.ImmutableList.builder();
            }

            /// <summary>
            /// Appends, keeping duplicates and earlier ids. Compare with unassignedElementIds,
            /// which clears the list first.
            /// </summary>
            public Builder addAllUnassignedElementIds(java.lang.Iterable i)
            {
                this.unassignedIdBuilder.addAll(i);
                return this;
            }

            /// <summary>
            /// Names the still-missing values in bit order. Example: if only numRoutes and totCost
            /// were set, initBits is 2047 &amp; ~1 &amp; ~8 = 2038, and the message lists the other
            /// nine names, from numScheduledRoutes to totTermiDistance.
            /// </summary>
            private string formatRequiredAttributesMessage()
            {
                global::java.util.List list = new global::java.util.ArrayList();
                if ((this.initBits & 1L) != 0L)
                {
                    ((global::java.util.List)list).add((object)"numRoutes");
                }
                if ((this.initBits & 2L) != 0L)
                {
                    ((global::java.util.List)list).add((object)"numScheduledRoutes");
                }
                if ((this.initBits & 4L) != 0L)
                {
                    ((global::java.util.List)list).add((object)"totElements");
                }
                if ((this.initBits & 8L) != 0L)
                {
                    ((global::java.util.List)list).add((object)"totCost");
                }
                if ((this.initBits & 16L) != 0L)
                {
                    ((global::java.util.List)list).add((object)"totTime");
                }
                if ((this.initBits & 32L) != 0L)
                {
                    ((global::java.util.List)list).add((object)"totIdleTime");
                }
                if ((this.initBits & 64L) != 0L)
                {
                    ((global::java.util.List)list).add((object)"totProdTime");
                }
                if ((this.initBits & 128L) != 0L)
                {
                    ((global::java.util.List)list).add((object)"totTranTime");
                }
                if ((this.initBits & 256L) != 0L)
                {
                    ((global::java.util.List)list).add((object)"totTermiTime");
                }
                if ((this.initBits & 512L) != 0L)
                {
                    ((global::java.util.List)list).add((object)"totDistance");
                }
                if ((this.initBits & 1024L) != 0L)
                {
                    ((global::java.util.List)list).add((object)"totTermiDistance");
                }
                // The list's string form is appended after the fixed prefix, giving text such as
                // "... not set [totTime, totDistance]".
                return new java.lang.StringBuilder().append("Cannot build SolutionHeader, some of required attributes are not set ").append((object)list).toString();
            }

            /// <summary>
            /// Copies every value from any summary implementation. Scalars overwrite what the
            /// builder held, but both lists are appended to existing entries, so calling from on a
            /// builder that already holds ids yields both sets in order, with duplicates kept. A
            /// null duration or quantity from the source throws at its setter.
            /// </summary>
            internal Builder from(OptimizationConfigBase.SolutionSummaryBase @object)
            {
                // The NullPointerException message names the argument as "instance".
                java.util.Objects.requireNonNull((object)@object, "instance");
                this.numRoutes(@object.numRoutes());
                this.numScheduledRoutes(@object.numScheduledRoutes());
                this.totElements(@object.totElements());
                this.addAllUnassignedElementIds(@object.unassignedElementIds());
                this.totCost((double)@object.totCost());
                this.totTime(@object.totTime());
                this.totIdleTime(@object.totIdleTime());
                this.totProdTime(@object.totProdTime());
                this.totTranTime(@object.totTranTime());
                this.totTermiTime(@object.totTermiTime());
                this.totDistance(@object.totDistance());
                this.totTermiDistance(@object.totTermiDistance());
                this.addAllJobViolations(@object.jobViolations());
                return this;
            }

            /// <summary>
            /// Public typed entry point. The cast selects the base-type overload above instead of
            /// recursing into this one.
            /// </summary>
            public Builder from(SolutionHeader sh)
            {
                return this.from((OptimizationConfigBase.SolutionSummaryBase)sh);
            }

            /// <summary>
            /// The list builder rejects null, so a null id throws here rather than at build time.
            /// </summary>
            public Builder addUnassignedElementIds(string str)
            {
                this.unassignedIdBuilder.add((object)str);
                return this;
            }

            /// <summary>
            /// Adds the array's ids in order after any already present. A null array or null
            /// element throws.
            /// </summary>
            public Builder addUnassignedElementIds(params string[] strarr)
            {
                this.unassignedIdBuilder.add((object[])strarr);
                return this;
            }

            /// <summary>
            /// Appends one violation. Null throws immediately.
            /// </summary>
            public Builder addJobViolations(Violation v)
            {
                this.jobViolationBuilder.add((object)v);
                return this;
            }

            /// <summary>
            /// Array form of addJobViolations, appending in order.
            /// </summary>
            public Builder addJobViolations(params Violation[] varr)
            {
                this.jobViolationBuilder.add((object[])varr);
                return this;
            }

            /// <summary>
            /// Replaces rather than appends: earlier violations are discarded by the fresh list
            /// builder before the new ones are added.
            /// </summary>
            [JsonProperty("jobViolations")]
            public Builder jobViolations(java.lang.Iterable i)
            {
                this.jobViolationBuilder = com.google.@common.collect.ImmutableList.builder();
                return this.addAllJobViolations(i);
            }

            /// <summary>
            /// Reached from SolutionHeader.builder. The tag is ignored, and construction runs the
            /// private constructor, which sets all required bits.
            /// </summary>
            internal Builder(BindingResourceConstraint.BuilderAccessTag accessTag)
                : this()
            {
            }
        }

        [Obsolete]
        [JsonDeserialize]
        [JsonAutoDetect(fieldVisibility = JsonAutoDetect.Visibility.__Enum.NONE)]
        internal sealed partial class JsonDraft : OptimizationConfigBase.SolutionSummaryBase
        {
            /// <summary>
            /// Mutable holder that Jackson fills through the annotated private setters. Field
            /// auto-detection is turned off, so only those setters bind JSON keys. The has flags
            /// record which primitives appeared in the JSON, while object-typed values use null to
            /// mean absent or null.
            /// </summary>
            internal bool hasNumRoutes;
            internal bool hasNumScheduledRoutes;
            internal bool hasTotCost;
            internal bool hasTotElements;
            /// <summary>
            /// Keeps the list Jackson produced without copying it; fromJson later appends its
            /// elements into the builder's immutable list.
            /// </summary>
            internal global::java.util.List jobViolationsValue;
            internal int numRoutesValue;
            internal int numScheduledRoutesValue;
            internal double totCostValue;
            internal global::javax.measure.Quantity totDistanceValue;
            internal int totElementsValue;
            internal global::java.time.Duration totIdleTimeValue;
            internal global::java.time.Duration totProdTimeValue;
            internal global::javax.measure.Quantity totTermiDistanceValue;
            internal global::java.time.Duration totTermiTimeValue;
            internal global::java.time.Duration totTimeValue;
            internal global::java.time.Duration totTranTimeValue;
            internal global::java.util.List unassignedIdsValue;

            /// <summary>
            /// Both lists default to empty immutable lists, so a JSON object without those keys
            /// still yields empty lists in the built header.
            /// </summary>
            internal JsonDraft()
            {
                this.unassignedIdsValue = com.google.@common.collect.ImmutableList.of();
                this.jobViolationsValue = com.google.@common.collect.ImmutableList.of();
            }

            /// <summary>
            /// The flag is set together with the value, so an explicit JSON 0 counts as present and
            /// clears the required bit in fromJson.
            /// </summary>
            [JsonProperty("numRoutes")]
            private void setNumRoutes(int value)
            {
                this.numRoutesValue = value;
                this.hasNumRoutes = true;
            }

            [JsonProperty("numScheduledRoutes")]
            private void setNumScheduledRoutes(int value)
            {
                this.numScheduledRoutesValue = value;
                this.hasNumScheduledRoutes = true;
            }

            [JsonProperty("totElements")]
            private void setTotElements(int value)
            {
                this.totElementsValue = value;
                this.hasTotElements = true;
            }

            /// <summary>
            /// No presence flag: a JSON null here replaces the empty default with null, which
            /// fromJson then skips.
            /// </summary>
            [JsonProperty("unassignedElementIds")]
            private void setUnassignedElementIds(global::java.util.List value)
            {
                this.unassignedIdsValue = value;
            }

            /// <summary>
            /// Stores the value and marks the cost as present, so an explicit 0.0 still counts.
            /// </summary>
            [JsonProperty("totCost")]
            private void setTotCost(double value)
            {
                this.totCostValue = (double)value;
                this.hasTotCost = true;
            }

            /// <summary>
            /// Reads the duration in the same string shape that SolutionHeader writes. A JSON null
            /// leaves the field null, and fromJson treats that as missing.
            /// </summary>
            [JsonFormat(shape = JsonFormat.Shape.__Enum.STRING)]
            [JsonProperty("totTime")]
            private void setTotTime(java.time.Duration value)
            {
                this.totTimeValue = value;
            }

            [JsonFormat(shape = JsonFormat.Shape.__Enum.STRING)]
            [JsonProperty("totIdleTime")]
            private void setTotIdleTime(java.time.Duration value)
            {
                this.totIdleTimeValue = value;
            }

            [JsonFormat(shape = JsonFormat.Shape.__Enum.STRING)]
            [JsonProperty("totProdTime")]
            private void setTotProdTime(java.time.Duration value)
            {
                this.totProdTimeValue = value;
            }

            [JsonFormat(shape = JsonFormat.Shape.__Enum.STRING)]
            [JsonProperty("totTranTime")]
            private void setTotTranTime(java.time.Duration value)
            {
                this.totTranTimeValue = value;
            }

            [JsonFormat(shape = JsonFormat.Shape.__Enum.STRING)]
            [JsonProperty("totTermiTime")]
            private void setTotTermiTime(java.time.Duration value)
            {
                this.totTermiTimeValue = value;
            }

            /// <summary>
            /// A null quantity is stored as null here and only reported later, by build, as a
            /// missing totDistance.
            /// </summary>
            [JsonProperty("totDistance")]
            private void setTotDistance(javax.measure.Quantity value)
            {
                this.totDistanceValue = value;
            }

            [JsonProperty("totTermiDistance")]
            private void setTotTermiDistance(javax.measure.Quantity value)
            {
                this.totTermiDistanceValue = value;
            }

            /// <summary>
            /// Like the id list, a JSON null replaces the empty default and is then skipped by
            /// fromJson.
            /// </summary>
            [JsonProperty("jobViolations")]
            private void setJobViolations(global::java.util.List value)
            {
                this.jobViolationsValue = value;
            }

            /// <summary>
            /// The draft only carries values into fromJson. Every accessor inherited from the
            /// summary base throws UnsupportedOperationException, so the draft cannot be read as a
            /// summary, e.g. through copyOf or Builder.from.
            /// </summary>
            public sealed override int numRoutes()
            {
                throw new java.lang.UnsupportedOperationException();
            }

            public sealed override int numScheduledRoutes()
            {
                throw new java.lang.UnsupportedOperationException();
            }

            public sealed override int totElements()
            {
                throw new java.lang.UnsupportedOperationException();
            }

            /// <summary>
            /// Throws like the other accessors. The parsed ids are reached only through the
            /// unassignedIdsValue field.
            /// </summary>
            public sealed override global::java.util.List unassignedElementIds()
            {
                throw new java.lang.UnsupportedOperationException();
            }

            public sealed override double totCost()
            {
                throw new java.lang.UnsupportedOperationException();
            }

            public sealed override java.time.Duration totTime()
            {
                throw new java.lang.UnsupportedOperationException();
            }

            public sealed override java.time.Duration totIdleTime()
            {
                throw new java.lang.UnsupportedOperationException();
            }

            public sealed override java.time.Duration totProdTime()
            {
                throw new java.lang.UnsupportedOperationException();
            }

            public sealed override java.time.Duration totTranTime()
            {
                throw new java.lang.UnsupportedOperationException();
            }

            public sealed override java.time.Duration totTermiTime()
            {
                throw new java.lang.UnsupportedOperationException();
            }

            public sealed override javax.measure.Quantity totDistance()
            {
                throw new java.lang.UnsupportedOperationException();
            }

            public sealed override javax.measure.Quantity totTermiDistance()
            {
                throw new java.lang.UnsupportedOperationException();
            }

            /// <summary>
            /// Throws like the rest. The parsed violations are reached only through the
            /// jobViolationsValue field.
            /// </summary>
            public sealed override global::java.util.List jobViolations()
            {
                throw new java.lang.UnsupportedOperationException();
            }
        }
    }
}
