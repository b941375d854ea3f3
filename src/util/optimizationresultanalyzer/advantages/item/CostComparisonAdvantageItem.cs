/*
 * Holds an immutable descriptor made of a name, four extractor functions, a ValueExtractionMode
 * and an int, and exposes them through the AdvantageItemDescriptor getters. Instances come from a
 * strict builder: CreateBuilder returns the first of a chain of step interfaces, so typed callers
 * set name, cost getter, route-elements function, route function, direct-route function,
 * extraction mode and the int in that order before Build. The builder tracks unset attributes in a
 * bit mask, rejects setting any attribute twice, and refuses to build until all seven are set.
 * Equality and hashing cover all seven fields, so two descriptors match only when every function
 * compares equal.
 */
namespace com.draravan.jopt.util.optimizationresultanalyzer.advantages.item {
    /// <summary>
    /// Sealed and immutable: every field is readonly and set once in a constructor, and each
    /// private With method returns either this or a fresh instance, never a changed one. Parameters
    /// are declared non-null by default, and the functions and mode go through requireNonNull
    /// checks in the builder or in the checked constructor.
    /// </summary>
    [global::IKVM.Attributes.SourceFileAttribute("CostComparisonAdvantageItem.java")]
    [global::javax.annotation.ParametersAreNonnullByDefaultAttribute(new object[] {
        (byte)64,
        "Ljavax/annotation/ParametersAreNonnullByDefault;"})]
    [global::javax.annotation.CheckReturnValueAttribute(new object[] {
        (byte)64,
        "Ljavax/annotation/CheckReturnValue;"})]
    public sealed class CostComparisonAdvantageItem : global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.AdvantageItemDescriptor {
        // Descriptor label returned by Name; it is compared with String equality in equals and in
        // WithName, so two items with equal text but different string objects still match.
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
        private readonly string name;
        // Function that returns a Double, handed out unchanged by GetValueFunction; it is compared
        // with its own equals in equals and hashed with its own hashCode, so its identity rules
        // decide whether two items are equal.
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
        [global::IKVM.Attributes.SignatureAttribute("Ljava/util/function/Function<Lcom/draravan/jopt/member/unit/violation/a;Ljava/lang/Double;>;")]
        private readonly global::java.util.function.Function costGetterFunction;

        // BiFunction taking an ILogicRouteCostAndViolationController and a List of
        // ILogicRouteElementDetailItem and yielding an Optional of a list; exposed through
        // GetDetailsFunction, not through a getter named after the field.
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
        [global::IKVM.Attributes.SignatureAttribute("Ljava/util/function/BiFunction<Lcom/draravan/jopt/member/bucket/route/controller/costandviolation/ILogicRouteCostAndViolationController;Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;Ljava/util/Optional<Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/c/a;>;>;>;")]
        private readonly global::java.util.function.BiFunction optionalRouteElementsViolationExtractorFunction;

        // Function from an ILogicRouteCostAndViolationController to an Optional, exposed through
        // GetSummaryFunction.
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
        [global::IKVM.Attributes.SignatureAttribute("Ljava/util/function/Function<Lcom/draravan/jopt/member/bucket/route/controller/costandviolation/ILogicRouteCostAndViolationController;Ljava/util/Optional<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/c/b;>;>;")]
        private readonly global::java.util.function.Function optionalRouteViolationExtractorFunction;

        // Function from an ILogicEntityRoute to an Optional Double, exposed through
        // GetRouteValueFunction; an empty Optional is how the function can report no value for a
        // route.
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
        [global::IKVM.Attributes.SignatureAttribute("Ljava/util/function/Function<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Ljava/util/Optional<Ljava/lang/Double;>;>;")]
        private readonly global::java.util.function.Function optionalDirectRouteValueExtractorFunction;

        // Mode returned by GetExtractionMode; it is never null in an instance built through the
        // builder or the checked constructor, which is why equals and hashCode call its methods
        // directly without a null guard.
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
        private readonly global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.ValueExtractionMode valueExtractionMode;

        // Plain int with no range check anywhere in this class; any value, including zero or
        // negatives, is accepted and returned from GetDisplayOrder.
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
        private readonly int valueUnitIdent;

        // Returns the stored name as is; a built instance never holds null here because both the
        // builder and the checked constructor reject it.
        public sealed override string Name() {
            return name;
        }

        // Returns the cost getter function itself, not a wrapper, so callers share the same object
        // that was passed to the builder.
        [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/function/Function<Lcom/draravan/jopt/member/unit/violation/a;Ljava/lang/Double;>;")]
        public sealed override global::java.util.function.Function GetValueFunction() {
            return costGetterFunction;
        }

        // GetDetailsFunction maps to the route-elements BiFunction field; keep this pairing in
        // step with the builder's SetRouteElementsViolationExtractorFunction if fields are
        // renamed.
        [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/function/BiFunction<Lcom/draravan/jopt/member/bucket/route/controller/costandviolation/ILogicRouteCostAndViolationController;Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;Ljava/util/Optional<Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/c/a;>;>;>;")]
        public sealed override global::java.util.function.BiFunction GetDetailsFunction() {
            return optionalRouteElementsViolationExtractorFunction;
        }

        // GetSummaryFunction maps to the route-level function field; the name differs from the
        // field, so match them by this body rather than by wording.
        [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/function/Function<Lcom/draravan/jopt/member/bucket/route/controller/costandviolation/ILogicRouteCostAndViolationController;Ljava/util/Optional<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/c/b;>;>;")]
        public sealed override global::java.util.function.Function GetSummaryFunction() {
            return optionalRouteViolationExtractorFunction;
        }

        // GetRouteValueFunction maps to the direct-route function field that takes an
        // ILogicEntityRoute.
        [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/function/Function<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Ljava/util/Optional<Ljava/lang/Double;>;>;")]
        public sealed override global::java.util.function.Function GetRouteValueFunction() {
            return optionalDirectRouteValueExtractorFunction;
        }

        // Returns the stored mode; no defaulting happens here because the builder requires the
        // mode to be set before Build succeeds.
        public sealed override global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.ValueExtractionMode GetExtractionMode() {
            return valueExtractionMode;
        }

        // GetDisplayOrder returns the valueUnitIdent field; CopyOf relies on this pairing when it
        // feeds GetDisplayOrder back into WithValueUnitIdent.
        public sealed override int GetDisplayOrder() {
            return valueUnitIdent;
        }

        // Entry point used by Build, which passes null for source; the source argument is ignored
        // and the call forwards to the marker constructor, so no null checks run here because the
        // builder already checked every reference when it was set.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Synthetic)]
        internal CostComparisonAdvantageItem(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem source, string name, global::java.util.function.Function costGetterFunction, global::java.util.function.BiFunction optionalRouteElementsViolationExtractorFunction, global::java.util.function.Function optionalRouteViolationExtractorFunction, global::java.util.function.Function optionalDirectRouteValueExtractorFunction, global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.ValueExtractionMode valueExtractionMode, int valueUnitIdent)
            : this(name, costGetterFunction, optionalRouteElementsViolationExtractorFunction, optionalRouteViolationExtractorFunction, optionalDirectRouteValueExtractorFunction, valueExtractionMode, valueUnitIdent, (byte)0) {
        }

        // Checked constructor used by Of: it calls requireNonNull on the name, all four functions
        // and the mode in field order, so the first null among them throws a NullPointerException
        // naming that field and no instance is created.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.SignatureAttribute("(Ljava/lang/String;Ljava/util/function/Function<Lcom/draravan/jopt/member/unit/violation/a;Ljava/lang/Double;>;Ljava/util/function/BiFunction<Lcom/draravan/jopt/member/bucket/route/controller/costandviolation/ILogicRouteCostAndViolationController;Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;Ljava/util/Optional<Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/c/a;>;>;>;Ljava/util/function/Function<Lcom/draravan/jopt/member/bucket/route/controller/costandviolation/ILogicRouteCostAndViolationController;Ljava/util/Optional<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/c/b;>;>;Ljava/util/function/Function<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Ljava/util/Optional<Ljava/lang/Double;>;>;Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/item/ValueExtractionMode;I)V")]
        private CostComparisonAdvantageItem(string name, global::java.util.function.Function costGetterFunction, global::java.util.function.BiFunction optionalRouteElementsViolationExtractorFunction, global::java.util.function.Function optionalRouteViolationExtractorFunction, global::java.util.function.Function optionalDirectRouteValueExtractorFunction, global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.ValueExtractionMode valueExtractionMode, int valueUnitIdent) {
            this.name = (string)(object)global::java.util.Objects.requireNonNull((object)name, "name");
            this.costGetterFunction = (global::java.util.function.Function)(object)global::java.util.Objects.requireNonNull((object)costGetterFunction, "costGetterFunction");
            this.optionalRouteElementsViolationExtractorFunction = (global::java.util.function.BiFunction)(object)global::java.util.Objects.requireNonNull((object)optionalRouteElementsViolationExtractorFunction, "optionalRouteElementsViolationExtractorFunction");
            this.optionalRouteViolationExtractorFunction = (global::java.util.function.Function)(object)global::java.util.Objects.requireNonNull((object)optionalRouteViolationExtractorFunction, "optionalRouteViolationExtractorFunction");
            this.optionalDirectRouteValueExtractorFunction = (global::java.util.function.Function)(object)global::java.util.Objects.requireNonNull((object)optionalDirectRouteValueExtractorFunction, "optionalDirectRouteValueExtractorFunction");
            this.valueExtractionMode = (global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.ValueExtractionMode)(object)global::java.util.Objects.requireNonNull((object)valueExtractionMode, "valueExtractionMode");
            this.valueUnitIdent = valueUnitIdent;
        }

        // Unchecked constructor selected by the extra byte parameter, whose value is ignored; it
        // copies arguments straight into fields, so callers must already guarantee non-null
        // values, as the builder and the With methods do.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.SignatureAttribute("(Ljava/lang/String;Ljava/util/function/Function<Lcom/draravan/jopt/member/unit/violation/a;Ljava/lang/Double;>;Ljava/util/function/BiFunction<Lcom/draravan/jopt/member/bucket/route/controller/costandviolation/ILogicRouteCostAndViolationController;Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;Ljava/util/Optional<Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/c/a;>;>;>;Ljava/util/function/Function<Lcom/draravan/jopt/member/bucket/route/controller/costandviolation/ILogicRouteCostAndViolationController;Ljava/util/Optional<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/c/b;>;>;Ljava/util/function/Function<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Ljava/util/Optional<Ljava/lang/Double;>;>;Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/item/ValueExtractionMode;IB)V")]
        private CostComparisonAdvantageItem(string name, global::java.util.function.Function costGetterFunction, global::java.util.function.BiFunction optionalRouteElementsViolationExtractorFunction, global::java.util.function.Function optionalRouteViolationExtractorFunction, global::java.util.function.Function optionalDirectRouteValueExtractorFunction, global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.ValueExtractionMode valueExtractionMode, int valueUnitIdent, byte marker) {
            this.name = name;
            this.costGetterFunction = costGetterFunction;
            this.optionalRouteElementsViolationExtractorFunction = optionalRouteElementsViolationExtractorFunction;
            this.optionalRouteViolationExtractorFunction = optionalRouteViolationExtractorFunction;
            this.optionalDirectRouteValueExtractorFunction = optionalDirectRouteValueExtractorFunction;
            this.valueExtractionMode = valueExtractionMode;
            this.valueUnitIdent = valueUnitIdent;
        }

        // Starts a fresh builder with all seven attributes unset; returning the INameStep view
        // means typed callers must call SetName first and walk the step chain to reach Build.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem.INameStep CreateBuilder() {
            return new global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem.CostComparisonAdvantageItemBuilder((byte)0);
        }

        // Name is null-checked before the comparison, so a null argument always throws; an equal
        // string returns this, otherwise a copy with only the name replaced is made through the
        // unchecked constructor.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem WithName(string value) {
            value = (string)(object)global::java.util.Objects.requireNonNull((object)value, "name");
            if (global::java.lang.@String.instancehelper_equals(name, (object)value)) {
                return this;
            }
            return new global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem(value, costGetterFunction, optionalRouteElementsViolationExtractorFunction, optionalRouteViolationExtractorFunction, optionalDirectRouteValueExtractorFunction, valueExtractionMode, valueUnitIdent, (byte)0);
        }

        // Identity comparison comes first, so passing the same function object returns this with
        // no allocation; a different object is null-checked and then produces a copy with only the
        // cost getter replaced.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.SignatureAttribute("(Ljava/util/function/Function<Lcom/draravan/jopt/member/unit/violation/a;Ljava/lang/Double;>;)Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/item/b;")]
        private global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem WithCostGetterFunction(global::java.util.function.Function value) {
            if ((object)costGetterFunction == (object)value) {
                return this;
            }
            value = (global::java.util.function.Function)(object)global::java.util.Objects.requireNonNull((object)value, "costGetterFunction");
            return new global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem(name, value, optionalRouteElementsViolationExtractorFunction, optionalRouteViolationExtractorFunction, optionalDirectRouteValueExtractorFunction, valueExtractionMode, valueUnitIdent, (byte)0);
        }

        // Same pattern for the route-elements BiFunction: the identical object returns this, null
        // throws, anything else yields a copy differing in that one field.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.SignatureAttribute("(Ljava/util/function/BiFunction<Lcom/draravan/jopt/member/bucket/route/controller/costandviolation/ILogicRouteCostAndViolationController;Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;Ljava/util/Optional<Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/c/a;>;>;>;)Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/item/b;")]
        private global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem WithOptionalRouteElementsViolationExtractorFunction(global::java.util.function.BiFunction value) {
            if ((object)optionalRouteElementsViolationExtractorFunction == (object)value) {
                return this;
            }
            value = (global::java.util.function.BiFunction)(object)global::java.util.Objects.requireNonNull((object)value, "optionalRouteElementsViolationExtractorFunction");
            return new global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem(name, costGetterFunction, value, optionalRouteViolationExtractorFunction, optionalDirectRouteValueExtractorFunction, valueExtractionMode, valueUnitIdent, (byte)0);
        }

        // Same pattern for the route-level function: only reference identity counts as unchanged;
        // an equal but distinct function still produces a new instance.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.SignatureAttribute("(Ljava/util/function/Function<Lcom/draravan/jopt/member/bucket/route/controller/costandviolation/ILogicRouteCostAndViolationController;Ljava/util/Optional<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/c/b;>;>;)Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/item/b;")]
        private global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem WithOptionalRouteViolationExtractorFunction(global::java.util.function.Function value) {
            if ((object)optionalRouteViolationExtractorFunction == (object)value) {
                return this;
            }
            value = (global::java.util.function.Function)(object)global::java.util.Objects.requireNonNull((object)value, "optionalRouteViolationExtractorFunction");
            return new global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem(name, costGetterFunction, optionalRouteElementsViolationExtractorFunction, value, optionalDirectRouteValueExtractorFunction, valueExtractionMode, valueUnitIdent, (byte)0);
        }

        // Same pattern for the direct-route function: the identical object returns this, null
        // throws a NullPointerException naming the field, anything else yields a one-field copy.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.SignatureAttribute("(Ljava/util/function/Function<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Ljava/util/Optional<Ljava/lang/Double;>;>;)Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/item/b;")]
        private global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem WithOptionalDirectRouteValueExtractorFunction(global::java.util.function.Function value) {
            if ((object)optionalDirectRouteValueExtractorFunction == (object)value) {
                return this;
            }
            value = (global::java.util.function.Function)(object)global::java.util.Objects.requireNonNull((object)value, "optionalDirectRouteValueExtractorFunction");
            return new global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem(name, costGetterFunction, optionalRouteElementsViolationExtractorFunction, optionalRouteViolationExtractorFunction, value, valueExtractionMode, valueUnitIdent, (byte)0);
        }

        // The mode gets three checks in order: a reference match returns this cheaply, null then
        // throws, and finally equals is consulted so an equal but distinct mode also keeps the
        // current instance.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem WithValueExtractionMode(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.ValueExtractionMode value) {
            if ((object)valueExtractionMode == (object)value) {
                return this;
            }
            value = (global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.ValueExtractionMode)(object)global::java.util.Objects.requireNonNull((object)value, "valueExtractionMode");
            // This equals call is safe only because the field is non-null in every instance built
            // through the builder or the checked constructor.
            if (valueExtractionMode.equals((object)value)) {
                return this;
            }
            return new global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem(name, costGetterFunction, optionalRouteElementsViolationExtractorFunction, optionalRouteViolationExtractorFunction, optionalDirectRouteValueExtractorFunction, value, valueUnitIdent, (byte)0);
        }

        // Primitive comparison: the same int returns this, any other value gives a copy; there is
        // no null or range check because the value is an int.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem WithValueUnitIdent(int value) {
            if (valueUnitIdent == value) {
                return this;
            }
            return new global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem(name, costGetterFunction, optionalRouteElementsViolationExtractorFunction, optionalRouteViolationExtractorFunction, optionalDirectRouteValueExtractorFunction, valueExtractionMode, value, (byte)0);
        }

        // Equality over all seven fields; a null or foreign-typed argument fails the type test and
        // yields false.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public sealed override bool equals([global::javax.annotation.NullableAttribute(new object[] {
            (byte)64,
            "Ljavax/annotation/Nullable;"})] object obj) {
            // The same reference short-circuits to true before any field is compared.
            if ((object)this == obj) {
                return true;
            }

            // Only another CostComparisonAdvantageItem can match; other AdvantageItemDescriptor
            // implementations with identical getter results still compare unequal.
            if (obj is global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem) {
                global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem other = (global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem)obj;
                // Any single differing field makes the condition false. Functions are compared
                // with their own equals, so two separately created functions with the same
                // behaviour normally differ unless their type defines value equality.
                if ((!global::java.lang.@String.instancehelper_equals(name, (object)other.name)
                    || !global::java.lang.Object.instancehelper_equals((object)costGetterFunction, (object)other.costGetterFunction)
                    || !global::java.lang.Object.instancehelper_equals((object)optionalRouteElementsViolationExtractorFunction, (object)other.optionalRouteElementsViolationExtractorFunction)
                    || !global::java.lang.Object.instancehelper_equals((object)optionalRouteViolationExtractorFunction, (object)other.optionalRouteViolationExtractorFunction)
                    || !global::java.lang.Object.instancehelper_equals((object)optionalDirectRouteValueExtractorFunction, (object)other.optionalDirectRouteValueExtractorFunction)
                    || !valueExtractionMode.equals((object)other.valueExtractionMode)
                    || valueUnitIdent != other.valueUnitIdent) ? false : true) {
                    return true;
                }
            }

            return false;
        }

        // Compares the same seven fields as equals in the same order, but takes the other item
        // directly and assumes it is non-null, so a null argument would throw on the first field
        // access.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool EqualTo(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem another) {
            if (global::java.lang.@String.instancehelper_equals(name, (object)another.name)
                && global::java.lang.Object.instancehelper_equals((object)costGetterFunction, (object)another.costGetterFunction)
                && global::java.lang.Object.instancehelper_equals((object)optionalRouteElementsViolationExtractorFunction, (object)another.optionalRouteElementsViolationExtractorFunction)
                && global::java.lang.Object.instancehelper_equals((object)optionalRouteViolationExtractorFunction, (object)another.optionalRouteViolationExtractorFunction)
                && global::java.lang.Object.instancehelper_equals((object)optionalDirectRouteValueExtractorFunction, (object)another.optionalDirectRouteValueExtractorFunction)
                && valueExtractionMode.equals((object)another.valueExtractionMode)
                && valueUnitIdent == another.valueUnitIdent) {
                return true;
            }
            return false;
        }

        // Folds all seven fields with h = 33 * h + fieldHash, starting at 5381, in field order, so
        // it stays consistent with equals. Example: if the name hashed to 0, the first step gives
        // 5381 + 172192 + 0 = 177573. In the default unchecked context the sum wraps on int
        // overflow instead of throwing.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public sealed override int hashCode() {
            // Fixed seed so that the result depends only on the field hashes and their order.
            int h = 5381;
            h += (h << 5) + global::java.lang.@String.instancehelper_hashCode(name);
            h += (h << 5) + global::java.lang.Object.instancehelper_hashCode((object)costGetterFunction);
            h += (h << 5) + global::java.lang.Object.instancehelper_hashCode((object)optionalRouteElementsViolationExtractorFunction);
            h += (h << 5) + global::java.lang.Object.instancehelper_hashCode((object)optionalRouteViolationExtractorFunction);
            h += (h << 5) + global::java.lang.Object.instancehelper_hashCode((object)optionalDirectRouteValueExtractorFunction);
            h += (h << 5) + valueExtractionMode.hashCode();
            // Last step folds in the raw int, so items that differ only in valueUnitIdent by 1 end
            // with hashes that differ by exactly 1.
            return h + ((h << 5) + valueUnitIdent);
        }

        // Uses Guava's MoreObjects.toStringHelper to print the class name and each field in
        // declaration order; omitNullValues drops any null entry, and the function fields print
        // through their own toString.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public sealed override string toString() {
            return global::com.google.common.@base.MoreObjects.toStringHelper("CostComparisonAdvantageItem").omitNullValues().@add("name", (object)name).@add("costGetterFunction", (object)costGetterFunction).@add("optionalRouteElementsViolationExtractorFunction", (object)optionalRouteElementsViolationExtractorFunction).@add("optionalRouteViolationExtractorFunction", (object)optionalRouteViolationExtractorFunction).@add("optionalDirectRouteValueExtractorFunction", (object)optionalDirectRouteValueExtractorFunction).@add("valueExtractionMode", (object)valueExtractionMode).@add("valueUnitIdent", valueUnitIdent).toString();
        }

        // Builds through the checked constructor, so it throws a NullPointerException naming the
        // first null reference argument; it bypasses the builder's set-once rules because every
        // value arrives in one call.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.SignatureAttribute("(Ljava/lang/String;Ljava/util/function/Function<Lcom/draravan/jopt/member/unit/violation/a;Ljava/lang/Double;>;Ljava/util/function/BiFunction<Lcom/draravan/jopt/member/bucket/route/controller/costandviolation/ILogicRouteCostAndViolationController;Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;Ljava/util/Optional<Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/c/a;>;>;>;Ljava/util/function/Function<Lcom/draravan/jopt/member/bucket/route/controller/costandviolation/ILogicRouteCostAndViolationController;Ljava/util/Optional<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/c/b;>;>;Ljava/util/function/Function<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Ljava/util/Optional<Ljava/lang/Double;>;>;Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/item/ValueExtractionMode;I)Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/item/b;")]
        private static global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem Of(string name, global::java.util.function.Function costGetterFunction, global::java.util.function.BiFunction optionalRouteElementsViolationExtractorFunction, global::java.util.function.Function optionalRouteViolationExtractorFunction, global::java.util.function.Function optionalDirectRouteValueExtractorFunction, global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.ValueExtractionMode valueExtractionMode, int valueUnitIdent) {
            return new global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem(name, costGetterFunction, optionalRouteElementsViolationExtractorFunction, optionalRouteViolationExtractorFunction, optionalDirectRouteValueExtractorFunction, valueExtractionMode, valueUnitIdent);
        }

        // Returns the argument itself when it is already this type, with no copy. Otherwise it
        // copies each getter value into a fresh builder, so a null from any getter throws a
        // NullPointerException naming the matching attribute.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem CopyOf(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.AdvantageItemDescriptor instance) {
            // No defensive copy is made here, which is acceptable only because instances are
            // immutable.
            if ((object)instance is global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem) {
                return (global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem)(object)instance;
            }
            // The cast reaches the builder's public With methods, skipping the step order. The
            // getter-to-attribute pairing mirrors the item getters: GetDetailsFunction feeds the
            // route-elements BiFunction, GetSummaryFunction the route function,
            // GetRouteValueFunction the direct-route function and GetDisplayOrder the int.
            return ((global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem.CostComparisonAdvantageItemBuilder)(object)CreateBuilder()).WithName(instance.Name()).WithCostGetterFunction(instance.GetValueFunction()).WithOptionalRouteElementsViolationExtractorFunction(instance.GetDetailsFunction()).WithOptionalRouteViolationExtractorFunction(instance.GetSummaryFunction()).WithOptionalDirectRouteValueExtractorFunction(instance.GetRouteValueFunction()).WithValueExtractionMode(instance.GetExtractionMode()).WithValueUnitIdent(instance.GetDisplayOrder()).Build();
        }

        // Mutable, single-use builder that implements every step interface, so each Set call
        // returns this same object viewed as the next step. It is not synchronized, and each
        // attribute may be set at most once per builder.
        [global::IKVM.Attributes.InnerClassAttribute((string)null, global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
        [global::IKVM.Attributes.SourceFileAttribute("CostComparisonAdvantageItem.java")]
        [global::IKVM.Attributes.ImplementsAttribute(new string[] {
            "com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.b$a",
            "com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.b$c",
            "com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.b$d",
            "com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.b$e",
            "com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.b$f",
            "com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.b$g",
            "com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.b$h",
            "com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.b$i"})]
        public class CostComparisonAdvantageItemBuilder : global::java.lang.Object, global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem.IBuildStep, global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem.ICostGetterStep, global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem.INameStep, global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem.IDirectRouteValueStep, global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem.IRouteElementsViolationStep, global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem.IRouteViolationStep, global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem.IValueExtractionModeStep, global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem.IValueUnitIdentStep
        {
            // Each constant is one bit in initBits, from 1 for name up to 64 for valueUnitIdent;
            // all seven together sum to 127, the starting mask.
            private const long INIT_BIT_NAME = 1L;
            private const long INIT_BIT_COST_GETTER_FUNCTION = 2L;
            private const long INIT_BIT_OPTIONAL_ROUTE_ELEMENTS_VIOLATION_EXTRACTOR_FUNCTION = 4L;
            private const long INIT_BIT_OPTIONAL_ROUTE_VIOLATION_EXTRACTOR_FUNCTION = 8L;
            private const long INIT_BIT_OPTIONAL_DIRECT_ROUTE_VALUE_EXTRACTOR_FUNCTION = 16L;
            private const long INIT_BIT_VALUE_EXTRACTION_MODE = 32L;
            private const long INIT_BIT_VALUE_UNIT_IDENT = 64L;
            // A set bit means the attribute is still missing; the With methods clear bits, and
            // Build succeeds only when the mask reaches 0.
            private long initBits;
            [global::javax.annotation.NullableAttribute(new object[] {
                (byte)64,
                "Ljavax/annotation/Nullable;"})]
            private string name;
            [global::IKVM.Attributes.SignatureAttribute("Ljava/util/function/Function<Lcom/draravan/jopt/member/unit/violation/a;Ljava/lang/Double;>;")]
            [global::javax.annotation.NullableAttribute(new object[] {
                (byte)64,
                "Ljavax/annotation/Nullable;"})]
            private global::java.util.function.Function costGetterFunction;
            [global::IKVM.Attributes.SignatureAttribute("Ljava/util/function/BiFunction<Lcom/draravan/jopt/member/bucket/route/controller/costandviolation/ILogicRouteCostAndViolationController;Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;Ljava/util/Optional<Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/c/a;>;>;>;")]
            [global::javax.annotation.NullableAttribute(new object[] {
                (byte)64,
                "Ljavax/annotation/Nullable;"})]
            private global::java.util.function.BiFunction optionalRouteElementsViolationExtractorFunction;
            [global::IKVM.Attributes.SignatureAttribute("Ljava/util/function/Function<Lcom/draravan/jopt/member/bucket/route/controller/costandviolation/ILogicRouteCostAndViolationController;Ljava/util/Optional<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/c/b;>;>;")]
            [global::javax.annotation.NullableAttribute(new object[] {
                (byte)64,
                "Ljavax/annotation/Nullable;"})]
            private global::java.util.function.Function optionalRouteViolationExtractorFunction;
            [global::IKVM.Attributes.SignatureAttribute("Ljava/util/function/Function<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Ljava/util/Optional<Ljava/lang/Double;>;>;")]
            [global::javax.annotation.NullableAttribute(new object[] {
                (byte)64,
                "Ljavax/annotation/Nullable;"})]
            private global::java.util.function.Function optionalDirectRouteValueExtractorFunction;
            [global::javax.annotation.NullableAttribute(new object[] {
                (byte)64,
                "Ljavax/annotation/Nullable;"})]
            private global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.ValueExtractionMode valueExtractionMode;
            // Primitive with no null state, so only bit 64 in initBits tells whether it was set; a
            // value of 0 is accepted like any other.
            private int valueUnitIdent;

            // Starts with all seven bits set (127), so a new builder reports every attribute as
            // missing.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private CostComparisonAdvantageItemBuilder() {
                initBits = 127L;
            }

            // Fails with IllegalStateException if the int was already set, then stores it and
            // clears bit 64.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem.CostComparisonAdvantageItemBuilder WithValueUnitIdent(int valueUnitIdent) {
                CheckNotIsSet(IsValueUnitIdentSet(), "valueUnitIdent");
                this.valueUnitIdent = valueUnitIdent;
                // -65 is the complement of 64, so this clears only the valueUnitIdent bit; for
                // example a mask of 64 becomes 0 and Build can then succeed.
                initBits &= -65L;
                return this;
            }

            // Duplicate check runs before the null check, so a second call throws
            // IllegalStateException even when its argument is null; a null first call throws
            // NullPointerException and leaves the bit set.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem.CostComparisonAdvantageItemBuilder WithValueExtractionMode(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.ValueExtractionMode valueExtractionMode) {
                CheckNotIsSet(IsValueExtractionModeSet(), "valueExtractionMode");
                this.valueExtractionMode = (global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.ValueExtractionMode)(object)global::java.util.Objects.requireNonNull((object)valueExtractionMode, "valueExtractionMode");
                initBits &= -33L;
                return this;
            }

            // Same order of checks for the name: set-once first, then requireNonNull, then
            // clearing bit 1 with the mask -2.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem.CostComparisonAdvantageItemBuilder WithName(string name) {
                CheckNotIsSet(IsNameSet(), "name");
                this.name = (string)(object)global::java.util.Objects.requireNonNull((object)name, "name");
                initBits &= -2L;
                return this;
            }

            // Stores the route-elements BiFunction and clears bit 4 with -5; a null argument
            // throws before the bit changes, so the attribute stays missing.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.SignatureAttribute("(Ljava/util/function/BiFunction<Lcom/draravan/jopt/member/bucket/route/controller/costandviolation/ILogicRouteCostAndViolationController;Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;Ljava/util/Optional<Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/c/a;>;>;>;)Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/item/b$b;")]
            public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem.CostComparisonAdvantageItemBuilder WithOptionalRouteElementsViolationExtractorFunction(global::java.util.function.BiFunction function) {
                CheckNotIsSet(IsOptionalRouteElementsViolationExtractorFunctionSet(), "optionalRouteElementsViolationExtractorFunction");
                optionalRouteElementsViolationExtractorFunction = (global::java.util.function.BiFunction)(object)global::java.util.Objects.requireNonNull((object)function, "optionalRouteElementsViolationExtractorFunction");
                initBits &= -5L;
                return this;
            }

            // Stores the cost getter and clears bit 2 with -3; a second call throws
            // IllegalStateException naming costGetterFunction.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.SignatureAttribute("(Ljava/util/function/Function<Lcom/draravan/jopt/member/unit/violation/a;Ljava/lang/Double;>;)Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/item/b$b;")]
            public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem.CostComparisonAdvantageItemBuilder WithCostGetterFunction(global::java.util.function.Function function) {
                CheckNotIsSet(IsCostGetterFunctionSet(), "costGetterFunction");
                costGetterFunction = (global::java.util.function.Function)(object)global::java.util.Objects.requireNonNull((object)function, "costGetterFunction");
                initBits &= -3L;
                return this;
            }

            // Throws IllegalStateException with the attribute name appended when isSet is true,
            // and does nothing otherwise.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private static void CheckNotIsSet(bool isSet, string attributeName) {
                int flag = isSet ? 1 : 0;

                if (flag != 0) {
                    string message = global::java.lang.@String.instancehelper_concat("Builder of CostComparisonAdvantageItem is strict, attribute is already set: ", attributeName);
                    throw new global::java.lang.IllegalStateException(message);
                }
            }

            // True once bit 1 has been cleared, meaning the name has been supplied.
            private bool IsNameSet() {
                if ((initBits & 1L) == 0L) {
                    return true;
                }
                return false;
            }

            // Stores the route-level function and clears bit 8 with -9 after the set-once and null
            // checks.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.SignatureAttribute("(Ljava/util/function/Function<Lcom/draravan/jopt/member/bucket/route/controller/costandviolation/ILogicRouteCostAndViolationController;Ljava/util/Optional<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/c/b;>;>;)Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/item/b$b;")]
            public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem.CostComparisonAdvantageItemBuilder WithOptionalRouteViolationExtractorFunction(global::java.util.function.Function function) {
                CheckNotIsSet(IsOptionalRouteViolationExtractorFunctionSet(), "optionalRouteViolationExtractorFunction");
                optionalRouteViolationExtractorFunction = (global::java.util.function.Function)(object)global::java.util.Objects.requireNonNull((object)function, "optionalRouteViolationExtractorFunction");
                initBits &= -9L;
                return this;
            }

            // True once bit 2 has been cleared by WithCostGetterFunction.
            private bool IsCostGetterFunctionSet() {
                if ((initBits & 2L) == 0L) {
                    return true;
                }
                return false;
            }

            // Stores the direct-route function and clears bit 16 with -17 after the set-once and
            // null checks.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.SignatureAttribute("(Ljava/util/function/Function<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Ljava/util/Optional<Ljava/lang/Double;>;>;)Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/item/b$b;")]
            public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem.CostComparisonAdvantageItemBuilder WithOptionalDirectRouteValueExtractorFunction(global::java.util.function.Function function) {
                CheckNotIsSet(IsOptionalDirectRouteValueExtractorFunctionSet(), "optionalDirectRouteValueExtractorFunction");
                optionalDirectRouteValueExtractorFunction = (global::java.util.function.Function)(object)global::java.util.Objects.requireNonNull((object)function, "optionalDirectRouteValueExtractorFunction");
                initBits &= -17L;
                return this;
            }

            // True once bit 4, for the route-elements BiFunction, has been cleared.
            private bool IsOptionalRouteElementsViolationExtractorFunctionSet() {
                if ((initBits & 4L) == 0L) {
                    return true;
                }
                return false;
            }

            // True once bit 8, for the route-level function, has been cleared.
            private bool IsOptionalRouteViolationExtractorFunctionSet() {
                if ((initBits & 8L) == 0L) {
                    return true;
                }
                return false;
            }

            // True once bit 16, for the direct-route function, has been cleared.
            private bool IsOptionalDirectRouteValueExtractorFunctionSet() {
                if ((initBits & 16L) == 0L) {
                    return true;
                }
                return false;
            }

            // True once bit 32, for the extraction mode, has been cleared.
            private bool IsValueExtractionModeSet() {
                if ((initBits & 32L) == 0L) {
                    return true;
                }
                return false;
            }

            // True once bit 64, for the int, has been cleared.
            private bool IsValueUnitIdentSet() {
                if ((initBits & 64L) == 0L) {
                    return true;
                }
                return false;
            }

            // Lists every attribute whose bit is still set, in declaration order, inside the fixed
            // error text.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private string FormatRequiredAttributesMessage() {
                global::java.util.ArrayList attributes = new global::java.util.ArrayList();

                if (!IsNameSet()) {((global::java.util.List)attributes).@add((object)"name");}
                if (!IsCostGetterFunctionSet()) {((global::java.util.List)attributes).@add((object)"costGetterFunction");}
                if (!IsOptionalRouteElementsViolationExtractorFunctionSet()) {((global::java.util.List)attributes).@add((object)"optionalRouteElementsViolationExtractorFunction");}
                if (!IsOptionalRouteViolationExtractorFunctionSet()) {((global::java.util.List)attributes).@add((object)"optionalRouteViolationExtractorFunction");}
                if (!IsOptionalDirectRouteValueExtractorFunctionSet()) {((global::java.util.List)attributes).@add((object)"optionalDirectRouteValueExtractorFunction");}
                if (!IsValueExtractionModeSet()) {((global::java.util.List)attributes).@add((object)"valueExtractionMode");}
                if (!IsValueUnitIdentSet()) {((global::java.util.List)attributes).@add((object)"valueUnitIdent");}

                // The list prints with its own toString, in square brackets separated by commas,
                // so the message names each missing attribute.
                return new global::java.lang.StringBuilder("Cannot build CostComparisonAdvantageItem, some of required attributes are not " + "set ").append((object)attributes).toString();
            }

            // Throws IllegalStateException if any attribute is missing; otherwise it creates the
            // item through the unchecked constructor, which is sound because every reference was
            // null-checked when it was set. The builder is not reset, so a second Build gives
            // another equal item.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem Build() {
                // A nonzero mask means at least one bit is still set. Example: after setting only
                // name and the cost getter the mask is 127 - 3 = 124, and the message names the
                // other five attributes.
                if (initBits != 0L) {
                    global::java.util.ArrayList attributes = new global::java.util.ArrayList();
                    if (!IsNameSet()) {((global::java.util.List)attributes).@add((object)"name");}
                    if (!IsCostGetterFunctionSet()) {((global::java.util.List)attributes).@add((object)"costGetterFunction");}
                    if (!IsOptionalRouteElementsViolationExtractorFunctionSet()) {((global::java.util.List)attributes).@add((object)"optionalRouteElementsViolationExtractorFunction");}
                    if (!IsOptionalRouteViolationExtractorFunctionSet()) {((global::java.util.List)attributes).@add((object)"optionalRouteViolationExtractorFunction");}
                    if (!IsOptionalDirectRouteValueExtractorFunctionSet()) {((global::java.util.List)attributes).@add((object)"optionalDirectRouteValueExtractorFunction");}
                    if (!IsValueExtractionModeSet()) {((global::java.util.List)attributes).@add((object)"valueExtractionMode");}
                    if (!IsValueUnitIdentSet()) {((global::java.util.List)attributes).@add((object)"valueUnitIdent");}

                    string message = new global::java.lang.StringBuilder("Cannot build CostComparisonAdvantageItem, some of required attributes are not " + "set ").append((object)attributes).toString();
                    throw new global::java.lang.IllegalStateException(message);
                }
                // The null source argument picks the forwarding constructor; all builder fields
                // are non-null at this point because the mask is zero.
                return new global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem((global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem)null, name, costGetterFunction, optionalRouteElementsViolationExtractorFunction, optionalRouteViolationExtractorFunction, optionalDirectRouteValueExtractorFunction, valueExtractionMode, valueUnitIdent);
            }

            // Performs the same missing-attribute check as the start of Build, sharing the message
            // formatting.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private void CheckRequiredAttributes() {
                if (initBits != 0L) {
                    string message = FormatRequiredAttributesMessage();
                    throw new global::java.lang.IllegalStateException(message);
                }
            }

            // Step entry for the name; delegates to WithName, so the set-once and null rules
            // apply, and it returns this builder typed as the next step.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem.ICostGetterStep SetName(string name) {
                return WithName(name);
            }

            // Step for the cost getter; delegates to WithCostGetterFunction and hands back the
            // route-elements step.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem.IRouteElementsViolationStep SetCostGetterFunction(global::java.util.function.Function function) {
                return WithCostGetterFunction(function);
            }

            // Step for the route-elements BiFunction; delegates to
            // WithOptionalRouteElementsViolationExtractorFunction and hands back the route-level
            // step.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem.IRouteViolationStep SetRouteElementsViolationExtractorFunction(global::java.util.function.BiFunction function) {
                return WithOptionalRouteElementsViolationExtractorFunction(function);
            }

            // Step for the route-level function; delegates to
            // WithOptionalRouteViolationExtractorFunction and hands back the direct-route step.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem.IDirectRouteValueStep SetRouteViolationExtractorFunction(global::java.util.function.Function function) {
                return WithOptionalRouteViolationExtractorFunction(function);
            }

            // Step for the direct-route function; delegates to
            // WithOptionalDirectRouteValueExtractorFunction and hands back the extraction-mode
            // step.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem.IValueExtractionModeStep SetDirectRouteValueExtractorFunction(global::java.util.function.Function function) {
                return WithOptionalDirectRouteValueExtractorFunction(function);
            }

            // Step for the mode; delegates to WithValueExtractionMode and hands back the int step.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem.IValueUnitIdentStep SetValueExtractionMode(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.ValueExtractionMode valueExtractionMode) {
                return WithValueExtractionMode(valueExtractionMode);
            }

            // Final setter step; delegates to WithValueUnitIdent and hands back the step that
            // exposes only Build.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem.IBuildStep SetValueUnitIdent(int valueUnitIdent) {
                return WithValueUnitIdent(valueUnitIdent);
            }

            // The byte value is ignored; this constructor lets CreateBuilder reach the private
            // parameterless constructor, which sets the mask to 127.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Synthetic)]
            internal CostComparisonAdvantageItemBuilder(byte marker)
                : this() {
            }
        }

        // Last step of the chain: reached only after SetValueUnitIdent, and it exposes only Build.
        [global::IKVM.Attributes.SourceFileAttribute("CostComparisonAdvantageItem.java")]
        public interface IBuildStep {
            global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem Build();
        }

        // Second step, reached after SetName; setting the cost getter leads to the route-elements
        // step.
        [global::IKVM.Attributes.SourceFileAttribute("CostComparisonAdvantageItem.java")]
        public interface ICostGetterStep {
            [global::IKVM.Attributes.SignatureAttribute("(Ljava/util/function/Function<Lcom/draravan/jopt/member/unit/violation/a;Ljava/lang/Double;>;)Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/item/b$f;")]
            global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem.IRouteElementsViolationStep SetCostGetterFunction(global::java.util.function.Function function);
        }

        // First step, returned by CreateBuilder; only the name can be set here.
        [global::IKVM.Attributes.SourceFileAttribute("CostComparisonAdvantageItem.java")]
        public interface INameStep {
            global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem.ICostGetterStep SetName(string name);
        }

        // Fifth step: setting the direct-route function leads to the extraction-mode step.
        [global::IKVM.Attributes.SourceFileAttribute("CostComparisonAdvantageItem.java")]
        public interface IDirectRouteValueStep {
            [global::IKVM.Attributes.SignatureAttribute("(Ljava/util/function/Function<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Ljava/util/Optional<Ljava/lang/Double;>;>;)Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/item/b$h;")]
            global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem.IValueExtractionModeStep SetDirectRouteValueExtractorFunction(global::java.util.function.Function function);
        }

        // Third step: setting the route-elements BiFunction leads to the route-level step.
        [global::IKVM.Attributes.SourceFileAttribute("CostComparisonAdvantageItem.java")]
        public interface IRouteElementsViolationStep {
            [global::IKVM.Attributes.SignatureAttribute("(Ljava/util/function/BiFunction<Lcom/draravan/jopt/member/bucket/route/controller/costandviolation/ILogicRouteCostAndViolationController;Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;Ljava/util/Optional<Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/c/a;>;>;>;)Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/item/b$g;")]
            global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem.IRouteViolationStep SetRouteElementsViolationExtractorFunction(global::java.util.function.BiFunction function);
        }

        // Fourth step: setting the route-level function leads to the direct-route step.
        [global::IKVM.Attributes.SourceFileAttribute("CostComparisonAdvantageItem.java")]
        public interface IRouteViolationStep {
            [global::IKVM.Attributes.SignatureAttribute("(Ljava/util/function/Function<Lcom/draravan/jopt/member/bucket/route/controller/costandviolation/ILogicRouteCostAndViolationController;Ljava/util/Optional<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/c/b;>;>;)Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/item/b$e;")]
            global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem.IDirectRouteValueStep SetRouteViolationExtractorFunction(global::java.util.function.Function function);
        }

        // Sixth step: setting the mode leads to the int step.
        [global::IKVM.Attributes.SourceFileAttribute("CostComparisonAdvantageItem.java")]
        public interface IValueExtractionModeStep {
            global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem.IValueUnitIdentStep SetValueExtractionMode(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.ValueExtractionMode valueExtractionMode);
        }

        // Seventh step: setting the int leads to IBuildStep, so Build becomes reachable only after
        // all seven attributes are supplied in order.
        [global::IKVM.Attributes.SourceFileAttribute("CostComparisonAdvantageItem.java")]
        public interface IValueUnitIdentStep {
            global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem.IBuildStep SetValueUnitIdent(int valueUnitIdent);
        }
    }
}
