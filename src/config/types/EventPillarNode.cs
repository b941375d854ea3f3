/*
 * Holds an immutable configuration value made of an optional attached resource id and six boolean
 * flags, with factories, copy-on-change with* methods, a strict Builder and a Jackson delegate
 * entry point. Every constructor ends by storing the final values in fields and clearing the
 * volatile initShim. While the shim is live, the public flag accessors route through it, so flags
 * left unset are filled from the base class's own accessor implementations, with per-flag cycle
 * detection. Factory, with* and build results pass through validate, which hands back the shared
 * default INSTANCE whenever a new node is field-equal to it. JSON input is first gathered into
 * JsonInput, and only its properties marked as present are replayed into a Builder by fromJson.
 */
using System;
using System.Threading;

namespace com.draravan.jopt.config.types {
    /// <summary>
    /// Sealed and immutable once constructed: fields are assigned only inside constructors, and
    /// each with* method returns either this or a new node. equals and hashCode cover all seven
    /// values, so two nodes with equal fields can be used in place of one another. The static
    /// INSTANCE is the one node reused for the default combination.
    /// </summary>
    [global::IKVM.Attributes.SourceFile(null)]
    [global::javax.annotation.ParametersAreNonnullByDefault(new object[] {
        (byte) 64, "Ljavax/annotation/ParametersAreNonnullByDefault;"
    })]
    [global::javax.annotation.CheckReturnValue(new object[] {
        (byte) 64, "Ljavax/annotation/CheckReturnValue;"
    })]
    public sealed class EventPillarNode : global::com.draravan.jopt.config.types.OptimizationConfigBase.EventPillarNodeBase {
        // Null when no resource id is attached. The accessor wraps it in an Optional, and equalTo,
        // hashCode and toString all accept null: it matches another null, hashes to 0 and is left
        // out of the text.
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private
    | global::IKVM.Attributes.Modifiers.Final)]
        [global::javax.annotation.Nullable(new object[] {
        (byte) 64, "Ljavax/annotation/Nullable;"
    })]
        private string attachedResourceIdValue;
        // This field and the five boolean fields below hold the final flag values. They are
        // written only in constructors, after any builder value or base-class default has been
        // resolved through initShim.
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private
    | global::IKVM.Attributes.Modifiers.Final)]
        private bool onlyScheduledInCompanyValue;
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private
    | global::IKVM.Attributes.Modifiers.Final)]
        private bool isExtendableEndValue;
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private
    | global::IKVM.Attributes.Modifiers.Final)]
        private bool isSchedulableBeforeWorkingHoursValue;
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private
    | global::IKVM.Attributes.Modifiers.Final)]
        private bool isSchedulableAfterWorkingHoursValue;
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private
    | global::IKVM.Attributes.Modifiers.Final)]
        private bool isOverwritingRouteTerminationValue;
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private
    | global::IKVM.Attributes.Modifiers.Final)]
        private bool isTimeAdjustableAnchorValue;
        // Stage markers used by InitShim for each flag: 0 means the default has not been asked
        // for, and 1 means the value is known. The unchecked cast of -1 gives 255, meaning the
        // default is being computed right now, which is how a re-entrant request is recognised as
        // a cycle.
        private const byte STAGE_INITIALIZING = 
    unchecked((byte) -1);
        private const byte STAGE_UNINITIALIZED = 0;
        private const byte STAGE_INITIALIZED = 1;
        // Non-null only while a constructor runs. Because it is volatile and paired with the
        // explicit barriers in the constructors, each accessor can decide in one read whether to
        // consult the shim or the stored field. It is excluded from serialization because it never
        // outlives construction.
        [NonSerialized]
        private volatile global::com.draravan.jopt.config.types.EventPillarNode.InitShim
         initShim;
        // Shared node built by the static constructor from all defaults. of() returns it, and
        // validate substitutes it for any newly made node with equal fields, so default-valued
        // nodes collapse onto one reference.
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private
    | global::IKVM.Attributes.Modifiers.Static
    | global::IKVM.Attributes.Modifiers.Final)]
        private static EventPillarNode INSTANCE;
        // Cached call handle for Guava's Booleans.hashCode, bound lazily by BooleanHashCode on its
        // first call and reused afterwards.
        internal static global::IKVM.Runtime.MH<bool, int> BooleanHashHandle;
        // Caller identity passed to the member lookup in BooleanHashCode; GetCallerId creates it
        // on first request.
        [global::System.Runtime.CompilerServices.SpecialName]
        private static global::ikvm.@internal.CallerID callerId;

        [global::System.Runtime.CompilerServices.SpecialName]
        public static void NoOp() {
        }

        // Exposes the nullable stored id as an Optional, so a node with no id yields
        // Optional.empty(). Unlike the flag accessors it never consults initShim, because
        // constructors take the id directly and never resolve it through the shim.
        [global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
        [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
        (byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", 
        "value", "attachedResourceId"
    })]
        public sealed override global::java.util.Optional
         attachedResourceId() {
            return global::java.util.Optional.ofNullable((object) this.attachedResourceIdValue);
        }

        // Reads initShim into a local once, so the null check and the call use the same reference.
        // During construction the shim returns the builder value or the base-class default;
        // afterwards the stored field is returned. The other five flag accessors follow this same
        // pattern.
        [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
        (byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", 
        "value", "isExtendableEnd"
    })]
        public sealed override bool isExtendableEnd() {
            var holder = this.initShim;
            return
                holder != null ? holder.GetExtendableEnd() : this.isExtendableEndValue;
        }

        // Same shim-or-field lookup as isExtendableEnd, applied to the route-termination flag.
        [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
        (byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", 
        "value", "isOverwritingRouteTermination"
    })]
        public sealed override bool isOverwritingRouteTermination() {
            var holder = this.initShim;
            return
                holder != null ? holder.GetOverwriteRouteTermination() : this.isOverwritingRouteTerminationValue;
        }

        [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
        (byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", 
        "value", "isSchedulableAfterWorkingHours"
    })]
        public sealed override bool isSchedulableAfterWorkingHours() {
            var holder = this.initShim;
            return
                holder != null ? holder.GetAfterWorkingHours() : this.isSchedulableAfterWorkingHoursValue;
        }

        [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
        (byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", 
        "value", "isSchedulableBeforeWorkingHours"
    })]
        public sealed override bool isSchedulableBeforeWorkingHours() {
            var holder = this.initShim;
            return
                holder != null ? holder.GetBeforeWorkingHours() : this.isSchedulableBeforeWorkingHoursValue;
        }

        [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
        (byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", 
        "value", "isTimeAdjustableAnchor"
    })]
        public sealed override bool isTimeAdjustableAnchor() {
            var holder = this.initShim;
            return
                holder != null ? holder.GetTimeAdjustableAnchor() : this.isTimeAdjustableAnchorValue;
        }

        [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
        (byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", 
        "value", "onlyScheduledInCompany"
    })]
        public sealed override bool onlyScheduledInCompany() {
            var holder = this.initShim;
            return
                holder != null ? holder.GetOnlyScheduledInCompany() : this.onlyScheduledInCompanyValue;
        }

        // Creates a node with the given id and every flag at its base-class default. validate then
        // returns INSTANCE if the result is field-equal to it. An empty Optional gives a null id,
        // the same id INSTANCE holds.
        [global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/" +
    "EventPillarNode;")]
        public static EventPillarNode of(
    global::java.util.Optional/* <string> */ o) {
            return global::com.draravan.jopt.config.types.EventPillarNode.validate(
        new EventPillarNode(o));
        }

        // Copy-on-change for the id. An empty Optional clears the id to null and a present one
        // replaces it. If the resulting id equals the current one (null counts as equal to null),
        // this same node is returned and nothing is allocated.
        [global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/" +
    "EventPillarNode;")]
        public EventPillarNode withAttachedResourceId(
    global::java.util.Optional/* <string> */ o) {
            // orElse(null) turns an empty Optional into a null id; a null Optional reference
            // itself fails at this call.
            var newvalue = (string) o.orElse(null);
            if (global::java.util.Objects.equals((object) this.attachedResourceIdValue, (object) newvalue))
                return this;

            // Builds through the all-values constructor, which takes the six flags as already
            // resolved, so no base-class default is consulted again. validate may then swap in
            // INSTANCE; for example, clearing the id of a node whose flags equal the defaults
            // returns INSTANCE.
            return
                global::com.draravan.jopt.config.types.EventPillarNode.validate(
        new EventPillarNode(newvalue, this.onlyScheduledInCompanyValue,
                                                                     this.isExtendableEndValue,
                                                                     this.isSchedulableBeforeWorkingHoursValue,
                                                                     this.isSchedulableAfterWorkingHoursValue,
                                                                     this.isOverwritingRouteTerminationValue, this.isTimeAdjustableAnchorValue));
        }

        // Returns this when the flag already holds b; otherwise it returns a copy that differs
        // only in the third constructor argument. For example, withIsExtendableEnd(true) on a node
        // storing false allocates one new node, and a second call on that result returns it
        // unchanged.
        public EventPillarNode withIsExtendableEnd(
    bool b) {
            // Maps b to 1 or 0; the comparison 0 != newvalue turns it back into b, so the stored
            // flag is exactly the argument.
            var newvalue = b ? 1 : 0;
            return this.isExtendableEndValue == (0 != newvalue ) ? this
                : global::com.draravan.jopt.config.types.EventPillarNode.validate(
        new EventPillarNode(this.attachedResourceIdValue,
                                                                     this.onlyScheduledInCompanyValue, 0 != newvalue,
                                                                     this.isSchedulableBeforeWorkingHoursValue,
                                                                     this.isSchedulableAfterWorkingHoursValue,
                                                                     this.isOverwritingRouteTerminationValue, this.isTimeAdjustableAnchorValue));
        }

        // Same copy-on-change rule. The new value lands in the sixth argument, the
        // route-termination slot, and every other field is copied unchanged.
        public EventPillarNode withIsOverwritingRouteTermination(
    bool b) {
            var newvalue = b ? 1 : 0;
            return this.isOverwritingRouteTerminationValue == (0 != newvalue ) ? this
                : global::com.draravan.jopt.config.types.EventPillarNode.validate(
        new EventPillarNode(this.attachedResourceIdValue,
                                                                     this.onlyScheduledInCompanyValue,
                                                                     this.isExtendableEndValue,
                                                                     this.isSchedulableBeforeWorkingHoursValue,
                                                                     this.isSchedulableAfterWorkingHoursValue, 0 != newvalue,
                                                                     this.isTimeAdjustableAnchorValue));
        }

        // Same copy-on-change rule, with the new value in the fifth argument, the after-hours
        // slot.
        public EventPillarNode withIsSchedulableAfterWorkingHours(
    bool b) {
            var newvalue = b ? 1 : 0;
            return this.isSchedulableAfterWorkingHoursValue == (0 != newvalue ) ? this
                : global::com.draravan.jopt.config.types.EventPillarNode.validate(
        new EventPillarNode(this.attachedResourceIdValue,
                                                                     this.onlyScheduledInCompanyValue,
                                                                     this.isExtendableEndValue,
                                                                     this.isSchedulableBeforeWorkingHoursValue, 0 != newvalue,
                                                                     this.isOverwritingRouteTerminationValue, this.isTimeAdjustableAnchorValue));
        }

        // Same copy-on-change rule, with the new value in the fourth argument, the before-hours
        // slot.
        public EventPillarNode withIsSchedulableBeforeWorkingHours(
    bool b) {
            var newvalue = b ? 1 : 0;
            return this.isSchedulableBeforeWorkingHoursValue == (0 != newvalue ) ? this
                : global::com.draravan.jopt.config.types.EventPillarNode.validate(
        new EventPillarNode(this.attachedResourceIdValue,
                                                                     this.onlyScheduledInCompanyValue,
                                                                     this.isExtendableEndValue, 0 != newvalue,
                                                                     this.isSchedulableAfterWorkingHoursValue,
                                                                     this.isOverwritingRouteTerminationValue, this.isTimeAdjustableAnchorValue));
        }

        // Same copy-on-change rule, with the new value in the seventh and last argument, the
        // anchor slot.
        public EventPillarNode withIsTimeAdjustableAnchor(
    bool b) {
            var newvalue = b ? 1 : 0;
            return this.isTimeAdjustableAnchorValue == (0 != newvalue ) ? this
                : global::com.draravan.jopt.config.types.EventPillarNode.validate(
        new EventPillarNode(this.attachedResourceIdValue,
                                                                     this.onlyScheduledInCompanyValue,
                                                                     this.isExtendableEndValue,
                                                                     this.isSchedulableBeforeWorkingHoursValue,
                                                                     this.isSchedulableAfterWorkingHoursValue,
                                                                     this.isOverwritingRouteTerminationValue, 0 != newvalue));
        }

        // Same copy-on-change rule, with the new value in the second argument, right after the id.
        public EventPillarNode withOnlyScheduledInCompany(
    bool b) {
            var newvalue = b ? 1 : 0;
            return this.onlyScheduledInCompanyValue == (0 != newvalue ) ? this
                : global::com.draravan.jopt.config.types.EventPillarNode.validate(
        new EventPillarNode(this.attachedResourceIdValue, 0 != newvalue,
                                                                     this.isExtendableEndValue,
                                                                     this.isSchedulableBeforeWorkingHoursValue,
                                                                     this.isSchedulableAfterWorkingHoursValue,
                                                                     this.isOverwritingRouteTerminationValue, this.isTimeAdjustableAnchorValue));
        }

        // Starts an empty strict Builder. The access-tag argument is passed as null, and the
        // receiving constructor ignores it.
        public static global::com.draravan.jopt.config.types.EventPillarNode.Builder builder() {
            return new global::com.draravan.jopt.config.types.EventPillarNode.Builder(
        (global::com.draravan.jopt.config.types.BindingResourceConstraint.BuilderAccessTag) null);
        }

        // Entry used by Builder.build. The tag parameter is not read; it only selects this
        // overload, which forwards to the private builder constructor.
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic)]
        internal EventPillarNode(
    Builder builder,
    global::com.draravan.jopt.config.types.BindingResourceConstraint.BuilderAccessTag _dummy) : this(builder) {
        }

        // Static bridge from Builder.build to validate, so built nodes are also canonicalised
        // against INSTANCE.
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic
        | global::IKVM.Attributes.Modifiers.Static)]
        internal static global::com.draravan.jopt.config.types.EventPillarNode Canonicalize(
    global::com.draravan.jopt.config.types.EventPillarNode node) {
            return global::com.draravan.jopt.config.types.EventPillarNode.validate(node);
        }

        // Used only by the static constructor to make INSTANCE. The id stays null, and each flag
        // is taken from the shim, which has nothing set and so asks the base-class accessor for
        // its default.
        private EventPillarNode() {
            this.initShim =
        new global::com.draravan.jopt.config.types.EventPillarNode.InitShim(this, (byte) 0);
            // Publishes the shim before the first default is computed. A base-class default that
            // calls a public accessor on this node is then routed back through the shim instead of
            // reading an unassigned field.
            Thread.MemoryBarrier();
            this.attachedResourceIdValue = null;
            // The order of these six reads decides which flag's default is computed first. A
            // default that depends on a later flag triggers that flag's computation re-entrantly,
            // and a mutual dependency makes the shim throw IllegalStateException.
            this.onlyScheduledInCompanyValue = this.initShim.GetOnlyScheduledInCompany();
            this.isExtendableEndValue = this.initShim.GetExtendableEnd();
            this.isSchedulableBeforeWorkingHoursValue = this.initShim.GetBeforeWorkingHours();
            this.isSchedulableAfterWorkingHoursValue = this.initShim.GetAfterWorkingHours();
            this.isOverwritingRouteTerminationValue = this.initShim.GetOverwriteRouteTermination();
            this.isTimeAdjustableAnchorValue = this.initShim.GetTimeAdjustableAnchor();
            // Clearing the shim switches all accessors over to the stored fields. The barrier
            // after it keeps the field writes and the cleared reference visible together.
            this.initShim = null;
            Thread.MemoryBarrier();
        }

        // Copies the id straight from the builder, null when never set, and pushes each flag the
        // builder marked as set into the shim. Only flags left unset are resolved from base-class
        // defaults during the read-back below. For example, a builder that set only
        // onlyScheduledInCompany(true) stores true there and defaults for the other five.
        private EventPillarNode(
    Builder builder) {
            this.initShim =
        new global::com.draravan.jopt.config.types.EventPillarNode.InitShim(this, (byte) 0);
            Thread.MemoryBarrier();
            this.attachedResourceIdValue = global::com.draravan.jopt.config.types.EventPillarNode.Builder.AttachedResourceIdOf(
    builder);
            // Values are set before any Get call for a reason: a default computed later for
            // another flag that reads this flag sees the builder's value rather than recomputing a
            // default.
            if (global::com.draravan.jopt.config.types.EventPillarNode.Builder.OnlyScheduledInCompanyIsSetOf(
    builder)) {
                this.initShim.SetOnlyScheduledInCompany(
        global::com.draravan.jopt.config.types.EventPillarNode.Builder.OnlyScheduledInCompanyValueOf(builder));
            }

            if (global::com.draravan.jopt.config.types.EventPillarNode.Builder.IsExtendableEndIsSetOf(
    builder)) {
                this.initShim.SetExtendableEnd(
        global::com.draravan.jopt.config.types.EventPillarNode.Builder.IsExtendableEndValueOf(builder));
            }

            if (global::com.draravan.jopt.config.types.EventPillarNode.Builder.IsSchedulableBeforeWorkingHoursIsSetOf(
    builder)) {
                this.initShim.SetBeforeWorkingHours(
        global::com.draravan.jopt.config.types.EventPillarNode.Builder.IsSchedulableBeforeWorkingHoursValueOf(builder));
            }

            if (global::com.draravan.jopt.config.types.EventPillarNode.Builder.IsSchedulableAfterWorkingHoursIsSetOf(
    builder)) {
                this.initShim.SetAfterWorkingHours(
        global::com.draravan.jopt.config.types.EventPillarNode.Builder.IsSchedulableAfterWorkingHoursValueOf(builder));
            }

            if (global::com.draravan.jopt.config.types.EventPillarNode.Builder.IsOverwritingRouteTerminationIsSetOf(
    builder)) {
                this.initShim.SetOverwriteRouteTermination(
        global::com.draravan.jopt.config.types.EventPillarNode.Builder.IsOverwritingRouteTerminationValueOf(builder));
            }

            if (global::com.draravan.jopt.config.types.EventPillarNode.Builder.IsTimeAdjustableAnchorIsSetOf(
    builder)) {
                this.initShim.SetTimeAdjustableAnchor(
        global::com.draravan.jopt.config.types.EventPillarNode.Builder.IsTimeAdjustableAnchorValueOf(builder));
            }

            // Each Get returns the value set above. For a flag still at stage 0, it computes the
            // base-class default once and caches it, so a flag read by several defaults is
            // computed only one time.
            this.onlyScheduledInCompanyValue = this.initShim.GetOnlyScheduledInCompany();
            this.isExtendableEndValue = this.initShim.GetExtendableEnd();
            this.isSchedulableBeforeWorkingHoursValue = this.initShim.GetBeforeWorkingHours();
            this.isSchedulableAfterWorkingHoursValue = this.initShim.GetAfterWorkingHours();
            this.isOverwritingRouteTerminationValue = this.initShim.GetOverwriteRouteTermination();
            this.isTimeAdjustableAnchorValue = this.initShim.GetTimeAdjustableAnchor();
            this.initShim = null;
            Thread.MemoryBarrier();
        }

        // Takes its arguments as the final values: each flag is stored directly, and the shim
        // created here is never queried, so base-class defaults play no part. Every with* method
        // calls this constructor with one argument changed.
        private EventPillarNode(
    [global::javax.annotation.Nullable(new object[] {
        (byte) 64, "Ljavax/annotation/Nullable;"
    })]
    string attachedResourceId, bool onlyScheduledInCompany,
    bool isExtendableEnd, bool isSchedulableBeforeWorkingHours,
    bool isSchedulableAfterWorkingHours, bool isOverwritingRouteTermination,
    bool isTimeAdjustableAnchor) {
            this.initShim =
        new global::com.draravan.jopt.config.types.EventPillarNode.InitShim(this, (byte) 0);
            this.attachedResourceIdValue = attachedResourceId;
            this.onlyScheduledInCompanyValue = onlyScheduledInCompany;
            this.isExtendableEndValue = isExtendableEnd;
            this.isSchedulableBeforeWorkingHoursValue = isSchedulableBeforeWorkingHours;
            this.isSchedulableAfterWorkingHoursValue = isSchedulableAfterWorkingHours;
            this.isOverwritingRouteTerminationValue = isOverwritingRouteTermination;
            this.isTimeAdjustableAnchorValue = isTimeAdjustableAnchor;
            this.initShim = null;
            Thread.MemoryBarrier();
        }

        // Backs of(Optional). The id is unwrapped, with an empty Optional giving null, and all six
        // flags are resolved from base-class defaults through the shim exactly as in the
        // no-argument constructor.
        [global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;)V")]
        private EventPillarNode(
    global::java.util.Optional/* <string> */ attachedResourceId) {
            this.initShim =
        new global::com.draravan.jopt.config.types.EventPillarNode.InitShim(this, (byte) 0);
            Thread.MemoryBarrier();
            this.attachedResourceIdValue = (string) attachedResourceId.orElse((object) null);
            this.onlyScheduledInCompanyValue = this.initShim.GetOnlyScheduledInCompany();
            this.isExtendableEndValue = this.initShim.GetExtendableEnd();
            this.isSchedulableBeforeWorkingHoursValue = this.initShim.GetBeforeWorkingHours();
            this.isSchedulableAfterWorkingHoursValue = this.initShim.GetAfterWorkingHours();
            this.isOverwritingRouteTerminationValue = this.initShim.GetOverwriteRouteTermination();
            this.isTimeAdjustableAnchorValue = this.initShim.GetTimeAdjustableAnchor();
            this.initShim = null;
            Thread.MemoryBarrier();
        }

        // Field-by-field comparison used by equals and validate. The id uses Objects.equals, so
        // two null ids match, and every flag must match exactly. It reads the fields directly
        // rather than the accessors, so it reflects only fully constructed values.
        private bool equalTo(EventPillarNode another) {
            return global::java.util.Objects.equals((object) this.attachedResourceIdValue, (object) another.attachedResourceIdValue) && (this.onlyScheduledInCompanyValue == another.onlyScheduledInCompanyValue) && (this.isExtendableEndValue == another.isExtendableEndValue) && (this.isSchedulableBeforeWorkingHoursValue == another.isSchedulableBeforeWorkingHoursValue) && (this.isSchedulableAfterWorkingHoursValue == another.isSchedulableAfterWorkingHoursValue) && (this.isOverwritingRouteTerminationValue == another.isOverwritingRouteTerminationValue) && (this.isTimeAdjustableAnchorValue == another.isTimeAdjustableAnchorValue);
        }

        // Interning step: returns the shared INSTANCE when one exists and is field-equal to the
        // candidate, otherwise the candidate itself. While the static constructor runs, INSTANCE
        // is still null, so the first default node is returned as is and becomes INSTANCE.
        private static EventPillarNode validate(
    EventPillarNode instance) {
            return global::com.draravan.jopt.config.types.EventPillarNode.INSTANCE !=
    null && global::com.draravan.jopt.config.types.EventPillarNode.INSTANCE.equalTo(
    instance) ? global::com.draravan.jopt.config.types.EventPillarNode.INSTANCE : instance;
        }

        // Non-Optional overload. It rejects null with a NullPointerException whose message is the
        // attribute name, so it can set the id but never clear it; clearing needs
        // withAttachedResourceId(Optional.empty()).
        public EventPillarNode withAttachedResourceId(
    string value) {
            var newvalue = (string) global::java.util.Objects.requireNonNull(
                (object) value, 
                "attachedResourceId");
            return global::java.util.Objects.equals((object) this.attachedResourceIdValue, (object) newvalue) ? this
                : global::com.draravan.jopt.config.types.EventPillarNode.validate(
        new EventPillarNode(newvalue, this.onlyScheduledInCompanyValue,
                                                                     this.isExtendableEndValue,
                                                                     this.isSchedulableBeforeWorkingHoursValue,
                                                                     this.isSchedulableAfterWorkingHoursValue,
                                                                     this.isOverwritingRouteTerminationValue, this.isTimeAdjustableAnchorValue));
        }

        // Equality over all seven values. A reference match returns true at once. A null or any
        // other type returns false, including JsonInput, which shares the base class.
        public sealed override bool equals([global::javax.annotation.Nullable(new object[] {
        (byte) 64, "Ljavax/annotation/Nullable;"
    })] object another) {
            if (this == another)
                return true;

            return
                another is EventPillarNode && this.equalTo((global::com.draravan.jopt.config.types.EventPillarNode) another);
        }

        // Folds each value into a djb2-style sum where each step computes h = 33*h + x, using int
        // arithmetic that wraps in the default unchecked context. Starting at 5381, a null id
        // contributes 0, so after the first step h is 177573. Each flag then adds the Guava
        // boolean hash, 1231 for true and 1237 for false.
        public sealed override int hashCode() {
            var h = 5381;
            h += (h << 5) + global::java.util.Objects.hashCode((object) this.attachedResourceIdValue);
            h += (h << 5) + global::com.draravan.jopt.config.types.EventPillarNode.BooleanHashCode(
    this.onlyScheduledInCompanyValue);
            h += (h << 5) + global::com.draravan.jopt.config.types.EventPillarNode.BooleanHashCode(
    this.isExtendableEndValue);
            h += (h << 5) + global::com.draravan.jopt.config.types.EventPillarNode.BooleanHashCode(
    this.isSchedulableBeforeWorkingHoursValue);
            h += (h << 5) + global::com.draravan.jopt.config.types.EventPillarNode.BooleanHashCode(
    this.isSchedulableAfterWorkingHoursValue);
            h += (h << 5) + global::com.draravan.jopt.config.types.EventPillarNode.BooleanHashCode(
    this.isOverwritingRouteTerminationValue);
            h += (h << 5) + global::com.draravan.jopt.config.types.EventPillarNode.BooleanHashCode(
    this.isTimeAdjustableAnchorValue);
            return h;
        }

        // Guava's toStringHelper with omitNullValues drops the id entry when it is null, while all
        // six flags always appear. An id-less node with all flags false prints as
        // EventPillarNode{onlyScheduledInCompany=false, isExtendableEnd=false, and so on}.
        public sealed override string toString() {
            var helper = global::com.google.common.@base.MoreObjects.toStringHelper(
    "EventPillarNode").omitNullValues();
            helper.@add("attachedResourceId", (object) this.attachedResourceIdValue);
            helper.@add("onlyScheduledInCompany", this.onlyScheduledInCompanyValue);
            helper.@add("isExtendableEnd", this.isExtendableEndValue);
            helper.@add("isSchedulableBeforeWorkingHours", this.isSchedulableBeforeWorkingHoursValue);
            helper.@add("isSchedulableAfterWorkingHours", this.isSchedulableAfterWorkingHoursValue);
            helper.@add("isOverwritingRouteTermination", this.isOverwritingRouteTerminationValue);
            helper.@add("isTimeAdjustableAnchor", this.isTimeAdjustableAnchorValue);
            return helper.toString();
        }

        // Jackson delegating creator: Jackson first binds the JSON object into a JsonInput and
        // then calls this method with it. Only properties whose Set flag is true are replayed into
        // a fresh Builder, so an absent property falls back to the base-class default rather than
        // to false. build then canonicalises the result against INSTANCE.
        [global::System.Obsolete]
        [global::java.lang.Deprecated(new object[] {
        (byte) 64, "Ljava/lang/Deprecated;"
    })]
        [global::com.fasterxml.jackson.annotation.JsonCreator(new object[] {
        (byte) 64, "Lcom/fasterxml/jackson/annotation/JsonCreator;", 
        "mode", new object[] {
            (byte) 101, "Lcom/fasterxml/jackson/annotation/JsonCreator+Mode, jopt/core/pg-7/4/6-shaded, Ve" +
    "rsion=0/0/0/0, Culture=neutral, PublicKeyToken=null;", 
            "DELEGATING"
        }
    })]
        internal static EventPillarNode fromJson(JsonInput json) {
            var builder = global::com.draravan.jopt.config.types.EventPillarNode.builder();
            // The Optional overload of the builder setter is chosen here, so an empty Optional
            // leaves the id null while still counting as set in the builder.
            if (json.AttachedResourceIdSet) {
                builder.attachedResourceId(json.AttachedResourceIdValue);
            }

            if (json.OnlyScheduledInCompanySet) {
                builder.onlyScheduledInCompany(json.OnlyScheduledInCompanyValue);
            }

            if (json.ExtendableEndSet) {
                builder.isExtendableEnd(json.ExtendableEndValue);
            }

            if (json.BeforeHoursSet) {
                builder.isSchedulableBeforeWorkingHours(json.BeforeHoursValue);
            }

            if (json.AfterHoursSet) {
                builder.isSchedulableAfterWorkingHours(json.AfterHoursValue);
            }

            if (json.OverwriteRouteSet) {
                builder.isOverwritingRouteTermination(json.OverwriteRouteValue);
            }

            if (json.TimeAdjustableAnchorSet) {
                builder.isTimeAdjustableAnchor(json.TimeAdjustableAnchorValue);
            }

            // Each property is forwarded at most once above, so the builder's strict already-set
            // check cannot fire on this path.
            return builder.build();
        }

        // Returns the shared default node: no allocation, and every call gives the same reference.
        public static EventPillarNode of() {
            return global::com.draravan.jopt.config.types.EventPillarNode.INSTANCE;
        }

        // Returns other unchanged when it is already an EventPillarNode, since those are
        // immutable. Any other implementation has all seven accessors read and passed to a
        // Builder, so every flag counts as set and no default is recomputed. A JsonInput passed
        // here throws UnsupportedOperationException from its first accessor call.
        internal static EventPillarNode copyOf(
    global::com.draravan.jopt.config.types.OptimizationConfigBase.EventPillarNodeBase other) {
            return other is global::com.draravan.jopt.config.types.EventPillarNode
        ? ((global::com.draravan.jopt.config.types.EventPillarNode) other)
                : global::com.draravan.jopt.config.types.EventPillarNode.builder().attachedResourceId(
                    other.attachedResourceId()).onlyScheduledInCompany(
                    other.onlyScheduledInCompany()).isExtendableEnd(
                    other.isExtendableEnd()).isSchedulableBeforeWorkingHours(
                    other.isSchedulableBeforeWorkingHours()).isSchedulableAfterWorkingHours(
                    other.isSchedulableAfterWorkingHours()).isOverwritingRouteTermination(
                    other.isOverwritingRouteTermination()).isTimeAdjustableAnchor(
                    other.isTimeAdjustableAnchor()).build();
        }

        // Static bridge InitShim uses to fetch the base-class default for this flag on a given
        // node. The five methods below do the same for the other flags.
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic
        | global::IKVM.Attributes.Modifiers.Static)]
        internal static bool OnlyScheduledInCompanyOf(global::com.draravan.jopt.config.types.EventPillarNode
        node) {
            return node.BaseOnlyScheduledInCompany();
        }

        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic
        | global::IKVM.Attributes.Modifiers.Static)]
        internal static bool IsExtendableEndOf(global::com.draravan.jopt.config.types.EventPillarNode
        node) {
            return node.BaseIsExtendableEnd();
        }

        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic
        | global::IKVM.Attributes.Modifiers.Static)]
        internal static bool IsSchedulableBeforeWorkingHoursOf(global::com.draravan.jopt.config.types.EventPillarNode
        node) {
            return node.BaseIsSchedulableBeforeWorkingHours();
        }

        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic
        | global::IKVM.Attributes.Modifiers.Static)]
        internal static bool IsSchedulableAfterWorkingHoursOf(global::com.draravan.jopt.config.types.EventPillarNode
        node) {
            return node.BaseIsSchedulableAfterWorkingHours();
        }

        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic
        | global::IKVM.Attributes.Modifiers.Static)]
        internal static bool IsOverwritingRouteTerminationOf(global::com.draravan.jopt.config.types.EventPillarNode
        node) {
            return node.BaseIsOverwritingRouteTermination();
        }

        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic
        | global::IKVM.Attributes.Modifiers.Static)]
        internal static bool IsTimeAdjustableAnchorOf(global::com.draravan.jopt.config.types.EventPillarNode
        node) {
            return node.BaseIsTimeAdjustableAnchor();
        }

        // Builds INSTANCE with the no-argument constructor; validate sees a null INSTANCE here and
        // returns the new node itself. Any base-class default evaluated inside runs before
        // INSTANCE is assigned.
        static EventPillarNode() {
            global::com.draravan.jopt.config.types.EventPillarNode.INSTANCE =
    global::com.draravan.jopt.config.types.EventPillarNode.validate(
        new EventPillarNode());
        }

        // Hashes one flag through a lazily bound call handle. The first call looks up Guava's
        // Booleans.hashCode by class name, method name and the descriptor for a method taking a
        // boolean and returning an int, then stores the handle. Later calls reuse it.
        internal static int BooleanHashCode(bool value) {
            if (global::com.draravan.jopt.config.types.EventPillarNode.BooleanHashHandle == null) {
                global::com.draravan.jopt.config.types.EventPillarNode.BooleanHashHandle =
                    global::IKVM.Runtime.ByteCodeHelper.DynamicBinderMemberLookup<global::IKVM.Runtime.MH<bool, int>>(
                        6, "com.google.common.primitives.Booleans", "hashCode", "(Z)I",
                        global::com.draravan.jopt.config.types.EventPillarNode.GetCallerId());
            }

            return global::com.draravan.jopt.config.types.EventPillarNode.BooleanHashHandle.Invoke(value);
        }

        // Returns the caller identity for the lookup above, creating a CallerIdImpl on the first
        // call and caching it in the static field.
        internal static global::ikvm.@internal.CallerID GetCallerId() {
            if (global::com.draravan.jopt.config.types.EventPillarNode.callerId ==
    null) {
                global::com.draravan.jopt.config.types.EventPillarNode.callerId = new 
    global::com.draravan.jopt.config.types.EventPillarNode.CallerIdImpl();
            }

            return global::com.draravan.jopt.config.types.EventPillarNode.callerId;
        }

        // Calls the base class's own onlyScheduledInCompany, bypassing this class's override that
        // reads the shim or the stored field. That base implementation supplies the default for an
        // unset flag. The five Base methods below do the same for the other flags.
        internal bool BaseOnlyScheduledInCompany() {
            return base.onlyScheduledInCompany();
        }

        internal bool BaseIsExtendableEnd() {
            return base.isExtendableEnd();
        }

        internal bool BaseIsSchedulableBeforeWorkingHours() {
            return base.isSchedulableBeforeWorkingHours();
        }

        internal bool BaseIsSchedulableAfterWorkingHours() {
            return base.isSchedulableAfterWorkingHours();
        }

        internal bool BaseIsOverwritingRouteTermination() {
            return base.isOverwritingRouteTermination();
        }

        internal bool BaseIsTimeAdjustableAnchor() {
            return base.isTimeAdjustableAnchor();
        }

        // Strict, mutable builder: each attribute may be assigned at most once, tracked by one bit
        // per attribute in optBits, and a second assignment throws IllegalStateException naming
        // the attribute. Values never assigned stay unset and are resolved later by the node
        // constructor. An empty builder therefore builds a node with a null id and base-class
        // defaults for every flag.
        [global::IKVM.Attributes.SourceFile(null)]
        public sealed class Builder : java.lang.Object {
            /// <summary>
            /// One bit per attribute, powers of two from 1 to 64, so the seven attributes fit in
            /// the low seven bits of optBits. For example, setting the id and isExtendableEnd gives
            /// 1 | 4 = 5.
            /// </summary>
            private const long OPT_BIT_ATTACHED_RESOURCE_ID = 1L;
            private const long OPT_BIT_ONLY_SCHEDULED_IN_COMPANY = 2L;
            private const long OPT_BIT_IS_EXTENDABLE_END = 4L;
            private const long OPT_BIT_IS_SCHEDULABLE_BEFORE_WORKING_HOURS = 8L;
            private const long OPT_BIT_IS_SCHEDULABLE_AFTER_WORKING_HOURS = 16L;
            private const long OPT_BIT_IS_OVERWRITING_ROUTE_TERMINATION = 32L;
            private const long OPT_BIT_IS_TIME_ADJUSTABLE_ANCHOR = 64L;
            /// <summary>
            /// Zero on a fresh builder. Each setter ORs in its bit after storing the value, and
            /// each IsSet helper tests a single bit.
            /// </summary>
            private long optBits;
            /// <summary>
            /// Stays null until an attachedResourceId setter runs. The node constructor copies it
            /// whether it was set or not, so an unset id and an explicitly empty Optional both end
            /// as null.
            /// </summary>
            [global::javax.annotation.Nullable(new object[] {
        (byte) 64, "Ljavax/annotation/Nullable;"
    })]
            private string attachedResourceIdValue;
            private bool onlyScheduledInCompanyValue;
            private bool isExtendableEndValue;
            private bool isSchedulableBeforeWorkingHoursValue;
            private bool isSchedulableAfterWorkingHoursValue;
            private bool isOverwritingRouteTerminationValue;
            private bool isTimeAdjustableAnchorValue;

            /// <summary>
            /// Optional overload used by fromJson and copyOf. An empty Optional stores null but
            /// still marks the id as set, so a later attachedResourceId call on this builder
            /// throws.
            /// </summary>
            [global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/" +
    "EventPillarNode$Builder;")]
            [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
        (byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", 
        "value", "attachedResourceId"
    })]
            public Builder attachedResourceId(
        global::java.util.Optional/* <string> */ o) {
                // The already-set check runs before anything is stored, so a rejected second call
                // leaves the first value in place.
                global::com.draravan.jopt.config.types.EventPillarNode.Builder.checkNotIsSet(
        this.attachedResourceIdIsSet(), "attachedResourceId");
                this.attachedResourceIdValue = (string) o.orElse(null);
                this.optBits |= OPT_BIT_ATTACHED_RESOURCE_ID;
                return this;
            }

            /// <summary>
            /// Passes this builder to the node constructor, which reads the stored values and set
            /// bits, then canonicalises the result through validate. The null second argument only
            /// selects the constructor overload.
            /// </summary>
            public global::com.draravan.jopt.config.types.EventPillarNode
            build() {
                return global::com.draravan.jopt.config.types.EventPillarNode.Canonicalize(
        new global::com.draravan.jopt.config.types.EventPillarNode(this,
                                                                              null));
            }

            /// <summary>
            /// Private; builders are created through the tagged internal constructor that builder()
            /// calls.
            /// </summary>
            private Builder() {
            }

            private bool attachedResourceIdIsSet() {
                return (this.optBits & OPT_BIT_ATTACHED_RESOURCE_ID) != 0L;
            }

            /// <summary>
            /// Shared guard for every setter: throws IllegalStateException with the attribute name
            /// appended when the bit is already on, and does nothing otherwise.
            /// </summary>
            private static void checkNotIsSet(
        bool isSet, string name) {
                if (isSet) {
                    throw new global::java.lang.IllegalStateException("Builder of EventPillarNode is strict, attrib" +
    "ute is already set: " + name);
                }
            }

            private bool isExtendableEndIsSet() {
                return (this.optBits & OPT_BIT_IS_EXTENDABLE_END) != 0L;
            }

            private bool isOverwritingRouteTerminationIsSet() {
                return (this.optBits & OPT_BIT_IS_OVERWRITING_ROUTE_TERMINATION) != 0L;
            }

            private bool isSchedulableAfterWorkingHoursIsSet() {
                return (this.optBits & OPT_BIT_IS_SCHEDULABLE_AFTER_WORKING_HOURS) != 0L;
            }

            private bool isSchedulableBeforeWorkingHoursIsSet() {
                return (this.optBits & OPT_BIT_IS_SCHEDULABLE_BEFORE_WORKING_HOURS) != 0L;
            }

            private bool isTimeAdjustableAnchorIsSet() {
                return (this.optBits & OPT_BIT_IS_TIME_ADJUSTABLE_ANCHOR) != 0L;
            }

            private bool onlyScheduledInCompanyIsSet() {
                return (this.optBits & OPT_BIT_ONLY_SCHEDULED_IN_COMPANY) != 0L;
            }

            /// <summary>
            /// String overload. requireNonNull rejects null before the bit is set, so a failed call
            /// leaves the builder unchanged and a later call may still set the id.
            /// </summary>
            public Builder attachedResourceId(
        string value) {
                global::com.draravan.jopt.config.types.EventPillarNode.Builder.checkNotIsSet(
        this.attachedResourceIdIsSet(), "attachedResourceId");
                this.attachedResourceIdValue = (string) global::java.util.Objects.requireNonNull(
                    (object) value, 
                    "attachedResourceId");
                this.optBits |= OPT_BIT_ATTACHED_RESOURCE_ID;
                return this;
            }

            /// <summary>
            /// The flag setters share one shape: check the bit, store the value, set the bit, and
            /// return this for chaining. Passing false still counts as set, so it overrides the
            /// base-class default rather than deferring to it.
            /// </summary>
            [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
        (byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", 
        "value", "onlyScheduledInCompany"
    })]
            public Builder onlyScheduledInCompany(
        bool b) {
                var newvalue = b ? 1 : 0;
                global::com.draravan.jopt.config.types.EventPillarNode.Builder.checkNotIsSet(
        this.onlyScheduledInCompanyIsSet(), "onlyScheduledInCompany");
                this.onlyScheduledInCompanyValue = 0 != newvalue;
                this.optBits |= OPT_BIT_ONLY_SCHEDULED_IN_COMPANY;
                return this;
            }

            [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
        (byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", 
        "value", "isExtendableEnd"
    })]
            public Builder isExtendableEnd(
        bool b) {
                var newvalue = b ? 1 : 0;
                global::com.draravan.jopt.config.types.EventPillarNode.Builder.checkNotIsSet(
        this.isExtendableEndIsSet(), "isExtendableEnd");
                this.isExtendableEndValue = 0 != newvalue;
                this.optBits |= OPT_BIT_IS_EXTENDABLE_END;
                return this;
            }

            [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
        (byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", 
        "value", "isSchedulableBeforeWorkingHours"
    })]
            public Builder isSchedulableBeforeWorkingHours(
        bool b) {
                var newvalue = b ? 1 : 0;
                global::com.draravan.jopt.config.types.EventPillarNode.Builder.checkNotIsSet(
        this.isSchedulableBeforeWorkingHoursIsSet(), "isSchedulableBeforeWorkingHours");
                this.isSchedulableBeforeWorkingHoursValue = 0 != newvalue;
                this.optBits |= OPT_BIT_IS_SCHEDULABLE_BEFORE_WORKING_HOURS;
                return this;
            }

            [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
        (byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", 
        "value", "isSchedulableAfterWorkingHours"
    })]
            public Builder isSchedulableAfterWorkingHours(
        bool b) {
                var newvalue = b ? 1 : 0;
                global::com.draravan.jopt.config.types.EventPillarNode.Builder.checkNotIsSet(
        this.isSchedulableAfterWorkingHoursIsSet(), "isSchedulableAfterWorkingHours");
                this.isSchedulableAfterWorkingHoursValue = 0 != newvalue;
                this.optBits |= OPT_BIT_IS_SCHEDULABLE_AFTER_WORKING_HOURS;
                return this;
            }

            [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
        (byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", 
        "value", "isOverwritingRouteTermination"
    })]
            public Builder isOverwritingRouteTermination(
        bool b) {
                var newvalue = b ? 1 : 0;
                global::com.draravan.jopt.config.types.EventPillarNode.Builder.checkNotIsSet(
        this.isOverwritingRouteTerminationIsSet(), "isOverwritingRouteTermination");
                this.isOverwritingRouteTerminationValue = 0 != newvalue;
                this.optBits |= OPT_BIT_IS_OVERWRITING_ROUTE_TERMINATION;
                return this;
            }

            /// <summary>
            /// Last of the flag setters; its bit, 64, is the highest one used in optBits.
            /// </summary>
            [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
        (byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", 
        "value", "isTimeAdjustableAnchor"
    })]
            public Builder isTimeAdjustableAnchor(
        bool b) {
                var newvalue = b ? 1 : 0;
                global::com.draravan.jopt.config.types.EventPillarNode.Builder.checkNotIsSet(
        this.isTimeAdjustableAnchorIsSet(), "isTimeAdjustableAnchor");
                this.isTimeAdjustableAnchorValue = 0 != newvalue;
                this.optBits |= OPT_BIT_IS_TIME_ADJUSTABLE_ANCHOR;
                return this;
            }

            /// <summary>
            /// Static readers used by the node constructor. This one returns the id as stored, null
            /// when unset. The IsSetOf and ValueOf pairs below report each flag's bit and value, so
            /// the constructor can skip unset flags.
            /// </summary>
            [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic
            | global::IKVM.Attributes.Modifiers.Static)]
            internal static string AttachedResourceIdOf(
        global::com.draravan.jopt.config.types.EventPillarNode.Builder
        builder) {
                return builder.attachedResourceIdValue;
            }

            [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic
            | global::IKVM.Attributes.Modifiers.Static)]
            internal static bool OnlyScheduledInCompanyIsSetOf(
        global::com.draravan.jopt.config.types.EventPillarNode.Builder
        builder) {
                return builder.onlyScheduledInCompanyIsSet();
            }

            /// <summary>
            /// Returns the raw field, which is false when the flag was never set. That is why the
            /// constructor checks the IsSetOf companion first.
            /// </summary>
            [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic
            | global::IKVM.Attributes.Modifiers.Static)]
            internal static bool OnlyScheduledInCompanyValueOf(
        global::com.draravan.jopt.config.types.EventPillarNode.Builder
        builder) {
                return builder.onlyScheduledInCompanyValue;
            }

            [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic
            | global::IKVM.Attributes.Modifiers.Static)]
            internal static bool IsExtendableEndIsSetOf(
        global::com.draravan.jopt.config.types.EventPillarNode.Builder
        builder) {
                return builder.isExtendableEndIsSet();
            }

            [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic
            | global::IKVM.Attributes.Modifiers.Static)]
            internal static bool IsExtendableEndValueOf(
        global::com.draravan.jopt.config.types.EventPillarNode.Builder
        builder) {
                return builder.isExtendableEndValue;
            }

            [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic
            | global::IKVM.Attributes.Modifiers.Static)]
            internal static bool IsSchedulableBeforeWorkingHoursIsSetOf(
        global::com.draravan.jopt.config.types.EventPillarNode.Builder
        builder) {
                return builder.isSchedulableBeforeWorkingHoursIsSet();
            }

            [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic
            | global::IKVM.Attributes.Modifiers.Static)]
            internal static bool IsSchedulableBeforeWorkingHoursValueOf(
        global::com.draravan.jopt.config.types.EventPillarNode.Builder
        builder) {
                return builder.isSchedulableBeforeWorkingHoursValue;
            }

            [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic
            | global::IKVM.Attributes.Modifiers.Static)]
            internal static bool IsSchedulableAfterWorkingHoursIsSetOf(
        global::com.draravan.jopt.config.types.EventPillarNode.Builder
        builder) {
                return builder.isSchedulableAfterWorkingHoursIsSet();
            }

            [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic
            | global::IKVM.Attributes.Modifiers.Static)]
            internal static bool IsSchedulableAfterWorkingHoursValueOf(
        global::com.draravan.jopt.config.types.EventPillarNode.Builder
        builder) {
                return builder.isSchedulableAfterWorkingHoursValue;
            }

            [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic
            | global::IKVM.Attributes.Modifiers.Static)]
            internal static bool IsOverwritingRouteTerminationIsSetOf(
        global::com.draravan.jopt.config.types.EventPillarNode.Builder
        builder) {
                return builder.isOverwritingRouteTerminationIsSet();
            }

            [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic
            | global::IKVM.Attributes.Modifiers.Static)]
            internal static bool IsOverwritingRouteTerminationValueOf(
        global::com.draravan.jopt.config.types.EventPillarNode.Builder
        builder) {
                return builder.isOverwritingRouteTerminationValue;
            }

            [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic
            | global::IKVM.Attributes.Modifiers.Static)]
            internal static bool IsTimeAdjustableAnchorIsSetOf(
        global::com.draravan.jopt.config.types.EventPillarNode.Builder
        builder) {
                return builder.isTimeAdjustableAnchorIsSet();
            }

            [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic
            | global::IKVM.Attributes.Modifiers.Static)]
            internal static bool IsTimeAdjustableAnchorValueOf(
        global::com.draravan.jopt.config.types.EventPillarNode.Builder
        builder) {
                return builder.isTimeAdjustableAnchorValue;
            }

            /// <summary>
            /// Tag-taking constructor called by builder(). The tag is ignored, and it chains to the
            /// private no-argument constructor, leaving every bit clear.
            /// </summary>
            [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic)]
            internal Builder(
        global::com.draravan.jopt.config.types.BindingResourceConstraint.BuilderAccessTag _dummy) : this() {
            }
        }

        // Per-construction helper that resolves each flag once, keeping a stage byte per flag that
        // records whether its value is unknown, being computed, or known. Set stores a builder
        // value; Get returns a known value or computes the base-class default. While computing, it
        // marks the flag as in progress, so a default that loops back to the same flag throws
        // instead of recursing. Every node constructor creates one and drops it when clearing
        // initShim.
        [global::IKVM.Attributes.InnerClass(null, global::IKVM.Attributes.Modifiers.Final)]
        [global::IKVM.Attributes.SourceFile(null)]
        internal sealed class InitShim : java.lang.Object {
            /// <summary>
            /// Paired stage and value per flag; a value is meaningful only once its stage is 1.
            /// </summary>
            private byte onlyScheduledInCompanyStage;
            private bool onlyScheduledInCompanyValue;
            private byte extendableEndStage;
            private bool extendableEndValue;
            private byte beforeWorkingHoursStage;
            private bool beforeWorkingHoursValue;
            private byte afterWorkingHoursStage;
            private bool afterWorkingHoursValue;
            private byte overwriteRouteTerminationStage;
            private bool overwriteRouteTerminationValue;
            private byte timeAdjustableAnchorStage;
            private bool timeAdjustableAnchorValue;
            /// <summary>
            /// The node under construction, whose base-class accessors provide the defaults.
            /// </summary>
            [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private
        | global::IKVM.Attributes.Modifiers.Synthetic)]
            private EventPillarNode outer;

            /// <summary>
            /// Tagged constructor used by the node constructors. The byte is ignored, and the
            /// private constructor starts every stage at 0.
            /// </summary>
            [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic)]
            internal InitShim(
        EventPillarNode outer, byte _dummy) : this(outer) {
            }

            /// <summary>
            /// Resolves onlyScheduledInCompany. Stage 255 means this call re-entered while the
            /// default was being computed, so it throws with the cycle message. Stage 0 triggers
            /// the default computation, and stage 1 returns the cached value. The other Get methods
            /// below work the same way for their flags.
            /// </summary>
            internal bool GetOnlyScheduledInCompany() {
                if (this.onlyScheduledInCompanyStage == global::com.draravan.jopt.config.types.EventPillarNode.STAGE_INITIALIZING) {
                    throw new global::java.lang.IllegalStateException(this.FormatCycleMessage());
                }

                if (this.onlyScheduledInCompanyStage == global::com.draravan.jopt.config.types.EventPillarNode.STAGE_UNINITIALIZED) {
                    // Marked in progress before calling out, so a re-entrant request from the
                    // base-class default is caught above. If that default throws, the stage stays
                    // at 255, and a later Get on this shim reports a cycle rather than retrying.
                    this.onlyScheduledInCompanyStage = global::com.draravan.jopt.config.types.EventPillarNode.STAGE_INITIALIZING;
                    this.onlyScheduledInCompanyValue = global::com.draravan.jopt.config.types.EventPillarNode.OnlyScheduledInCompanyOf(
        this.outer);
                    // Reached only when the default returned normally. Later calls return the
                    // cached value without calling the base class again.
                    this.onlyScheduledInCompanyStage = global::com.draravan.jopt.config.types.EventPillarNode.STAGE_INITIALIZED;
                }

                return this.onlyScheduledInCompanyValue;
            }

            /// <summary>
            /// Stores the builder's value and marks it resolved, so Get never asks for the default.
            /// The builder constructor calls this only for flags the builder set, and before any
            /// Get.
            /// </summary>
            internal void SetOnlyScheduledInCompany(bool value) {
                this.onlyScheduledInCompanyValue = value;
                this.onlyScheduledInCompanyStage = global::com.draravan.jopt.config.types.EventPillarNode.STAGE_INITIALIZED;
            }

            internal bool GetExtendableEnd() {
                if (this.extendableEndStage == global::com.draravan.jopt.config.types.EventPillarNode.STAGE_INITIALIZING) {
                    throw new global::java.lang.IllegalStateException(this.FormatCycleMessage());
                }

                if (this.extendableEndStage == global::com.draravan.jopt.config.types.EventPillarNode.STAGE_UNINITIALIZED) {
                    this.extendableEndStage = global::com.draravan.jopt.config.types.EventPillarNode.STAGE_INITIALIZING;
                    this.extendableEndValue = global::com.draravan.jopt.config.types.EventPillarNode.IsExtendableEndOf(
        this.outer);
                    this.extendableEndStage = global::com.draravan.jopt.config.types.EventPillarNode.STAGE_INITIALIZED;
                }

                return this.extendableEndValue;
            }

            internal void SetExtendableEnd(bool value) {
                this.extendableEndValue = value;
                this.extendableEndStage = global::com.draravan.jopt.config.types.EventPillarNode.STAGE_INITIALIZED;
            }

            internal bool GetBeforeWorkingHours() {
                if (this.beforeWorkingHoursStage == global::com.draravan.jopt.config.types.EventPillarNode.STAGE_INITIALIZING) {
                    throw new global::java.lang.IllegalStateException(this.FormatCycleMessage());
                }

                if (this.beforeWorkingHoursStage == global::com.draravan.jopt.config.types.EventPillarNode.STAGE_UNINITIALIZED) {
                    this.beforeWorkingHoursStage = global::com.draravan.jopt.config.types.EventPillarNode.STAGE_INITIALIZING;
                    this.beforeWorkingHoursValue = global::com.draravan.jopt.config.types.EventPillarNode.IsSchedulableBeforeWorkingHoursOf(
        this.outer);
                    this.beforeWorkingHoursStage = global::com.draravan.jopt.config.types.EventPillarNode.STAGE_INITIALIZED;
                }

                return this.beforeWorkingHoursValue;
            }

            internal void SetBeforeWorkingHours(bool value) {
                this.beforeWorkingHoursValue = value;
                this.beforeWorkingHoursStage = global::com.draravan.jopt.config.types.EventPillarNode.STAGE_INITIALIZED;
            }

            internal bool GetAfterWorkingHours() {
                if (this.afterWorkingHoursStage == global::com.draravan.jopt.config.types.EventPillarNode.STAGE_INITIALIZING) {
                    throw new global::java.lang.IllegalStateException(this.FormatCycleMessage());
                }

                if (this.afterWorkingHoursStage == global::com.draravan.jopt.config.types.EventPillarNode.STAGE_UNINITIALIZED) {
                    this.afterWorkingHoursStage = global::com.draravan.jopt.config.types.EventPillarNode.STAGE_INITIALIZING;
                    this.afterWorkingHoursValue = global::com.draravan.jopt.config.types.EventPillarNode.IsSchedulableAfterWorkingHoursOf(
        this.outer);
                    this.afterWorkingHoursStage = global::com.draravan.jopt.config.types.EventPillarNode.STAGE_INITIALIZED;
                }

                return this.afterWorkingHoursValue;
            }

            internal void SetAfterWorkingHours(bool value) {
                this.afterWorkingHoursValue = value;
                this.afterWorkingHoursStage = global::com.draravan.jopt.config.types.EventPillarNode.STAGE_INITIALIZED;
            }

            internal bool GetOverwriteRouteTermination() {
                if (this.overwriteRouteTerminationStage == global::com.draravan.jopt.config.types.EventPillarNode.STAGE_INITIALIZING) {
                    throw new global::java.lang.IllegalStateException(this.FormatCycleMessage());
                }

                if (this.overwriteRouteTerminationStage == global::com.draravan.jopt.config.types.EventPillarNode.STAGE_UNINITIALIZED) {
                    this.overwriteRouteTerminationStage = global::com.draravan.jopt.config.types.EventPillarNode.STAGE_INITIALIZING;
                    this.overwriteRouteTerminationValue = global::com.draravan.jopt.config.types.EventPillarNode.IsOverwritingRouteTerminationOf(
        this.outer);
                    this.overwriteRouteTerminationStage = global::com.draravan.jopt.config.types.EventPillarNode.STAGE_INITIALIZED;
                }

                return this.overwriteRouteTerminationValue;
            }

            internal void SetOverwriteRouteTermination(bool value) {
                this.overwriteRouteTerminationValue = value;
                this.overwriteRouteTerminationStage = global::com.draravan.jopt.config.types.EventPillarNode.STAGE_INITIALIZED;
            }

            /// <summary>
            /// Last of the six Get methods, with the same three-stage handling for the anchor flag.
            /// </summary>
            internal bool GetTimeAdjustableAnchor() {
                if (this.timeAdjustableAnchorStage == global::com.draravan.jopt.config.types.EventPillarNode.STAGE_INITIALIZING) {
                    throw new global::java.lang.IllegalStateException(this.FormatCycleMessage());
                }

                if (this.timeAdjustableAnchorStage == global::com.draravan.jopt.config.types.EventPillarNode.STAGE_UNINITIALIZED) {
                    this.timeAdjustableAnchorStage = global::com.draravan.jopt.config.types.EventPillarNode.STAGE_INITIALIZING;
                    this.timeAdjustableAnchorValue = global::com.draravan.jopt.config.types.EventPillarNode.IsTimeAdjustableAnchorOf(
        this.outer);
                    this.timeAdjustableAnchorStage = global::com.draravan.jopt.config.types.EventPillarNode.STAGE_INITIALIZED;
                }

                return this.timeAdjustableAnchorValue;
            }

            internal void SetTimeAdjustableAnchor(bool value) {
                this.timeAdjustableAnchorValue = value;
                this.timeAdjustableAnchorStage = global::com.draravan.jopt.config.types.EventPillarNode.STAGE_INITIALIZED;
            }

            /// <summary>
            /// Starts every flag at stage 0, unresolved, so the first Get on any flag computes its
            /// default.
            /// </summary>
            private InitShim(
        EventPillarNode outer) {
                this.outer = outer;
                this.onlyScheduledInCompanyStage = global::com.draravan.jopt.config.types.EventPillarNode.STAGE_UNINITIALIZED;
                this.extendableEndStage = global::com.draravan.jopt.config.types.EventPillarNode.STAGE_UNINITIALIZED;
                this.beforeWorkingHoursStage = global::com.draravan.jopt.config.types.EventPillarNode.STAGE_UNINITIALIZED;
                this.afterWorkingHoursStage = global::com.draravan.jopt.config.types.EventPillarNode.STAGE_UNINITIALIZED;
                this.overwriteRouteTerminationStage = global::com.draravan.jopt.config.types.EventPillarNode.STAGE_UNINITIALIZED;
                this.timeAdjustableAnchorStage = global::com.draravan.jopt.config.types.EventPillarNode.STAGE_UNINITIALIZED;
            }

            /// <summary>
            /// Builds the exception text from every flag currently at stage 255, checked in
            /// declaration order. Suppose computing isExtendableEnd's default reads
            /// onlyScheduledInCompany, whose default reads isExtendableEnd again. Both are then in
            /// progress, and the message ends with [onlyScheduledInCompany, isExtendableEnd].
            /// </summary>
            private string FormatCycleMessage() {
                var attributes = new java.util.ArrayList/* <string> */();
                if (this.onlyScheduledInCompanyStage == global::com.draravan.jopt.config.types.EventPillarNode.STAGE_INITIALIZING) {
                    ((global::java.util.List) attributes).@add("onlyScheduledInCompany");
                }

                if (this.extendableEndStage == global::com.draravan.jopt.config.types.EventPillarNode.STAGE_INITIALIZING) {
                    ((global::java.util.List) attributes).@add("isExtendableEnd");
                }

                if (this.beforeWorkingHoursStage == global::com.draravan.jopt.config.types.EventPillarNode.STAGE_INITIALIZING) {
                    ((global::java.util.List) attributes).@add("isSchedulableBeforeWorkingHours");
                }

                if (this.afterWorkingHoursStage == global::com.draravan.jopt.config.types.EventPillarNode.STAGE_INITIALIZING) {
                    ((global::java.util.List) attributes).@add("isSchedulableAfterWorkingHours");
                }

                if (this.overwriteRouteTerminationStage == global::com.draravan.jopt.config.types.EventPillarNode.STAGE_INITIALIZING) {
                    ((global::java.util.List) attributes).@add("isOverwritingRouteTermination");
                }

                if (this.timeAdjustableAnchorStage == global::com.draravan.jopt.config.types.EventPillarNode.STAGE_INITIALIZING) {
                    ((global::java.util.List) attributes).@add("isTimeAdjustableAnchor");
                }

                // The list's own text form supplies the brackets and commas; when a single flag's
                // default reads itself, the message ends with one name, such as [isExtendableEnd].
                return "Cannot build EventPillarNode, attribute initializers form cycle " +
    attributes.toString();
            }
        }

        // Deserialization carrier for fromJson. Field auto-detection is turned off, so Jackson
        // fills it only through the annotated private setters, each of which stores the value and
        // records that the property was present. It shares the node's base class but cannot act as
        // a node: every accessor throws UnsupportedOperationException.
        [global::System.Obsolete]
        [global::IKVM.Attributes.SourceFile(null)]
        [global::java.lang.Deprecated(new object[] {
        (byte) 64, "Ljava/lang/Deprecated;"
    })]
        [global::com.fasterxml.jackson.databind.annotation.JsonDeserialize(new object[] {
        (byte) 64, "Lcom/fasterxml/jackson/databind/annotation/JsonDeserialize;"
    })]
        [global::com.fasterxml.jackson.annotation.JsonAutoDetect(new object[] {
        (byte) 64, "Lcom/fasterxml/jackson/annotation/JsonAutoDetect;", 
        "fieldVisibility", new object[] {
            (byte) 101, "Lcom/fasterxml/jackson/annotation/JsonAutoDetect+Visibility, jopt/core/pg-7/4/6-s" +
    "haded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", 
            "NONE"
        }
    })]
        internal sealed class JsonInput : global::com.draravan.jopt.config.types.OptimizationConfigBase.EventPillarNodeBase {
            // Set to Optional.empty() by the constructor and replaced only when the JSON contains
            // attachedResourceId.
            [global::IKVM.Attributes.Signature("Ljava/util/Optional<Ljava/lang/String;>;")]
            [global::javax.annotation.Nullable(new object[] {
        (byte) 64, "Ljavax/annotation/Nullable;"
    })]
            internal java.util.Optional
            /* <string> */ AttachedResourceIdValue;
            // Each Set flag becomes true only after its setter runs, which lets fromJson tell an
            // explicit false apart from an absent property. The Value fields carry nothing
            // meaningful while their flag is false.
            internal bool AttachedResourceIdSet;
            internal bool OnlyScheduledInCompanyValue;
            internal bool OnlyScheduledInCompanySet;
            internal bool ExtendableEndValue;
            internal bool ExtendableEndSet;
            internal bool BeforeHoursValue;
            internal bool BeforeHoursSet;
            internal bool AfterHoursValue;
            internal bool AfterHoursSet;
            internal bool OverwriteRouteValue;
            internal bool OverwriteRouteSet;
            internal bool TimeAdjustableAnchorValue;
            internal bool TimeAdjustableAnchorSet;

            internal JsonInput() {
                AttachedResourceIdValue = java.util.Optional.empty();
            }

            // Jackson calls this when attachedResourceId appears in the input; it matches the
            // property name given in the annotation, not the method name.
            [global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;)V")]
            [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
        (byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", 
        "value", "attachedResourceId"
    })]
            private void SetAttachedResourceId(global::java.util.Optional/* <string> */ value) {
                this.AttachedResourceIdValue = value;
                this.AttachedResourceIdSet = true;
            }

            // The boolean property setters follow one pattern: store the value, then mark it
            // present.
            [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
        (byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", 
        "value", "onlyScheduledInCompany"
    })]
            private void SetOnlyScheduledInCompany(bool value) {
                this.OnlyScheduledInCompanyValue = value;
                this.OnlyScheduledInCompanySet = true;
            }

            [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
        (byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", 
        "value", "isExtendableEnd"
    })]
            private void SetIsExtendableEnd(bool value) {
                this.ExtendableEndValue = value;
                this.ExtendableEndSet = true;
            }

            [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
        (byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", 
        "value", "isSchedulableBeforeWorkingHours"
    })]
            private void SetIsSchedulableBeforeWorkingHours(bool value) {
                this.BeforeHoursValue = value;
                this.BeforeHoursSet = true;
            }

            [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
        (byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", 
        "value", "isSchedulableAfterWorkingHours"
    })]
            private void SetIsSchedulableAfterWorkingHours(bool value) {
                this.AfterHoursValue = value;
                this.AfterHoursSet = true;
            }

            [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
        (byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", 
        "value", "isOverwritingRouteTermination"
    })]
            private void SetIsOverwritingRouteTermination(bool value) {
                this.OverwriteRouteValue = value;
                this.OverwriteRouteSet = true;
            }

            [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
        (byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", 
        "value", "isTimeAdjustableAnchor"
    })]
            private void SetIsTimeAdjustableAnchor(bool value) {
                this.TimeAdjustableAnchorValue = value;
                this.TimeAdjustableAnchorSet = true;
            }

            // Accessors are unsupported because JsonInput only carries parsed values into
            // fromJson. Reading it as a node, for instance through copyOf, throws.
            [global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
            public sealed override global::java.util.Optional attachedResourceId() {
                throw new global::java.lang.UnsupportedOperationException();
            }

            public sealed override bool onlyScheduledInCompany() {
                throw new global::java.lang.UnsupportedOperationException();
            }

            public sealed override bool isExtendableEnd() {
                throw new global::java.lang.UnsupportedOperationException();
            }

            public sealed override bool isSchedulableBeforeWorkingHours() {
                throw new global::java.lang.UnsupportedOperationException();
            }

            public sealed override bool isSchedulableAfterWorkingHours() {
                throw new global::java.lang.UnsupportedOperationException();
            }

            public sealed override bool isOverwritingRouteTermination() {
                throw new global::java.lang.UnsupportedOperationException();
            }

            public sealed override bool isTimeAdjustableAnchor() {
                throw new global::java.lang.UnsupportedOperationException();
            }
        }

        // Empty caller identity subclass, instantiated once by GetCallerId for the
        // Booleans.hashCode lookup.
        private sealed class CallerIdImpl : global::ikvm.@internal.CallerID {
            internal CallerIdImpl() : base() {
            }
        }
    }
}
