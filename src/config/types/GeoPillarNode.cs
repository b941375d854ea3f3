/*
 * Holds an immutable set of eight boolean scheduling flags plus an optional attached resource id,
 * and exposes them through the getters of GeoPillarNodeBase. Nodes are created by the nested
 * Builder, the static of overloads, copyOf, the with-methods, or by Jackson through JsonInput and
 * fromJson. Each of these paths ends in validate, which hands back the shared default INSTANCE
 * whenever the new node equals it. While a constructor runs, a temporary InitShim fills in every
 * flag the caller left unset by calling the base class's own getter, and it throws if those
 * defaults depend on each other in a cycle. When construction ends the shim is dropped and the
 * getters read the stored fields directly.
 */
using System;
using System.Runtime.CompilerServices;
using static com.draravan.jopt.config.types.OptimizationConfigBase;
using com.fasterxml.jackson.annotation;
using com.fasterxml.jackson.databind.annotation;
using com.google.common.@base;
using ikvm.@internal;
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;
using java.util;
using javax.annotation;
using Thread = System.Threading.Thread;

namespace com.draravan.jopt.config.types
{
    /// <summary>
    /// Sealed, so the `obj is GeoPillarNode` test in equals stays symmetric, and the copy
    /// constructors only ever handle these nine fields. Other GeoPillarNodeBase implementations
    /// become nodes of this type through copyOf.
    /// </summary>
    [ParametersAreNonnullByDefault]
    [CheckReturnValue]
    public sealed class GeoPillarNode : GeoPillarNodeBase
    {
        /// <summary>
        /// Null stands for an absent id. attachedResourceId wraps the field with
        /// Optional.ofNullable, and the Optional-taking paths unwrap with orElse(null), so an empty
        /// Optional and null are stored the same way.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        [Nullable]
        private string attachedResourceIdValue;
        /// <summary>
        /// This flag and the seven below are assigned only inside constructors. A with-method never
        /// changes them; it builds a new node that carries copies of all eight.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private bool onlyScheduledInCompanyValue;
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private bool schedulableBeforeWorkingHoursValue;
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private bool schedulableAfterWorkingHoursValue;
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private bool overwritingRouteStartValue;
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private bool overwritingRouteTerminationValue;
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private bool forcedStayNodeValue;
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private bool timeAdjustableAnchorValue;
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private bool autoTransformable2StartAnchorValue;
        /// <summary>
        /// Stage values for each attribute in InitShim: 0 means not yet resolved, 255 means being
        /// resolved now, and 1 means resolved or set explicitly. InitShim writes byte.MaxValue and
        /// tests the in-progress stage after a cast to sbyte, where byte 255 reads as -1.
        /// </summary>
        private const byte STAGE_INITIALIZING = 255;
        private const byte STAGE_UNINITIALIZED = 0;
        private const byte STAGE_INITIALIZED = 1;
        /// <summary>
        /// Non-null only while a constructor runs. It is volatile, and every constructor follows
        /// the final null assignment with a memory barrier, so the flag fields are written before
        /// any getter can see the shim gone. NonSerialized keeps this helper out of any serialized
        /// form.
        /// </summary>
        [NonSerialized]
        private volatile InitShim initShim;
        /// <summary>
        /// The all-defaults node, built once by the static constructor. validate returns it in
        /// place of any new node equal to it, and of() returns it directly.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static GeoPillarNode INSTANCE;
        /// <summary>
        /// Cached handle for the boolean hash function used by hashCode. HashBoolean resolves it on
        /// first use.
        /// </summary>
        internal static MH<bool, int> BooleanHashCodeHandle;
        /// <summary>
        /// Caller identity for the dynamic lookup in HashBoolean, created lazily by GetCallerId.
        /// </summary>
        [SpecialName]
        private static CallerID callerId;

        /// <summary>
        /// The body is empty. Calling the method only makes sure the static constructor has run,
        /// and so that INSTANCE exists, before any other use of the type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void EnsureLoaded()
        {
        }

        /// <summary>
        /// Reads the field without going through InitShim, because no constructor ever computes a
        /// default for the id. An absent id returns Optional.empty().
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
        [JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "attachedResourceId" })]
        public sealed override Optional attachedResourceId()
        {
            return Optional.ofNullable(attachedResourceIdValue);
        }

        /// <summary>
        /// Copies the volatile initShim into a local once, so the null test and the delegated call
        /// use the same reference even if the constructor clears the field in between. While the
        /// shim exists, the value comes from its resolve step, which may compute the base default.
        /// Afterwards the stored field is returned. The other seven flag getters follow the same
        /// pattern.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isAutoTransformable2StartAnchor" })]
        public sealed override bool isAutoTransformable2StartAnchor()
        {
            InitShim initShim;
            if ((object)(initShim = this.initShim) != null)
            {
                return initShim.ResolveAutoTransformable2StartAnchor();
            }

            return autoTransformable2StartAnchorValue;
        }

        /// <summary>
        /// While the Builder constructor runs, a value the builder set explicitly is returned from
        /// the shim, even before the stored field has been written.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isForcedStayNode" })]
        public sealed override bool isForcedStayNode()
        {
            InitShim initShim;
            if ((object)(initShim = this.initShim) != null)
            {
                return initShim.ResolveForcedStayNode();
            }

            return forcedStayNodeValue;
        }

        /// <summary>
        /// When a base default calls this during construction, it gets one of three results. It
        /// returns a value already resolved, resolves this flag's own default on demand, or throws
        /// IllegalStateException if this flag's default is the one being computed right now.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isOverwritingRouteStart" })]
        public sealed override bool isOverwritingRouteStart()
        {
            InitShim initShim;
            if ((object)(initShim = this.initShim) != null)
            {
                return initShim.ResolveOverwritingRouteStart();
            }

            return overwritingRouteStartValue;
        }

        /// <summary>
        /// After construction the shim stays null, so this is a plain field read, and the stored
        /// value never changes afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isOverwritingRouteTermination" })]
        public sealed override bool isOverwritingRouteTermination()
        {
            InitShim initShim;
            if ((object)(initShim = this.initShim) != null)
            {
                return initShim.ResolveOverwritingRouteTermination();
            }

            return overwritingRouteTerminationValue;
        }

        /// <summary>
        /// The JsonProperty name here is the one Jackson writes for this getter. JsonInput's setter
        /// carries the same name, so the value is read back on input.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isSchedulableAfterWorkingHours" })]
        public sealed override bool isSchedulableAfterWorkingHours()
        {
            InitShim initShim;
            if ((object)(initShim = this.initShim) != null)
            {
                return initShim.ResolveSchedulableAfterWorkingHours();
            }

            return schedulableAfterWorkingHoursValue;
        }

        /// <summary>
        /// Returns the explicit value when one was given through the builder, JSON, of or a
        /// with-method. Otherwise it returns the base class's answer, computed once during
        /// construction.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isSchedulableBeforeWorkingHours" })]
        public sealed override bool isSchedulableBeforeWorkingHours()
        {
            InitShim initShim;
            if ((object)(initShim = this.initShim) != null)
            {
                return initShim.ResolveSchedulableBeforeWorkingHours();
            }

            return schedulableBeforeWorkingHoursValue;
        }

        /// <summary>
        /// The base getter is consulted at most once per node, during construction. Later calls
        /// never reach it again, even if its result would now differ.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isTimeAdjustableAnchor" })]
        public sealed override bool isTimeAdjustableAnchor()
        {
            InitShim initShim;
            if ((object)(initShim = this.initShim) != null)
            {
                return initShim.ResolveTimeAdjustableAnchor();
            }

            return timeAdjustableAnchorValue;
        }

        /// <summary>
        /// Unlike the other seven flags, this JSON name has no "is" prefix. JsonInput's setter and
        /// toString use the same spelling, so a rename must change all three.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "onlyScheduledInCompany" })]
        public sealed override bool onlyScheduledInCompany()
        {
            InitShim initShim;
            if ((object)(initShim = this.initShim) != null)
            {
                return initShim.ResolveOnlyScheduledInCompany();
            }

            return onlyScheduledInCompanyValue;
        }

        /// <summary>
        /// Returns this when the flag already matches, so repeated calls allocate nothing.
        /// Otherwise it copies all nine values with only the last flag replaced and passes the copy
        /// through validate. For example, setting the flag back to its default on a node that
        /// otherwise matches INSTANCE yields INSTANCE itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GeoPillarNode withIsAutoTransformable2StartAnchor(bool b)
        {
            bool flag = b;
            if (autoTransformable2StartAnchorValue == flag)
            {
                return this;
            }

            return validate(new GeoPillarNode(this, attachedResourceIdValue, onlyScheduledInCompanyValue, schedulableBeforeWorkingHoursValue, schedulableAfterWorkingHoursValue, overwritingRouteStartValue, overwritingRouteTerminationValue, forcedStayNodeValue, timeAdjustableAnchorValue, flag));
        }

        /// <summary>
        /// The new value goes into the seventh flag position of the copy constructor. The
        /// with-methods differ only in which position they replace, so these argument lists must
        /// follow that constructor's parameter order exactly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GeoPillarNode withIsForcedStayNode(bool b)
        {
            bool flag = b;
            if (forcedStayNodeValue == flag)
            {
                return this;
            }

            return validate(new GeoPillarNode(this, attachedResourceIdValue, onlyScheduledInCompanyValue, schedulableBeforeWorkingHoursValue, schedulableAfterWorkingHoursValue, overwritingRouteStartValue, overwritingRouteTerminationValue, flag, timeAdjustableAnchorValue, autoTransformable2StartAnchorValue));
        }

        /// <summary>
        /// Replaces the fourth flag position. A value equal to the current one short-circuits
        /// before any allocation.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GeoPillarNode withIsOverwritingRouteStart(bool b)
        {
            bool flag = b;
            if (overwritingRouteStartValue == flag)
            {
                return this;
            }

            return validate(new GeoPillarNode(this, attachedResourceIdValue, onlyScheduledInCompanyValue, schedulableBeforeWorkingHoursValue, schedulableAfterWorkingHoursValue, flag, overwritingRouteTerminationValue, forcedStayNodeValue, timeAdjustableAnchorValue, autoTransformable2StartAnchorValue));
        }

        /// <summary>
        /// Replaces the fifth flag position. All other values, including an absent id, are carried
        /// over unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GeoPillarNode withIsOverwritingRouteTermination(bool b)
        {
            bool flag = b;
            if (overwritingRouteTerminationValue == flag)
            {
                return this;
            }

            return validate(new GeoPillarNode(this, attachedResourceIdValue, onlyScheduledInCompanyValue, schedulableBeforeWorkingHoursValue, schedulableAfterWorkingHoursValue, overwritingRouteStartValue, flag, forcedStayNodeValue, timeAdjustableAnchorValue, autoTransformable2StartAnchorValue));
        }

        /// <summary>
        /// Replaces the third flag position. The result can compare equal to, and be the same
        /// object as, an existing default node.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GeoPillarNode withIsSchedulableAfterWorkingHours(bool b)
        {
            bool flag = b;
            if (schedulableAfterWorkingHoursValue == flag)
            {
                return this;
            }

            return validate(new GeoPillarNode(this, attachedResourceIdValue, onlyScheduledInCompanyValue, schedulableBeforeWorkingHoursValue, flag, overwritingRouteStartValue, overwritingRouteTerminationValue, forcedStayNodeValue, timeAdjustableAnchorValue, autoTransformable2StartAnchorValue));
        }

        /// <summary>
        /// Replaces the second flag position. Swapping it with the third would silently exchange
        /// the before-hours and after-hours values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GeoPillarNode withIsSchedulableBeforeWorkingHours(bool b)
        {
            bool flag = b;
            if (schedulableBeforeWorkingHoursValue == flag)
            {
                return this;
            }

            return validate(new GeoPillarNode(this, attachedResourceIdValue, onlyScheduledInCompanyValue, flag, schedulableAfterWorkingHoursValue, overwritingRouteStartValue, overwritingRouteTerminationValue, forcedStayNodeValue, timeAdjustableAnchorValue, autoTransformable2StartAnchorValue));
        }

        /// <summary>
        /// Replaces the eighth flag position, leaving autoTransformable2StartAnchor as the final
        /// argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GeoPillarNode withIsTimeAdjustableAnchor(bool b)
        {
            bool flag = b;
            if (timeAdjustableAnchorValue == flag)
            {
                return this;
            }

            return validate(new GeoPillarNode(this, attachedResourceIdValue, onlyScheduledInCompanyValue, schedulableBeforeWorkingHoursValue, schedulableAfterWorkingHoursValue, overwritingRouteStartValue, overwritingRouteTerminationValue, forcedStayNodeValue, flag, autoTransformable2StartAnchorValue));
        }

        /// <summary>
        /// Replaces the first flag position, right after the id.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GeoPillarNode withOnlyScheduledInCompany(bool b)
        {
            bool flag = b;
            if (onlyScheduledInCompanyValue == flag)
            {
                return this;
            }

            return validate(new GeoPillarNode(this, attachedResourceIdValue, flag, schedulableBeforeWorkingHoursValue, schedulableAfterWorkingHoursValue, overwritingRouteStartValue, overwritingRouteTerminationValue, forcedStayNodeValue, timeAdjustableAnchorValue, autoTransformable2StartAnchorValue));
        }

        /// <summary>
        /// Each call returns a fresh Builder with no id and no flag marked as set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Builder builder()
        {
            return new Builder(null);
        }

        /// <summary>
        /// Delegates to the Builder-taking constructor. The tag argument is not read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Synthetic)]
        internal GeoPillarNode(Builder builder, BindingResourceConstraint.BuilderAccessTag accessTag)
            : this(builder)
        {
        }

        /// <summary>
        /// Called by Builder.build, so that a built node goes through the same validate step as
        /// every other creation path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Synthetic | Modifiers.Static)]
        internal static GeoPillarNode Intern(GeoPillarNode node)
        {
            return validate(node);
        }

        /// <summary>
        /// Used by the static constructor to create INSTANCE. No flag is set in the shim, so each
        /// resolve step calls the base class's own getter for that flag, and the id stays null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private GeoPillarNode()
        {
            // The shim must exist before the resolve calls. A base default that calls a getter on
            // this node is routed back into the shim by that getter's non-null check.
            initShim = new InitShim(this, 0);
            Thread.MemoryBarrier();
            attachedResourceIdValue = null;
            // Flags resolve in this fixed order. A flag whose default reads one not yet resolved
            // gets that one resolved on demand, and two defaults that read each other throw
            // IllegalStateException.
            onlyScheduledInCompanyValue = initShim.ResolveOnlyScheduledInCompany();
            schedulableBeforeWorkingHoursValue = initShim.ResolveSchedulableBeforeWorkingHours();
            schedulableAfterWorkingHoursValue = initShim.ResolveSchedulableAfterWorkingHours();
            overwritingRouteStartValue = initShim.ResolveOverwritingRouteStart();
            overwritingRouteTerminationValue = initShim.ResolveOverwritingRouteTermination();
            forcedStayNodeValue = initShim.ResolveForcedStayNode();
            timeAdjustableAnchorValue = initShim.ResolveTimeAdjustableAnchor();
            autoTransformable2StartAnchorValue = initShim.ResolveAutoTransformable2StartAnchor();
            // Clearing the shim switches every getter over to the stored fields.
            initShim = null;
            Thread.MemoryBarrier();
        }

        /// <summary>
        /// Explicit builder values are pushed into the shim and marked resolved before any flag is
        /// read back. That way a base default that reads an explicitly set flag sees the builder's
        /// value, not another default. Example: with only isForcedStayNode(true) set, optBits is
        /// 32, the shim gets forcedStayNode true, and the other seven flags come from the base
        /// getters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private GeoPillarNode(Builder builder)
        {
            initShim = new InitShim(this, 0);
            Thread.MemoryBarrier();
            // The id is copied as it is. A builder that never received an id gives null, which
            // reads back as Optional.empty().
            attachedResourceIdValue = Builder.GetAttachedResourceId(builder);
            if (Builder.IsOnlyScheduledInCompanySet(builder))
            {
                initShim.SetOnlyScheduledInCompany(Builder.GetOnlyScheduledInCompany(builder));
            }

            if (Builder.IsSchedulableBeforeWorkingHoursSet(builder))
            {
                initShim.SetSchedulableBeforeWorkingHours(Builder.GetSchedulableBeforeWorkingHours(builder));
            }

            if (Builder.IsSchedulableAfterWorkingHoursSet(builder))
            {
                initShim.SetSchedulableAfterWorkingHours(Builder.GetSchedulableAfterWorkingHours(builder));
            }

            if (Builder.IsOverwritingRouteStartSet(builder))
            {
                initShim.SetOverwritingRouteStart(Builder.GetOverwritingRouteStart(builder));
            }

            if (Builder.IsOverwritingRouteTerminationSet(builder))
            {
                initShim.SetOverwritingRouteTermination(Builder.GetOverwritingRouteTermination(builder));
            }

            if (Builder.IsForcedStayNodeSet(builder))
            {
                initShim.SetForcedStayNode(Builder.GetForcedStayNode(builder));
            }

            if (Builder.IsTimeAdjustableAnchorSet(builder))
            {
                initShim.SetTimeAdjustableAnchor(Builder.GetTimeAdjustableAnchor(builder));
            }

            if (Builder.IsAutoTransformable2StartAnchorSet(builder))
            {
                initShim.SetAutoTransformable2StartAnchor(Builder.GetAutoTransformable2StartAnchor(builder));
            }

            // For flags set above, the resolve call returns the stored value; it computes a base
            // default only for the rest.
            onlyScheduledInCompanyValue = initShim.ResolveOnlyScheduledInCompany();
            schedulableBeforeWorkingHoursValue = initShim.ResolveSchedulableBeforeWorkingHours();
            schedulableAfterWorkingHoursValue = initShim.ResolveSchedulableAfterWorkingHours();
            overwritingRouteStartValue = initShim.ResolveOverwritingRouteStart();
            overwritingRouteTerminationValue = initShim.ResolveOverwritingRouteTermination();
            forcedStayNodeValue = initShim.ResolveForcedStayNode();
            timeAdjustableAnchorValue = initShim.ResolveTimeAdjustableAnchor();
            autoTransformable2StartAnchorValue = initShim.ResolveAutoTransformable2StartAnchor();
            initShim = null;
            Thread.MemoryBarrier();
        }

        /// <summary>
        /// Used by the with-methods. All nine values arrive already decided, so no base default is
        /// computed here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private GeoPillarNode(GeoPillarNode instance, [Nullable] string attachedResourceId, bool onlyScheduledInCompany, bool isSchedulableBeforeWorkingHours, bool isSchedulableAfterWorkingHours, bool isOverwritingRouteStart, bool isOverwritingRouteTermination, bool isForcedStayNode, bool isTimeAdjustableAnchor, bool isAutoTransformable2StartAnchor)
        {
            // Each bool passes through 0 or 1 and back again, which leaves its value unchanged.
            int num = (onlyScheduledInCompany ? 1 : 0);
            int num2 = (isSchedulableBeforeWorkingHours ? 1 : 0);
            int num3 = (isSchedulableAfterWorkingHours ? 1 : 0);
            int num4 = (isOverwritingRouteStart ? 1 : 0);
            int num5 = (isOverwritingRouteTermination ? 1 : 0);
            int num6 = (isForcedStayNode ? 1 : 0);
            int num7 = (isTimeAdjustableAnchor ? 1 : 0);
            int num8 = (isAutoTransformable2StartAnchor ? 1 : 0);
            initShim = new InitShim(this, 0);
            attachedResourceIdValue = attachedResourceId;
            onlyScheduledInCompanyValue = (byte)num != 0;
            schedulableBeforeWorkingHoursValue = (byte)num2 != 0;
            schedulableAfterWorkingHoursValue = (byte)num3 != 0;
            overwritingRouteStartValue = (byte)num4 != 0;
            overwritingRouteTerminationValue = (byte)num5 != 0;
            forcedStayNodeValue = (byte)num6 != 0;
            timeAdjustableAnchorValue = (byte)num7 != 0;
            autoTransformable2StartAnchorValue = (byte)num8 != 0;
            initShim = null;
            Thread.MemoryBarrier();
        }

        /// <summary>
        /// Used by the nine-argument of. An empty Optional stores null. A null Optional argument
        /// fails when orElse is called on it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/util/Optional<Ljava/lang/String;>;ZZZZZZZZ)V")]
        private GeoPillarNode(Optional attachedResourceId, bool onlyScheduledInCompany, bool isSchedulableBeforeWorkingHours, bool isSchedulableAfterWorkingHours, bool isOverwritingRouteStart, bool isOverwritingRouteTermination, bool isForcedStayNode, bool isTimeAdjustableAnchor, bool isAutoTransformable2StartAnchor)
        {
            int num = (onlyScheduledInCompany ? 1 : 0);
            int num2 = (isSchedulableBeforeWorkingHours ? 1 : 0);
            int num3 = (isSchedulableAfterWorkingHours ? 1 : 0);
            int num4 = (isOverwritingRouteStart ? 1 : 0);
            int num5 = (isOverwritingRouteTermination ? 1 : 0);
            int num6 = (isForcedStayNode ? 1 : 0);
            int num7 = (isTimeAdjustableAnchor ? 1 : 0);
            int num8 = (isAutoTransformable2StartAnchor ? 1 : 0);
            initShim = new InitShim(this, 0);
            Thread.MemoryBarrier();
            attachedResourceIdValue = (string)attachedResourceId.orElse(null);
            onlyScheduledInCompanyValue = (byte)num != 0;
            schedulableBeforeWorkingHoursValue = (byte)num2 != 0;
            schedulableAfterWorkingHoursValue = (byte)num3 != 0;
            overwritingRouteStartValue = (byte)num4 != 0;
            overwritingRouteTerminationValue = (byte)num5 != 0;
            forcedStayNodeValue = (byte)num6 != 0;
            timeAdjustableAnchorValue = (byte)num7 != 0;
            autoTransformable2StartAnchorValue = (byte)num8 != 0;
            initShim = null;
            Thread.MemoryBarrier();
        }

        /// <summary>
        /// Compares all nine values. Objects.equals treats two absent ids as equal and an absent id
        /// as unequal to any string. Whenever a field is added, this, hashCode and toString must be
        /// changed together.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool equalTo(GeoPillarNode other)
        {
            if (Objects.equals(attachedResourceIdValue, other.attachedResourceIdValue) && onlyScheduledInCompanyValue == other.onlyScheduledInCompanyValue && schedulableBeforeWorkingHoursValue == other.schedulableBeforeWorkingHoursValue && schedulableAfterWorkingHoursValue == other.schedulableAfterWorkingHoursValue && overwritingRouteStartValue == other.overwritingRouteStartValue && overwritingRouteTerminationValue == other.overwritingRouteTerminationValue && forcedStayNodeValue == other.forcedStayNodeValue && timeAdjustableAnchorValue == other.timeAdjustableAnchorValue && autoTransformable2StartAnchorValue == other.autoTransformable2StartAnchorValue)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Interning step shared by every creation path: a candidate equal to INSTANCE is replaced
        /// by it, so a default-valued node comes back as that single object. While the static
        /// constructor runs, INSTANCE is still null, so the first candidate is returned as it is
        /// and becomes INSTANCE.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static GeoPillarNode validate(GeoPillarNode instance)
        {
            if ((object)INSTANCE != null && INSTANCE.equalTo(instance))
            {
                return INSTANCE;
            }

            return instance;
        }

        /// <summary>
        /// Rejects null with a NullPointerException naming attachedResourceId, so this overload can
        /// set or change the id but never clear it. An equal string returns this.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GeoPillarNode withAttachedResourceId(string str)
        {
            str = (string)Objects.requireNonNull((object)str, "attachedResourceId");
            if (Objects.equals(attachedResourceIdValue, str))
            {
                return this;
            }

            return validate(new GeoPillarNode(this, str, onlyScheduledInCompanyValue, schedulableBeforeWorkingHoursValue, schedulableAfterWorkingHoursValue, overwritingRouteStartValue, overwritingRouteTerminationValue, forcedStayNodeValue, timeAdjustableAnchorValue, autoTransformable2StartAnchorValue));
        }

        /// <summary>
        /// An empty Optional clears the id. An unchanged id, including absent to absent, returns
        /// this without allocating.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/util/Optional<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/GeoPillarNode;")]
        public GeoPillarNode withAttachedResourceId(Optional attachedResourceId)
        {
            string text = (string)attachedResourceId.orElse(null);
            if (Objects.equals(attachedResourceIdValue, text))
            {
                return this;
            }

            return validate(new GeoPillarNode(this, text, onlyScheduledInCompanyValue, schedulableBeforeWorkingHoursValue, schedulableAfterWorkingHoursValue, overwritingRouteStartValue, overwritingRouteTerminationValue, forcedStayNodeValue, timeAdjustableAnchorValue, autoTransformable2StartAnchorValue));
        }

        /// <summary>
        /// The reference check is a fast path. The type test returns false for null and for any
        /// other GeoPillarNodeBase implementation, even one that reports the same values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override bool equals([Nullable] object obj)
        {
            if ((object)this == obj)
            {
                return true;
            }

            if (obj is GeoPillarNode && equalTo((GeoPillarNode)obj))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Starts at 5381, and for each value h becomes h + (h &lt;&lt; 5) + term, that is h * 33 +
        /// term, with int overflow wrapping around. 172192 is 5381 &lt;&lt; 5, so the first line is
        /// that step applied to the id's hash. Example: with no id, Objects.hashCode gives 0 and
        /// num2 is 5381 + 172192 = 177573. The flags then follow in the same order equalTo compares
        /// them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override int hashCode()
        {
            int num2 = 5381 + (172192 + Objects.hashCode(attachedResourceIdValue));
            int num3 = num2;
            int num4 = num2 + (num3 << 5) + HashBoolean(onlyScheduledInCompanyValue);
            num3 = num4;
            int num5 = num4 + (num3 << 5) + HashBoolean(schedulableBeforeWorkingHoursValue);
            num3 = num5;
            int num6 = num5 + (num3 << 5) + HashBoolean(schedulableAfterWorkingHoursValue);
            num3 = num6;
            int num7 = num6 + (num3 << 5) + HashBoolean(overwritingRouteStartValue);
            num3 = num7;
            int num8 = num7 + (num3 << 5) + HashBoolean(overwritingRouteTerminationValue);
            num3 = num8;
            int num9 = num8 + (num3 << 5) + HashBoolean(forcedStayNodeValue);
            num3 = num9;
            int num10 = num9 + (num3 << 5) + HashBoolean(timeAdjustableAnchorValue);
            num3 = num10;
            return num10 + (num3 << 5) + HashBoolean(autoTransformable2StartAnchorValue);
        }

        /// <summary>
        /// omitNullValues drops attachedResourceId when it is absent, while all eight flags are
        /// always printed. Guava's helper formats the result as GeoPillarNode{name=value, ...}.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override string toString()
        {
            return MoreObjects.toStringHelper("GeoPillarNode").omitNullValues().add("attachedResourceId", attachedResourceIdValue)
                .add("onlyScheduledInCompany", onlyScheduledInCompanyValue)
                .add("isSchedulableBeforeWorkingHours", schedulableBeforeWorkingHoursValue)
                .add("isSchedulableAfterWorkingHours", schedulableAfterWorkingHoursValue)
                .add("isOverwritingRouteStart", overwritingRouteStartValue)
                .add("isOverwritingRouteTermination", overwritingRouteTerminationValue)
                .add("isForcedStayNode", forcedStayNodeValue)
                .add("isTimeAdjustableAnchor", timeAdjustableAnchorValue)
                .add("isAutoTransformable2StartAnchor", autoTransformable2StartAnchorValue)
                .toString();
        }

        /// <summary>
        /// Jackson first fills a JsonInput through its annotated setters, and this method then
        /// copies across only the values the JSON contained. Missing properties therefore take the
        /// base defaults in the Builder constructor instead of false. A property sent explicitly as
        /// false is marked set, so it overrides a default that would be true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Obsolete]
        [Deprecated]
        [JsonCreator(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonCreator;", "mode", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonCreator$Mode;", "DELEGATING" } })]
        internal static GeoPillarNode fromJson(JsonInput value)
        {
            Builder builder = GeoPillarNode.builder();
            // ResourceIdOption starts as Optional.empty(), but its setter can store null; this
            // check skips that case. An empty Optional passed on still leaves the builder's id
            // null.
            if ((object)value.ResourceIdOption != null)
            {
                builder.attachedResourceId(value.ResourceIdOption);
            }

            if (value.OnlyScheduledInCompanyIsSet)
            {
                builder.onlyScheduledInCompany(value.OnlyScheduledInCompanyValue);
            }

            if (value.SchedulableBeforeWorkingHoursIsSet)
            {
                builder.isSchedulableBeforeWorkingHours(value.SchedulableBeforeWorkingHoursValue);
            }

            if (value.SchedulableAfterWorkingHoursIsSet)
            {
                builder.isSchedulableAfterWorkingHours(value.SchedulableAfterWorkingHoursValue);
            }

            if (value.OverwritingRouteStartIsSet)
            {
                builder.isOverwritingRouteStart(value.OverwritingRouteStartValue);
            }

            if (value.OverwritingRouteTerminationIsSet)
            {
                builder.isOverwritingRouteTermination(value.OverwritingRouteTerminationValue);
            }

            if (value.ForcedStayNodeIsSet)
            {
                builder.isForcedStayNode(value.ForcedStayNodeValue);
            }

            if (value.TimeAdjustableAnchorIsSet)
            {
                builder.isTimeAdjustableAnchor(value.TimeAdjustableAnchorValue);
            }

            if (value.AutoTransformable2StartAnchorIsSet)
            {
                builder.isAutoTransformable2StartAnchor(value.AutoTransformable2StartAnchorValue);
            }

            // build goes through validate, so JSON that describes the default node comes back as
            // INSTANCE.
            return builder.build();
        }

        /// <summary>
        /// Returns the shared default node every time, without allocating.
        /// </summary>
        public static GeoPillarNode of()
        {
            return INSTANCE;
        }

        /// <summary>
        /// Every value is explicit here, so no base default is consulted. The result is still
        /// interned like those from every other path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/util/Optional<Ljava/lang/String;>;ZZZZZZZZ)Lcom/draravan/jopt/config/types/GeoPillarNode;")]
        public static GeoPillarNode of(Optional attachedResourceId, bool onlyScheduledInCompany, bool isSchedulableBeforeWorkingHours, bool isSchedulableAfterWorkingHours, bool isOverwritingRouteStart, bool isOverwritingRouteTermination, bool isForcedStayNode, bool isTimeAdjustableAnchor, bool isAutoTransformable2StartAnchor)
        {
            bool flag = onlyScheduledInCompany;
            bool flag2 = isSchedulableBeforeWorkingHours;
            bool flag3 = isSchedulableAfterWorkingHours;
            bool flag4 = isOverwritingRouteStart;
            bool flag5 = isOverwritingRouteTermination;
            bool flag6 = isForcedStayNode;
            bool flag7 = isTimeAdjustableAnchor;
            bool flag8 = isAutoTransformable2StartAnchor;
            return validate(new GeoPillarNode(attachedResourceId, flag, flag2, flag3, flag4, flag5, flag6, flag7, flag8));
        }

        /// <summary>
        /// An existing GeoPillarNode is returned unchanged, since it cannot be modified. Any other
        /// implementation is read through all nine getters by Builder.from, which marks every flag
        /// as set, so the copy keeps the source's answers instead of recomputing defaults.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static GeoPillarNode copyOf(GeoPillarNodeBase instance)
        {
            if (instance is GeoPillarNode)
            {
                return (GeoPillarNode)instance;
            }

            return builder().from(instance).build();
        }

        /// <summary>
        /// Static bridge that lets InitShim reach the base class's getter. Calling the override
        /// instead would route back into the shim and hit the flag's own in-progress stage.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Synthetic | Modifiers.Static)]
        internal static bool ReadOnlyScheduledInCompany(GeoPillarNode instance)
        {
            return instance.BaseOnlyScheduledInCompany();
        }

        /// <summary>
        /// Same bridge for the before-hours flag, used only from
        /// InitShim.ResolveSchedulableBeforeWorkingHours.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Synthetic | Modifiers.Static)]
        internal static bool ReadSchedulableBeforeWorkingHours(GeoPillarNode instance)
        {
            return instance.BaseSchedulableBeforeWorkingHours();
        }

        /// <summary>
        /// Same bridge for the after-hours flag. It reaches the base implementation through
        /// BaseSchedulableAfterWorkingHours.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Synthetic | Modifiers.Static)]
        internal static bool ReadSchedulableAfterWorkingHours(GeoPillarNode instance)
        {
            return instance.BaseSchedulableAfterWorkingHours();
        }

        /// <summary>
        /// Bridge used by ResolveOverwritingRouteStart. Anything the base getter reads on this node
        /// during the call goes back through the shim.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Synthetic | Modifiers.Static)]
        internal static bool ReadOverwritingRouteStart(GeoPillarNode instance)
        {
            return instance.BaseOverwritingRouteStart();
        }

        /// <summary>
        /// Bridge used by ResolveOverwritingRouteTermination.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Synthetic | Modifiers.Static)]
        internal static bool ReadOverwritingRouteTermination(GeoPillarNode instance)
        {
            return instance.BaseOverwritingRouteTermination();
        }

        /// <summary>
        /// Bridge used by ResolveForcedStayNode.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Synthetic | Modifiers.Static)]
        internal static bool ReadForcedStayNode(GeoPillarNode instance)
        {
            return instance.BaseForcedStayNode();
        }

        /// <summary>
        /// Bridge used by ResolveTimeAdjustableAnchor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Synthetic | Modifiers.Static)]
        internal static bool ReadTimeAdjustableAnchor(GeoPillarNode instance)
        {
            return instance.BaseTimeAdjustableAnchor();
        }

        /// <summary>
        /// Bridge used by ResolveAutoTransformable2StartAnchor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Synthetic | Modifiers.Static)]
        internal static bool ReadAutoTransformable2StartAnchor(GeoPillarNode instance)
        {
            return instance.BaseAutoTransformable2StartAnchor();
        }

        /// <summary>
        /// Runs once, before the type is first used. INSTANCE is null while validate runs here, so
        /// the new default node is kept and stored.
        /// </summary>
        static GeoPillarNode()
        {
            INSTANCE = validate(new GeoPillarNode());
        }

        /// <summary>
        /// Resolves Guava's Booleans.hashCode on the first call and caches the handle. That
        /// function returns 1231 for true and 1237 for false, which are the per-flag terms in
        /// hashCode.
        /// </summary>
        internal static int HashBoolean(bool z)
        {
            if ((object)BooleanHashCodeHandle == null)
            {
                BooleanHashCodeHandle = ByteCodeHelper.DynamicBinderMemberLookup<MH<bool, int>>(6, "com.google.common.primitives.Booleans", "hashCode", "(Z)I", GetCallerId());
            }

            return BooleanHashCodeHandle.Invoke(z);
        }

        /// <summary>
        /// Creates the caller identity on first request and returns the same object afterwards.
        /// </summary>
        internal static CallerID GetCallerId()
        {
            if ((object)callerId == null)
            {
                callerId = new DefaultCallerId();
            }

            return callerId;
        }

        /// <summary>
        /// The base keyword makes a non-virtual call to GeoPillarNodeBase's implementation, which
        /// is where the default for this flag comes from.
        /// </summary>
        internal bool BaseOnlyScheduledInCompany()
        {
            return base.onlyScheduledInCompany();
        }

        /// <summary>
        /// Non-virtual call to the base implementation of the before-hours getter.
        /// </summary>
        internal bool BaseSchedulableBeforeWorkingHours()
        {
            return base.isSchedulableBeforeWorkingHours();
        }

        /// <summary>
        /// Non-virtual call to the base implementation of the after-hours getter.
        /// </summary>
        internal bool BaseSchedulableAfterWorkingHours()
        {
            return base.isSchedulableAfterWorkingHours();
        }

        /// <summary>
        /// Non-virtual call to the base implementation of the route-start getter.
        /// </summary>
        internal bool BaseOverwritingRouteStart()
        {
            return base.isOverwritingRouteStart();
        }

        /// <summary>
        /// Non-virtual call to the base implementation of the route-termination getter.
        /// </summary>
        internal bool BaseOverwritingRouteTermination()
        {
            return base.isOverwritingRouteTermination();
        }

        /// <summary>
        /// Non-virtual call to the base implementation of the forced-stay getter.
        /// </summary>
        internal bool BaseForcedStayNode()
        {
            return base.isForcedStayNode();
        }

        /// <summary>
        /// Non-virtual call to the base implementation of the time-adjustable getter.
        /// </summary>
        internal bool BaseTimeAdjustableAnchor()
        {
            return base.isTimeAdjustableAnchor();
        }

        /// <summary>
        /// Non-virtual call to the base implementation of the auto-transformable getter.
        /// </summary>
        internal bool BaseAutoTransformable2StartAnchor()
        {
            return base.isAutoTransformable2StartAnchor();
        }

        /// <summary>
        /// Hides the inherited static of that takes the same parameter and forwards to it. The
        /// result is whatever GeoPillarNodeBase.of returns.
        /// </summary>
        [HideFromJava(HideFromJavaFlags.Reflection | HideFromJavaFlags.StackWalk | HideFromJavaFlags.StackTrace)]
        [NameSig("<accessstub>0|of", "(Ljava.util.Optional;)Lcom.draravan.jopt.config.types.GeoPillarNode;")]
        public new static GeoPillarNode of(Optional attachedResourceId)
        {
            return GeoPillarNodeBase.of(attachedResourceId);
        }

        /// <summary>
        /// Mutable collector of values. optBits records which flags were assigned, so unset ones
        /// can take base defaults instead of false. build resets nothing, so calling it again
        /// reuses the same values.
        /// </summary>
        public sealed class Builder : object
        {
            /// <summary>
            /// One bit per flag, from 1 for onlyScheduledInCompany up to 128 for
            /// isAutoTransformable2StartAnchor. Bits are only ever set, never cleared, so a flag
            /// stays explicit once it has been assigned.
            /// </summary>
            private long optBits;
            [Nullable]
            private string attachedResourceIdValue;
            private bool onlyScheduledInCompanyValue;
            private bool schedulableBeforeWorkingHoursValue;
            private bool schedulableAfterWorkingHoursValue;
            private bool overwritingRouteStartValue;
            private bool overwritingRouteTerminationValue;
            private bool forcedStayNodeValue;
            private bool timeAdjustableAnchorValue;
            private bool autoTransformable2StartAnchorValue;
            /// <summary>
            /// These bit values match the literals used by the setters and IsSet checks below.
            /// Changing one means changing both places.
            /// </summary>
            private const long OPT_BIT_ONLY_SCHEDULED_IN_COMPANY = 1L;
            private const long OPT_BIT_IS_SCHEDULABLE_BEFORE_WORKING_HOURS = 2L;
            private const long OPT_BIT_IS_SCHEDULABLE_AFTER_WORKING_HOURS = 4L;
            private const long OPT_BIT_IS_OVERWRITING_ROUTE_START = 8L;
            private const long OPT_BIT_IS_OVERWRITING_ROUTE_TERMINATION = 16L;
            private const long OPT_BIT_IS_FORCED_STAY_NODE = 32L;
            private const long OPT_BIT_IS_TIME_ADJUSTABLE_ANCHOR = 64L;
            private const long OPT_BIT_IS_AUTO_TRANSFORMABLE2_START_ANCHOR = 128L;

            /// <summary>
            /// An empty Optional resets the id to null, whereas the string overload rejects null. A
            /// null Optional argument fails at the orElse call.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [Signature("(Ljava/util/Optional<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/GeoPillarNode$Builder;")]
            [JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "attachedResourceId" })]
            public Builder attachedResourceId(Optional attachedResourceId)
            {
                attachedResourceIdValue = (string)attachedResourceId.orElse(null);
                return this;
            }

            /// <summary>
            /// Creates the node from this builder's current state and interns it through
            /// GeoPillarNode.Intern.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public GeoPillarNode build()
            {
                return GeoPillarNode.Intern(new GeoPillarNode(this));
            }

            /// <summary>
            /// All fields start at their defaults: optBits is 0, the id is null and the flags are
            /// false. The false flags are ignored until their bits are set.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private Builder()
            {
            }

            /// <summary>
            /// Copies the id only when it is present, so an id already set on this builder survives
            /// copying from a node without one. Every flag is assigned unconditionally, so all
            /// eight bits get set (255 in the low byte of optBits) and the node built afterwards
            /// takes each flag from the source.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Builder from(GeoPillarNodeBase instance)
            {
                Objects.requireNonNull(instance, "instance");
                Optional optional;
                if ((optional = instance.attachedResourceId()).isPresent())
                {
                    attachedResourceId(optional);
                }

                onlyScheduledInCompany(instance.onlyScheduledInCompany());
                isSchedulableBeforeWorkingHours(instance.isSchedulableBeforeWorkingHours());
                isSchedulableAfterWorkingHours(instance.isSchedulableAfterWorkingHours());
                isOverwritingRouteStart(instance.isOverwritingRouteStart());
                isOverwritingRouteTermination(instance.isOverwritingRouteTermination());
                isForcedStayNode(instance.isForcedStayNode());
                isTimeAdjustableAnchor(instance.isTimeAdjustableAnchor());
                isAutoTransformable2StartAnchor(instance.isAutoTransformable2StartAnchor());
                return this;
            }

            /// <summary>
            /// Stores the value and sets bit 128. Assigning false still marks the flag as explicit,
            /// which matters when the base default would be true.
            /// </summary>
            [JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isAutoTransformable2StartAnchor" })]
            public Builder isAutoTransformable2StartAnchor(bool b)
            {
                bool flag = b;
                autoTransformable2StartAnchorValue = flag;
                optBits |= 128L;
                return this;
            }

            /// <summary>
            /// Example: optBits 160, that is 128 + 32, gives true here and for isForcedStayNode,
            /// and false for the other six.
            /// </summary>
            private bool isAutoTransformable2StartAnchorIsSet()
            {
                if ((optBits & 128L) != 0L)
                {
                    return true;
                }

                return false;
            }

            /// <summary>
            /// Sets bit 32. Later calls simply overwrite the value, and the bit stays set.
            /// </summary>
            [JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isForcedStayNode" })]
            public Builder isForcedStayNode(bool b)
            {
                bool flag = b;
                forcedStayNodeValue = flag;
                optBits |= 32L;
                return this;
            }

            /// <summary>
            /// Tested by IsForcedStayNodeSet when the node is constructed.
            /// </summary>
            private bool isForcedStayNodeIsSet()
            {
                if ((optBits & 32L) != 0L)
                {
                    return true;
                }

                return false;
            }

            /// <summary>
            /// Sets bit 8 along with the value.
            /// </summary>
            [JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isOverwritingRouteStart" })]
            public Builder isOverwritingRouteStart(bool b)
            {
                bool flag = b;
                overwritingRouteStartValue = flag;
                optBits |= 8L;
                return this;
            }

            /// <summary>
            /// True once isOverwritingRouteStart has been called, whatever the value passed.
            /// </summary>
            private bool isOverwritingRouteStartIsSet()
            {
                if ((optBits & 8L) != 0L)
                {
                    return true;
                }

                return false;
            }

            /// <summary>
            /// Sets bit 16 along with the value.
            /// </summary>
            [JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isOverwritingRouteTermination" })]
            public Builder isOverwritingRouteTermination(bool b)
            {
                bool flag = b;
                overwritingRouteTerminationValue = flag;
                optBits |= 16L;
                return this;
            }

            /// <summary>
            /// Tested by IsOverwritingRouteTerminationSet when the node is constructed.
            /// </summary>
            private bool isOverwritingRouteTerminationIsSet()
            {
                if ((optBits & 16L) != 0L)
                {
                    return true;
                }

                return false;
            }

            /// <summary>
            /// Sets bit 4 along with the value.
            /// </summary>
            [JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isSchedulableAfterWorkingHours" })]
            public Builder isSchedulableAfterWorkingHours(bool b)
            {
                bool flag = b;
                schedulableAfterWorkingHoursValue = flag;
                optBits |= 4L;
                return this;
            }

            /// <summary>
            /// True once isSchedulableAfterWorkingHours has been called.
            /// </summary>
            private bool isSchedulableAfterWorkingHoursIsSet()
            {
                if ((optBits & 4L) != 0L)
                {
                    return true;
                }

                return false;
            }

            /// <summary>
            /// Sets bit 2 along with the value.
            /// </summary>
            [JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isSchedulableBeforeWorkingHours" })]
            public Builder isSchedulableBeforeWorkingHours(bool b)
            {
                bool flag = b;
                schedulableBeforeWorkingHoursValue = flag;
                optBits |= 2L;
                return this;
            }

            /// <summary>
            /// Tested by IsSchedulableBeforeWorkingHoursSet when the node is constructed.
            /// </summary>
            private bool isSchedulableBeforeWorkingHoursIsSet()
            {
                if ((optBits & 2L) != 0L)
                {
                    return true;
                }

                return false;
            }

            /// <summary>
            /// Sets bit 64 along with the value.
            /// </summary>
            [JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isTimeAdjustableAnchor" })]
            public Builder isTimeAdjustableAnchor(bool b)
            {
                bool flag = b;
                timeAdjustableAnchorValue = flag;
                optBits |= 64L;
                return this;
            }

            /// <summary>
            /// True once isTimeAdjustableAnchor has been called.
            /// </summary>
            private bool isTimeAdjustableAnchorIsSet()
            {
                if ((optBits & 64L) != 0L)
                {
                    return true;
                }

                return false;
            }

            /// <summary>
            /// Sets bit 1, the lowest bit, along with the value.
            /// </summary>
            [JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "onlyScheduledInCompany" })]
            public Builder onlyScheduledInCompany(bool b)
            {
                bool flag = b;
                onlyScheduledInCompanyValue = flag;
                optBits |= 1L;
                return this;
            }

            /// <summary>
            /// Tested by IsOnlyScheduledInCompanySet when the node is constructed.
            /// </summary>
            private bool onlyScheduledInCompanyIsSet()
            {
                if ((optBits & 1L) != 0L)
                {
                    return true;
                }

                return false;
            }

            /// <summary>
            /// The cast selects the GeoPillarNodeBase overload. Without it, overload resolution
            /// would pick this same method and recurse.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Builder from(GeoPillarNode instance)
            {
                return from((GeoPillarNodeBase)instance);
            }

            /// <summary>
            /// Throws NullPointerException for null. The Optional overload is the one that can
            /// clear the id.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Builder attachedResourceId(string str)
            {
                attachedResourceIdValue = (string)Objects.requireNonNull(str, "attachedResourceId");
                return this;
            }

            /// <summary>
            /// Delegates to the private constructor. The tag argument is not read.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [Modifiers(Modifiers.Synthetic)]
            internal Builder(BindingResourceConstraint.BuilderAccessTag accessTag)
                : this()
            {
            }

            /// <summary>
            /// This and the static accessors below give the GeoPillarNode(Builder) constructor read
            /// access to the builder's private state.
            /// </summary>
            [Modifiers(Modifiers.Synthetic | Modifiers.Static)]
            internal static string GetAttachedResourceId(Builder instance)
            {
                return instance.attachedResourceIdValue;
            }

            /// <summary>
            /// Paired with GetOnlyScheduledInCompany. The value is only pushed into the shim when
            /// this returns true.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [Modifiers(Modifiers.Synthetic | Modifiers.Static)]
            internal static bool IsOnlyScheduledInCompanySet(Builder instance)
            {
                return instance.onlyScheduledInCompanyIsSet();
            }

            [Modifiers(Modifiers.Synthetic | Modifiers.Static)]
            internal static bool GetOnlyScheduledInCompany(Builder instance)
            {
                return instance.onlyScheduledInCompanyValue;
            }

            /// <summary>
            /// Paired with GetSchedulableBeforeWorkingHours.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [Modifiers(Modifiers.Synthetic | Modifiers.Static)]
            internal static bool IsSchedulableBeforeWorkingHoursSet(Builder instance)
            {
                return instance.isSchedulableBeforeWorkingHoursIsSet();
            }

            [Modifiers(Modifiers.Synthetic | Modifiers.Static)]
            internal static bool GetSchedulableBeforeWorkingHours(Builder instance)
            {
                return instance.schedulableBeforeWorkingHoursValue;
            }

            /// <summary>
            /// Paired with GetSchedulableAfterWorkingHours.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [Modifiers(Modifiers.Synthetic | Modifiers.Static)]
            internal static bool IsSchedulableAfterWorkingHoursSet(Builder instance)
            {
                return instance.isSchedulableAfterWorkingHoursIsSet();
            }

            [Modifiers(Modifiers.Synthetic | Modifiers.Static)]
            internal static bool GetSchedulableAfterWorkingHours(Builder instance)
            {
                return instance.schedulableAfterWorkingHoursValue;
            }

            /// <summary>
            /// Paired with GetOverwritingRouteStart.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [Modifiers(Modifiers.Synthetic | Modifiers.Static)]
            internal static bool IsOverwritingRouteStartSet(Builder instance)
            {
                return instance.isOverwritingRouteStartIsSet();
            }

            [Modifiers(Modifiers.Synthetic | Modifiers.Static)]
            internal static bool GetOverwritingRouteStart(Builder instance)
            {
                return instance.overwritingRouteStartValue;
            }

            /// <summary>
            /// Paired with GetOverwritingRouteTermination.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [Modifiers(Modifiers.Synthetic | Modifiers.Static)]
            internal static bool IsOverwritingRouteTerminationSet(Builder instance)
            {
                return instance.isOverwritingRouteTerminationIsSet();
            }

            [Modifiers(Modifiers.Synthetic | Modifiers.Static)]
            internal static bool GetOverwritingRouteTermination(Builder instance)
            {
                return instance.overwritingRouteTerminationValue;
            }

            /// <summary>
            /// Paired with GetForcedStayNode.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [Modifiers(Modifiers.Synthetic | Modifiers.Static)]
            internal static bool IsForcedStayNodeSet(Builder instance)
            {
                return instance.isForcedStayNodeIsSet();
            }

            [Modifiers(Modifiers.Synthetic | Modifiers.Static)]
            internal static bool GetForcedStayNode(Builder instance)
            {
                return instance.forcedStayNodeValue;
            }

            /// <summary>
            /// Paired with GetTimeAdjustableAnchor.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [Modifiers(Modifiers.Synthetic | Modifiers.Static)]
            internal static bool IsTimeAdjustableAnchorSet(Builder instance)
            {
                return instance.isTimeAdjustableAnchorIsSet();
            }

            [Modifiers(Modifiers.Synthetic | Modifiers.Static)]
            internal static bool GetTimeAdjustableAnchor(Builder instance)
            {
                return instance.timeAdjustableAnchorValue;
            }

            /// <summary>
            /// Paired with GetAutoTransformable2StartAnchor.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [Modifiers(Modifiers.Synthetic | Modifiers.Static)]
            internal static bool IsAutoTransformable2StartAnchorSet(Builder instance)
            {
                return instance.isAutoTransformable2StartAnchorIsSet();
            }

            [Modifiers(Modifiers.Synthetic | Modifiers.Static)]
            internal static bool GetAutoTransformable2StartAnchor(Builder instance)
            {
                return instance.autoTransformable2StartAnchorValue;
            }
        }

        /// <summary>
        /// Per-construction helper holding a stage byte and a cached value for each flag, plus the
        /// node being built. Set records explicit values, and Resolve returns a value after
        /// computing the base default at most once. The in-progress stage turns mutual recursion
        /// between defaults into an IllegalStateException instead of a stack overflow.
        /// </summary>
        [InnerClass(null, Modifiers.Final)]
        internal sealed class InitShim
        {
            /// <summary>
            /// Each flag has a stage byte followed by its value. The value means nothing while the
            /// stage is 0.
            /// </summary>
            private byte onlyScheduledInCompanyStage;
            private bool onlyScheduledInCompanyValue;
            private byte schedulableBeforeWorkingHoursStage;
            private bool schedulableBeforeWorkingHoursValue;
            private byte schedulableAfterWorkingHoursStage;
            private bool schedulableAfterWorkingHoursValue;
            private byte overwritingRouteStartStage;
            private bool overwritingRouteStartValue;
            private byte overwritingRouteTerminationStage;
            private bool overwritingRouteTerminationValue;
            private byte forcedStayNodeStage;
            private bool forcedStayNodeValue;
            private byte timeAdjustableAnchorStage;
            private bool timeAdjustableAnchorValue;
            private byte autoTransformable2StartAnchorStage;
            private bool autoTransformable2StartAnchorValue;
            /// <summary>
            /// The node under construction, passed to the GeoPillarNode Read bridges so defaults
            /// come from its base getters.
            /// </summary>
            [Modifiers(Modifiers.Private | Modifiers.Synthetic)]
            private GeoPillarNode node;

            [MethodImpl(MethodImplOptions.NoInlining)]
            [Modifiers(Modifiers.Synthetic)]
            internal InitShim(GeoPillarNode geoPillarNode, byte stage)
                : this(geoPillarNode)
            {
            }

            /// <summary>
            /// Stage 255, read as -1 after the sbyte cast, means this flag is already being
            /// resolved higher up the call stack, so its default depends on itself directly or
            /// through other flags. At stage 0 the flag is marked 255 before the base default runs,
            /// so such a cycle is caught on re-entry; the value is then stored and marked 1. Stage
            /// 1 returns the cached value.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool ResolveOnlyScheduledInCompany()
            {
                if ((sbyte)onlyScheduledInCompanyStage == -1)
                {
                    string message = formatInitCycleMessage();
                    throw new IllegalStateException(message);
                }

                if ((sbyte)onlyScheduledInCompanyStage == 0)
                {
                    onlyScheduledInCompanyStage = byte.MaxValue;
                    onlyScheduledInCompanyValue = GeoPillarNode.ReadOnlyScheduledInCompany(node);
                    onlyScheduledInCompanyStage = 1;
                }

                return onlyScheduledInCompanyValue;
            }

            /// <summary>
            /// Marks the flag as resolved with the builder's value, so the later resolve call
            /// returns it without consulting the base default.
            /// </summary>
            internal void SetOnlyScheduledInCompany(bool onlyScheduledInCompany)
            {
                int num = (onlyScheduledInCompany ? 1 : 0);
                onlyScheduledInCompanyValue = (byte)num != 0;
                onlyScheduledInCompanyStage = 1;
            }

            /// <summary>
            /// Same three-stage logic as ResolveOnlyScheduledInCompany, applied to the before-hours
            /// flag.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool ResolveSchedulableBeforeWorkingHours()
            {
                if ((sbyte)schedulableBeforeWorkingHoursStage == -1)
                {
                    string message = formatInitCycleMessage();
                    throw new IllegalStateException(message);
                }

                if ((sbyte)schedulableBeforeWorkingHoursStage == 0)
                {
                    schedulableBeforeWorkingHoursStage = byte.MaxValue;
                    schedulableBeforeWorkingHoursValue = GeoPillarNode.ReadSchedulableBeforeWorkingHours(node);
                    schedulableBeforeWorkingHoursStage = 1;
                }

                return schedulableBeforeWorkingHoursValue;
            }

            /// <summary>
            /// Explicit before-hours value. It takes precedence over the base default because the
            /// stage becomes 1.
            /// </summary>
            internal void SetSchedulableBeforeWorkingHours(bool isSchedulableBeforeWorkingHours)
            {
                int num = (isSchedulableBeforeWorkingHours ? 1 : 0);
                schedulableBeforeWorkingHoursValue = (byte)num != 0;
                schedulableBeforeWorkingHoursStage = 1;
            }

            /// <summary>
            /// Same three-stage logic, applied to the after-hours flag.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool ResolveSchedulableAfterWorkingHours()
            {
                if ((sbyte)schedulableAfterWorkingHoursStage == -1)
                {
                    string message = formatInitCycleMessage();
                    throw new IllegalStateException(message);
                }

                if ((sbyte)schedulableAfterWorkingHoursStage == 0)
                {
                    schedulableAfterWorkingHoursStage = byte.MaxValue;
                    schedulableAfterWorkingHoursValue = GeoPillarNode.ReadSchedulableAfterWorkingHours(node);
                    schedulableAfterWorkingHoursStage = 1;
                }

                return schedulableAfterWorkingHoursValue;
            }

            /// <summary>
            /// Explicit after-hours value, marked as resolved.
            /// </summary>
            internal void SetSchedulableAfterWorkingHours(bool isSchedulableAfterWorkingHours)
            {
                int num = (isSchedulableAfterWorkingHours ? 1 : 0);
                schedulableAfterWorkingHoursValue = (byte)num != 0;
                schedulableAfterWorkingHoursStage = 1;
            }

            /// <summary>
            /// Same three-stage logic, applied to the route-start flag.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool ResolveOverwritingRouteStart()
            {
                if ((sbyte)overwritingRouteStartStage == -1)
                {
                    string message = formatInitCycleMessage();
                    throw new IllegalStateException(message);
                }

                if ((sbyte)overwritingRouteStartStage == 0)
                {
                    overwritingRouteStartStage = byte.MaxValue;
                    overwritingRouteStartValue = GeoPillarNode.ReadOverwritingRouteStart(node);
                    overwritingRouteStartStage = 1;
                }

                return overwritingRouteStartValue;
            }

            /// <summary>
            /// Explicit route-start value, marked as resolved.
            /// </summary>
            internal void SetOverwritingRouteStart(bool isOverwritingRouteStart)
            {
                int num = (isOverwritingRouteStart ? 1 : 0);
                overwritingRouteStartValue = (byte)num != 0;
                overwritingRouteStartStage = 1;
            }

            /// <summary>
            /// Same three-stage logic, applied to the route-termination flag.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool ResolveOverwritingRouteTermination()
            {
                if ((sbyte)overwritingRouteTerminationStage == -1)
                {
                    string message = formatInitCycleMessage();
                    throw new IllegalStateException(message);
                }

                if ((sbyte)overwritingRouteTerminationStage == 0)
                {
                    overwritingRouteTerminationStage = byte.MaxValue;
                    overwritingRouteTerminationValue = GeoPillarNode.ReadOverwritingRouteTermination(node);
                    overwritingRouteTerminationStage = 1;
                }

                return overwritingRouteTerminationValue;
            }

            /// <summary>
            /// Explicit route-termination value, marked as resolved.
            /// </summary>
            internal void SetOverwritingRouteTermination(bool isOverwritingRouteTermination)
            {
                int num = (isOverwritingRouteTermination ? 1 : 0);
                overwritingRouteTerminationValue = (byte)num != 0;
                overwritingRouteTerminationStage = 1;
            }

            /// <summary>
            /// Same three-stage logic, applied to the forced-stay flag.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool ResolveForcedStayNode()
            {
                if ((sbyte)forcedStayNodeStage == -1)
                {
                    string message = formatInitCycleMessage();
                    throw new IllegalStateException(message);
                }

                if ((sbyte)forcedStayNodeStage == 0)
                {
                    forcedStayNodeStage = byte.MaxValue;
                    forcedStayNodeValue = GeoPillarNode.ReadForcedStayNode(node);
                    forcedStayNodeStage = 1;
                }

                return forcedStayNodeValue;
            }

            /// <summary>
            /// Explicit forced-stay value, marked as resolved.
            /// </summary>
            internal void SetForcedStayNode(bool isForcedStayNode)
            {
                int num = (isForcedStayNode ? 1 : 0);
                forcedStayNodeValue = (byte)num != 0;
                forcedStayNodeStage = 1;
            }

            /// <summary>
            /// Same three-stage logic, applied to the time-adjustable flag.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool ResolveTimeAdjustableAnchor()
            {
                if ((sbyte)timeAdjustableAnchorStage == -1)
                {
                    string message = formatInitCycleMessage();
                    throw new IllegalStateException(message);
                }

                if ((sbyte)timeAdjustableAnchorStage == 0)
                {
                    timeAdjustableAnchorStage = byte.MaxValue;
                    timeAdjustableAnchorValue = GeoPillarNode.ReadTimeAdjustableAnchor(node);
                    timeAdjustableAnchorStage = 1;
                }

                return timeAdjustableAnchorValue;
            }

            /// <summary>
            /// Explicit time-adjustable value, marked as resolved.
            /// </summary>
            internal void SetTimeAdjustableAnchor(bool isTimeAdjustableAnchor)
            {
                int num = (isTimeAdjustableAnchor ? 1 : 0);
                timeAdjustableAnchorValue = (byte)num != 0;
                timeAdjustableAnchorStage = 1;
            }

            /// <summary>
            /// Same three-stage logic, applied to the last flag, which is also the last one the
            /// constructors resolve.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool ResolveAutoTransformable2StartAnchor()
            {
                if ((sbyte)autoTransformable2StartAnchorStage == -1)
                {
                    string message = formatInitCycleMessage();
                    throw new IllegalStateException(message);
                }

                if ((sbyte)autoTransformable2StartAnchorStage == 0)
                {
                    autoTransformable2StartAnchorStage = byte.MaxValue;
                    autoTransformable2StartAnchorValue = GeoPillarNode.ReadAutoTransformable2StartAnchor(node);
                    autoTransformable2StartAnchorStage = 1;
                }

                return autoTransformable2StartAnchorValue;
            }

            /// <summary>
            /// Explicit value for the last flag, marked as resolved.
            /// </summary>
            internal void SetAutoTransformable2StartAnchor(bool isAutoTransformable2StartAnchor)
            {
                int num = (isAutoTransformable2StartAnchor ? 1 : 0);
                autoTransformable2StartAnchorValue = (byte)num != 0;
                autoTransformable2StartAnchorStage = 1;
            }

            /// <summary>
            /// All stages start at 0, so nothing counts as resolved until Set or Resolve runs.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private InitShim(GeoPillarNode instance)
            {
                node = instance;
                onlyScheduledInCompanyStage = 0;
                schedulableBeforeWorkingHoursStage = 0;
                schedulableAfterWorkingHoursStage = 0;
                overwritingRouteStartStage = 0;
                overwritingRouteTerminationStage = 0;
                forcedStayNodeStage = 0;
                timeAdjustableAnchorStage = 0;
                autoTransformable2StartAnchorStage = 0;
            }

            /// <summary>
            /// Lists every flag whose stage is currently 255, meaning every flag in the chain of
            /// defaults still being resolved, in declaration order rather than call order. Example:
            /// if the onlyScheduledInCompany default reads isForcedStayNode and that default reads
            /// onlyScheduledInCompany back, the message ends with [onlyScheduledInCompany,
            /// isForcedStayNode].
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private string formatInitCycleMessage()
            {
                ArrayList attributes = new ArrayList();
                if ((sbyte)onlyScheduledInCompanyStage == -1)
                {
                    attributes.add("onlyScheduledInCompany");
                }

                if ((sbyte)schedulableBeforeWorkingHoursStage == -1)
                {
                    attributes.add("isSchedulableBeforeWorkingHours");
                }

                if ((sbyte)schedulableAfterWorkingHoursStage == -1)
                {
                    attributes.add("isSchedulableAfterWorkingHours");
                }

                if ((sbyte)overwritingRouteStartStage == -1)
                {
                    attributes.add("isOverwritingRouteStart");
                }

                if ((sbyte)overwritingRouteTerminationStage == -1)
                {
                    attributes.add("isOverwritingRouteTermination");
                }

                if ((sbyte)forcedStayNodeStage == -1)
                {
                    attributes.add("isForcedStayNode");
                }

                if ((sbyte)timeAdjustableAnchorStage == -1)
                {
                    attributes.add("isTimeAdjustableAnchor");
                }

                if ((sbyte)autoTransformable2StartAnchorStage == -1)
                {
                    attributes.add("isAutoTransformable2StartAnchor");
                }

                return "Cannot build GeoPillarNode, attribute initializers form cycle " + (object)attributes;
            }
        }

        /// <summary>
        /// Staging object for JSON input. The private setters record each value together with the
        /// fact that it appeared, and fromJson turns the result into a real node. fieldVisibility
        /// NONE stops Jackson from binding these fields directly, so only the annotated setters
        /// receive values.
        /// </summary>
        [Obsolete]
        [Deprecated]
        [JsonDeserialize]
        [JsonAutoDetect(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonAutoDetect;", "fieldVisibility", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonAutoDetect$Visibility;", "NONE" } })]
        internal sealed class JsonInput : GeoPillarNodeBase
        {
            // Holds the id exactly as the setter received it. fromJson skips it when null.
            [Signature("Ljava/util/Optional<Ljava/lang/String;>;")]
            [Nullable]
            internal Optional ResourceIdOption;
            // Each flag has a value and an IsSet marker, because false alone cannot tell an
            // explicit false from a missing property.
            internal bool OnlyScheduledInCompanyValue;
            internal bool OnlyScheduledInCompanyIsSet;
            internal bool SchedulableBeforeWorkingHoursValue;
            internal bool SchedulableBeforeWorkingHoursIsSet;
            internal bool SchedulableAfterWorkingHoursValue;
            internal bool SchedulableAfterWorkingHoursIsSet;
            internal bool OverwritingRouteStartValue;
            internal bool OverwritingRouteStartIsSet;
            internal bool OverwritingRouteTerminationValue;
            internal bool OverwritingRouteTerminationIsSet;
            internal bool ForcedStayNodeValue;
            internal bool ForcedStayNodeIsSet;
            internal bool TimeAdjustableAnchorValue;
            internal bool TimeAdjustableAnchorIsSet;
            internal bool AutoTransformable2StartAnchorValue;
            internal bool AutoTransformable2StartAnchorIsSet;

            // The id starts as Optional.empty(), so JSON without attachedResourceId passes an
            // empty id on to the builder.
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal JsonInput()
            {
                ResourceIdOption = Optional.empty();
            }

            // Stores the Optional as given, with no unwrapping here.
            [Signature("(Ljava/util/Optional<Ljava/lang/String;>;)V")]
            [JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "attachedResourceId" })]
            private void setAttachedResourceId(Optional attachedResourceId)
            {
                ResourceIdOption = attachedResourceId;
            }

            // Records the value and marks it as present. A repeated property overwrites the
            // earlier value.
            [JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "onlyScheduledInCompany" })]
            private void setOnlyScheduledInCompany(bool onlyScheduledInCompany)
            {
                int num = (onlyScheduledInCompany ? 1 : 0);
                OnlyScheduledInCompanyValue = (byte)num != 0;
                OnlyScheduledInCompanyIsSet = true;
            }

            // Records the before-hours value and marks it as present.
            [JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isSchedulableBeforeWorkingHours" })]
            private void setIsSchedulableBeforeWorkingHours(bool isSchedulableBeforeWorkingHours)
            {
                int num = (isSchedulableBeforeWorkingHours ? 1 : 0);
                SchedulableBeforeWorkingHoursValue = (byte)num != 0;
                SchedulableBeforeWorkingHoursIsSet = true;
            }

            // Records the after-hours value and marks it as present.
            [JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isSchedulableAfterWorkingHours" })]
            private void setIsSchedulableAfterWorkingHours(bool isSchedulableAfterWorkingHours)
            {
                int num = (isSchedulableAfterWorkingHours ? 1 : 0);
                SchedulableAfterWorkingHoursValue = (byte)num != 0;
                SchedulableAfterWorkingHoursIsSet = true;
            }

            // Records the route-start value and marks it as present.
            [JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isOverwritingRouteStart" })]
            private void setIsOverwritingRouteStart(bool isOverwritingRouteStart)
            {
                int num = (isOverwritingRouteStart ? 1 : 0);
                OverwritingRouteStartValue = (byte)num != 0;
                OverwritingRouteStartIsSet = true;
            }

            // Records the route-termination value and marks it as present.
            [JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isOverwritingRouteTermination" })]
            private void setIsOverwritingRouteTermination(bool isOverwritingRouteTermination)
            {
                int num = (isOverwritingRouteTermination ? 1 : 0);
                OverwritingRouteTerminationValue = (byte)num != 0;
                OverwritingRouteTerminationIsSet = true;
            }

            // Records the forced-stay value and marks it as present.
            [JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isForcedStayNode" })]
            private void setIsForcedStayNode(bool isForcedStayNode)
            {
                int num = (isForcedStayNode ? 1 : 0);
                ForcedStayNodeValue = (byte)num != 0;
                ForcedStayNodeIsSet = true;
            }

            // Records the time-adjustable value and marks it as present.
            [JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isTimeAdjustableAnchor" })]
            private void setIsTimeAdjustableAnchor(bool isTimeAdjustableAnchor)
            {
                int num = (isTimeAdjustableAnchor ? 1 : 0);
                TimeAdjustableAnchorValue = (byte)num != 0;
                TimeAdjustableAnchorIsSet = true;
            }

            // Records the last flag's value and marks it as present.
            [JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isAutoTransformable2StartAnchor" })]
            private void setIsAutoTransformable2StartAnchor(bool isAutoTransformable2StartAnchor)
            {
                int num = (isAutoTransformable2StartAnchor ? 1 : 0);
                AutoTransformable2StartAnchorValue = (byte)num != 0;
                AutoTransformable2StartAnchorIsSet = true;
            }

            // fromJson reads JsonInput's fields directly, and this getter and the eight below all
            // throw UnsupportedOperationException. A JsonInput must therefore never be read as a
            // GeoPillarNodeBase, for example by copyOf or Builder.from.
            [MethodImpl(MethodImplOptions.NoInlining)]
            [Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
            public sealed override Optional attachedResourceId()
            {
                throw new UnsupportedOperationException();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public sealed override bool onlyScheduledInCompany()
            {
                throw new UnsupportedOperationException();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public sealed override bool isSchedulableBeforeWorkingHours()
            {
                throw new UnsupportedOperationException();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public sealed override bool isSchedulableAfterWorkingHours()
            {
                throw new UnsupportedOperationException();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public sealed override bool isOverwritingRouteStart()
            {
                throw new UnsupportedOperationException();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public sealed override bool isOverwritingRouteTermination()
            {
                throw new UnsupportedOperationException();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public sealed override bool isForcedStayNode()
            {
                throw new UnsupportedOperationException();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public sealed override bool isTimeAdjustableAnchor()
            {
                throw new UnsupportedOperationException();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public sealed override bool isAutoTransformable2StartAnchor()
            {
                throw new UnsupportedOperationException();
            }
        }

        /// <summary>
        /// CallerID subclass with no members of its own, created once by GetCallerId for the lookup
        /// in HashBoolean.
        /// </summary>
        private sealed class DefaultCallerId : CallerID
        {
            internal DefaultCallerId()
            {
            }
        }
    }
}
