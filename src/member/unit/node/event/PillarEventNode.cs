/*
 * Models a pillar stop for a route optimizer: an event node with a fixed visit window, at most one
 * attached mandatory resource, and flags for where and when it may be scheduled. attachResource
 * installs a hard MandatoryResourceConstraint and records the resource,
 * setIsOverwritingRouteTermination requires that attachment first, and both
 * detachResourceConstraints overloads clear the attachment and reset the route-termination flags.
 * addConstraint keeps at most one hard BindingResourceConstraint on the node. Small private sealed
 * classes wrap private static tests so they can be passed to java.util stream filter and map
 * calls. A subclass lets the end of the first duty-hours window be moved, recomputing the visit
 * duration to match.
 */
namespace com.draravan.jopt.member.unit.node.@event {

    /// <summary>
    /// Pillar event node whose identity for equals and hashCode is its id string; it reports no
    /// real geo location, and the extendable subclass does not change that.
    /// </summary>
    [global::IKVM.Attributes.Implements(new string[] {
      "com.draravan.jopt.member.unit.node.event.IPillarEventNode"})]
    [global::System.Serializable]
    public class PillarEventNode : com.draravan.jopt.member.unit.node.@event.EventNode, global::com.draravan.jopt.member.unit.node.@event.IPillarEventNode, IPillarNode, INode, global::com.draravan.jopt.member.unit.IOptimizationElement, global::java.io.Serializable.__Interface {
        
        // Java serialization version tag for this class's serialized form.
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
        private const long serialVersionUID = 7761746104737985060L;
        
        // Resource bound by attachResource; null means none is attached, and either detach
        // overload sets it back to null. It gates a second attachResource call and the
        // precondition of setIsOverwritingRouteTermination.
        private global::com.draravan.jopt.member.unit.resource.IResource attachedres;
        
        // Changed only through setIsOnlyScheduledInCompany; every constructor that assigns it
        // starts it at false.
        private bool onlyScheduledInCompany;
        
        // Read by isSchedulableBeforeWorkingHours; set together with the end flag by
        // setIsSchedulableOutsideWorkingHours.
        private bool isSchedulableOutsideWorkingsHoursStart;
        
        // Read by isSchedulableAfterWorkingHours; set together with the start flag by
        // setIsSchedulableOutsideWorkingHours.
        private bool isSchedulableOutsideWorkingsHoursEnd;
        
        // When true, isAutoFilterProtected returns true without asking the base; it can only
        // become true while a resource is attached.
        private bool overwritingRouteTermination;
        
        // Set alongside overwritingRouteTermination and cleared with it on detach; unlike that
        // flag it may be set true with no resource attached, by passing false, true.
        private bool timeAdjustableAnchor;
        
        // Has no body; any call to it first runs this class's static constructor, which the
        // subclass's static constructor relies on.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public static void EnsureInitialized3() {
        }
        
        // Runs EventNode's initialization hook so the base type is ready before any pillar node is
        // built.
        [global::IKVM.Attributes.HideFromJava]
        static PillarEventNode() {
            global::com.draravan.jopt.member.unit.node.@event.EventNode.EnsureInitialized();
        }
        
        // Delegates with the check flag true, so d must fit inside the opening-hours window or the
        // constructor throws IllegalStateException.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PillarEventNode(string str, global::com.draravan.jopt.member.unit.hours.IOpeningHours ioh, global::java.time.Duration d) : 
                this(str, ioh, d, true) {
        }
        
        // Binds ir as the node's one mandatory resource by adding a hard
        // MandatoryResourceConstraint listing ir's id with the value 10, after dropping an
        // existing hard BindingResourceConstraint. A second call without a detach in between
        // throws IllegalStateException and leaves the constraints untouched.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void attachResource(global::com.draravan.jopt.member.unit.resource.IResource ir) {
            // This null check is what limits the node to one attached resource; a detach resets
            // the field so another can be attached.
            if (this.attachedres == null) {
                global::com.draravan.jopt.member.unit.condition.resource.MandatoryResourceConstraint c = new global::com.draravan.jopt.member.unit.condition.resource.MandatoryResourceConstraint();
                ((global::com.draravan.jopt.member.unit.condition.IConstraint)c).setIsHard(true);
                ((global::com.draravan.jopt.member.unit.condition.resource.IConstraintResource)c).addResource(((global::com.draravan.jopt.member.unit.IOptimizationElement)ir).getId(), 
                  10);
                global::java.util.Optional a;
                // Removes at most one match: the first hard BindingResourceConstraint the stream
                // finds.
                if ((a = ((global::java.util.Collection)this.getConstraints()).stream().filter(new global::com.draravan.jopt.member.unit.node.@event.PillarEventNode.HardBindingResourcePredicate()).findFirst()).isPresent()) {
                    this.getConstraints().remove(a.get());
                }
                // Goes through the overridden addConstraint, which skips constraints with no
                // members and caps hard binding constraints at one.
                this.addConstraint(c);
                // Set last, so if an earlier step throws the node still counts as having no
                // resource.
                this.attachedres = ir;
            } else {
                string b = "A pillar only can carry one mandatory resource.";
                throw new global::java.lang.IllegalStateException(b);
            }
        }
        
        public virtual void setIsOnlyScheduledInCompany(bool b) {
            int z = b ? 1 : 0;
            this.onlyScheduledInCompany = z != 0;
        }
        
        // b1 sets overwritingRouteTermination and b2 sets timeAdjustableAnchor. Turning b1 on
        // requires an attached resource, so attachResource must come first; turning it off never
        // throws, which lets both detach overloads call this with false, false.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void setIsOverwritingRouteTermination(bool b1, bool b2) {
            int z1 = b1 ? 1 : 0;
            int z2 = b2 ? 1 : 0;
            // getAttachedResourceId is null exactly when attachedres is null; when this throws,
            // neither flag is changed.
            if (z1 != 0 && this.getAttachedResourceId() == null) {
                string a = "Attaching a resource before is mandatory.";
                throw new global::java.lang.IllegalStateException(a);
            }
            this.overwritingRouteTermination = z1 != 0;
            this.timeAdjustableAnchor = z2 != 0;
        }
        
        // b1 allows scheduling before working hours and b2 after; the two are independent and have
        // no precondition.
        public virtual void setIsSchedulableOutsideWorkingHours(bool b1, bool b2) {
            int z1 = b1 ? 1 : 0;
            int z2 = b2 ? 1 : 0;
            this.isSchedulableOutsideWorkingsHoursStart = z1 != 0;
            this.isSchedulableOutsideWorkingsHoursEnd = z2 != 0;
        }
        
        // Main constructor. The base receives d and the value 1, and all five flags start false.
        // With b false the duty hours are marked as not including the visit duration and no length
        // check runs; with b true the window length, end minus begin in milliseconds, must be at
        // least d.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PillarEventNode(string str, global::com.draravan.jopt.member.unit.hours.IOpeningHours ioh, global::java.time.Duration d, bool b) : 
                base(str, ioh, d, 1) {
            int z = b ? 1 : 0;
            this.onlyScheduledInCompany = false;
            this.isSchedulableOutsideWorkingsHoursStart = false;
            this.isSchedulableOutsideWorkingsHoursEnd = false;
            this.overwritingRouteTermination = false;
            this.timeAdjustableAnchor = false;
            // The false branch only sets the duty-hours flag; d may then be longer than the window
            // without an error.
            if (z == 0) {
                this.setIsDutyHoursIncludesVisitDuration(false);
            } else {
                global::java.time.Duration a;
                // Worked case: a window from 08:00 to 10:00 is 7,200,000 ms; with d of 3 hours,
                // 10,800,000 ms, the difference is -3,600,000, which is negative, so it throws and
                // reports that delta. A d exactly equal to the window gives zero and passes.
                if ((a = global::java.time.Duration.ofMillis(((global::com.draravan.jopt.member.unit.hours.IDutyHours)ioh).getTimeWindow().getHoursEndInMillis() - ((global::com.draravan.jopt.member.unit.hours.IDutyHours)ioh).getTimeWindow().getHoursBeginInMillis())).minus(d).isNegative()) {
                    string a1 = new global::java.lang.StringBuilder("The pillar maximal visit duration is exceeded. Adjust openingHours of node with id: ").append(str).append("Delta duration [millis]: ").append(a.minus(d).toMillis()).append(". ").toString();
                    throw new global::java.lang.IllegalStateException(a1);
                }
            }
        }
        
        // Ignores a null constraint or one whose hasMembers is false. A hard
        // BindingResourceConstraint is added only when none is present, so a later one is dropped
        // without error instead of replacing the first; any other constraint is appended as given.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void addConstraint(global::com.draravan.jopt.member.unit.condition.IConstraint ic) {
            if (ic == null || !ic.hasMembers()) {
                return;
            }
            if (ic is global::com.draravan.jopt.member.unit.condition.resource.BindingResourceConstraint && ic.isHard()) {
                if (!((global::java.util.Collection)this.getConstraints()).stream().filter(new global::com.draravan.jopt.member.unit.node.@event.PillarEventNode.HardBindingConstraintPredicate()).findFirst().isPresent()) {
                    this.getConstraints().add(ic);
                }
            } else {
                this.getConstraints().add(ic);
            }
        }
        
        // Returns the attached resource's id, or null when none is attached;
        // setIsOverwritingRouteTermination tests that null to reject the call.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual string getAttachedResourceId() {
            if (this.attachedres == null) {
                return null;
            }
            return ((global::com.draravan.jopt.member.unit.IOptimizationElement)this.attachedres).getId();
        }
        
        public virtual bool isOverwritingRouteTermination() {
            return this.overwritingRouteTermination;
        }
        
        // Used by addConstraint through HardBindingConstraintPredicate: true for a
        // BindingResourceConstraint marked hard.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static bool isHardBindingConstraint(global::com.draravan.jopt.member.unit.condition.IConstraint a) {
            if (a is global::com.draravan.jopt.member.unit.condition.resource.BindingResourceConstraint && a.isHard()) {
                return true;
            }
            return false;
        }
        
        // Same test as isHardBindingConstraint; attachResource uses it to pick the binding
        // constraint to remove.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static bool isHardBindingResource(global::com.draravan.jopt.member.unit.condition.IConstraint a) {
            if (a is global::com.draravan.jopt.member.unit.condition.resource.BindingResourceConstraint && a.isHard()) {
                return true;
            }
            return false;
        }
        
        // First filter of the no-argument detach; keeping only IConstraintResource elements lets
        // the following cast succeed.
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static bool isResourceConstraint(global::com.draravan.jopt.member.unit.condition.IConstraint a) {
            return a is global::com.draravan.jopt.member.unit.condition.resource.IConstraintResource;
        }
        
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static global::com.draravan.jopt.member.unit.condition.resource.IConstraintResource toResourceConstraint(global::com.draravan.jopt.member.unit.condition.IConstraint a) {
            return (global::com.draravan.jopt.member.unit.condition.resource.IConstraintResource) a;
        }
        
        // Last filter of the no-argument detach; soft resource constraints fail it and so survive
        // a detach.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static bool isHardResourceConstraint(global::com.draravan.jopt.member.unit.condition.resource.IConstraintResource a) {
            return ((global::com.draravan.jopt.member.unit.condition.IConstraint)a).isHard();
        }
        
        // Same type test as isResourceConstraint, used by the overload that takes a resource id.
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static bool isResourceConstraintCheck(global::com.draravan.jopt.member.unit.condition.IConstraint a) {
            return a is global::com.draravan.jopt.member.unit.condition.resource.IConstraintResource;
        }
        
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static global::com.draravan.jopt.member.unit.condition.resource.IConstraintResource castToResourceConstraint(global::com.draravan.jopt.member.unit.condition.IConstraint a) {
            return (global::com.draravan.jopt.member.unit.condition.resource.IConstraintResource) a;
        }
        
        // Hard test for the id overload, matching isHardResourceConstraint.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static bool isHardResourceConstraintCheck(global::com.draravan.jopt.member.unit.condition.resource.IConstraintResource a) {
            return ((global::com.draravan.jopt.member.unit.condition.IConstraint)a).isHard();
        }
        
        // Pass-through map step; the element is returned unchanged.
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static global::com.draravan.jopt.member.unit.condition.resource.IConstraintResource identityResource(global::com.draravan.jopt.member.unit.condition.resource.IConstraintResource a) {
            return a;
        }
        
        // Filter with a side effect: removes id a from b even when b is then rejected, and keeps b
        // only if it now lists no resource ids. A constraint listing r1 and r2 asked to drop r1
        // keeps r2 and stays on the node; one listing only r1 is emptied and selected.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static bool removeResourceId(string a, global::com.draravan.jopt.member.unit.condition.resource.IConstraintResource b) {
            b.removeResource(a);
            return b.getResourceIds().isEmpty();
        }
        
        // Deprecated form taking duty hours: the base gets the window length in whole seconds,
        // cast to int, and neither the length check nor the duty-hours flag call of the
        // four-argument constructor is made.
        [global::System.Obsolete()]
        [global::java.lang.Deprecated()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PillarEventNode(string str, global::com.draravan.jopt.member.unit.hours.IDutyHours idh) : 
                base(str, idh, (int) idh.getTimeWindow().getDuration().getSeconds(), 1) {
            this.onlyScheduledInCompany = false;
            this.isSchedulableOutsideWorkingsHoursStart = false;
            this.isSchedulableOutsideWorkingsHoursEnd = false;
            this.overwritingRouteTermination = false;
            this.timeAdjustableAnchor = false;
        }
        
        // Passes the window's Duration as the visit duration and skips both the length check and
        // the duty-hours flag call of the four-argument constructor; the extendable subclass
        // builds through this one.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PillarEventNode(string str, global::com.draravan.jopt.member.unit.hours.IOpeningHours ioh) : 
                base(str, ioh, ((global::com.draravan.jopt.member.unit.hours.IDutyHours)ioh).getTimeWindow().getDuration(), 1) {
            this.onlyScheduledInCompany = false;
            this.isSchedulableOutsideWorkingsHoursStart = false;
            this.isSchedulableOutsideWorkingsHoursEnd = false;
            this.overwritingRouteTermination = false;
            this.timeAdjustableAnchor = false;
        }
        
        // Removes every hard constraint implementing IConstraintResource, whatever resource it
        // names and however it was added, reports them to invokeDetachedResourceConstraints, then
        // clears both route-termination flags and the attached resource. Soft resource constraints
        // and other constraints stay.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void detachResourceConstraints() {
            // Collected into a list first, so removeAll below does not change getConstraints while
            // it is being streamed.
            global::java.util.List a = (global::java.util.List)((global::java.util.Collection)this.getConstraints()).stream().filter(new global::com.draravan.jopt.member.unit.node.@event.PillarEventNode.ResourceConstraintPredicate()).map(new global::com.draravan.jopt.member.unit.node.@event.PillarEventNode.ToResourceConstraintFunction()).filter(new global::com.draravan.jopt.member.unit.node.@event.PillarEventNode.HardResourceConstraintPredicate()).collect(global::java.util.stream.Collectors.toList());
            this.getConstraints().removeAll((global::java.util.Collection)a);
            // Called after removal here, while the id overload calls it before removal, so code
            // reading getConstraints in that callback sees different contents in the two cases.
            this.invokeDetachedResourceConstraints(a);
            // With false as first argument the attached-resource check is skipped, so this runs
            // whether or not attachedres is still set.
            this.setIsOverwritingRouteTermination(false, false);
            this.attachedres = null;
        }
        
        // Strips the resource id str from every hard resource constraint and takes off the node
        // only those left with no ids. The attached resource and both route-termination flags are
        // cleared even when no constraint named str.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void detachResourceConstraints(string str) {
            // The first collect gathers the hard resource constraints; the second stream then runs
            // removeResourceId on each, so str is removed from all of them, not only from those
            // returned. Example: A lists r1, B lists r1 and r2; with str r1 the result holds A
            // only, and B stays with r2.
            global::java.util.List a = (global::java.util.List)((global::java.util.Collection)(global::java.util.List)((global::java.util.Collection)this.getConstraints()).stream().filter(new global::com.draravan.jopt.member.unit.node.@event.PillarEventNode.ResourceConstraintCheckPredicate()).map(new global::com.draravan.jopt.member.unit.node.@event.PillarEventNode.CastToResourceConstraintFunction()).filter(new global::com.draravan.jopt.member.unit.node.@event.PillarEventNode.HardResourceConstraintCheckPredicate()).map(new global::com.draravan.jopt.member.unit.node.@event.PillarEventNode.IdentityResourceFunction()).collect(global::java.util.stream.Collectors.toList())).stream().filter(new global::com.draravan.jopt.member.unit.node.@event.PillarEventNode.RemoveResourceIdPredicate(str)).collect(global::java.util.stream.Collectors.toList());
            // Reported before removal, so the emptied constraints are still in getConstraints
            // during this call.
            this.invokeDetachedResourceConstraints(a);
            this.getConstraints().removeAll((global::java.util.Collection)a);
            this.setIsOverwritingRouteTermination(false, false);
            // Cleared unconditionally, even when the attached resource's id differs from str.
            this.attachedres = null;
        }
        
        // A pillar that overwrites route termination is always protected; otherwise the base
        // decides.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool isAutoFilterProtected() {
            if (this.overwritingRouteTermination) {
                return true;
            }
            return base.isAutoFilterProtected();
        }
        
        public virtual bool isOnlyScheduledInCompany() {
            return this.onlyScheduledInCompany;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override global::com.draravan.jopt.member.unit.IOptimizationElement.OptimizationElementFlavour getFlavour() {
            return global::com.draravan.jopt.member.unit.IOptimizationElement.OptimizationElementFlavour.PillarInstance;
        }
        
        public override bool isPillarNode() {
            return true;
        }
        
        public virtual bool isResourceAttached() {
            if (this.attachedres != null) {
                return true;
            }
            return false;
        }
        
        // Equal only to an object of the exact same runtime type with an equal id string; a node
        // whose own id is null equals nothing, itself included.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool equals(object obj) {
            if (obj == null) {
                return false;
            }
            // Exact type match, so a PillarEventNode never equals a PillarExtenbdableEventNode
            // with the same id, nor the reverse.
            if (((object) this).GetType() != obj.GetType()) {
                return false;
            }
            if (this.getId() == null) {
                return false;
            }
            // equals is called on obj's id with this node's id, known non-null here, as the
            // argument.
            return global::java.lang.String.instancehelper_equals(((global::com.draravan.jopt.member.unit.IOptimizationElement) obj).getId(), this.getId());
        }
        
        // Hash of the id when present, matching equals; without an id it falls back to the hash of
        // the latitude's decimal string, and such a node equals nothing anyway.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override int hashCode() {
            if (this.getId() != null) {
                return global::java.lang.String.instancehelper_hashCode(this.getId());
            }
            return global::java.lang.String.instancehelper_hashCode(global::java.lang.Double.toString(this.getLatitude()));
        }
        
        public virtual bool isSchedulableBeforeWorkingHours() {
            return this.isSchedulableOutsideWorkingsHoursStart;
        }
        
        public virtual bool isSchedulableAfterWorkingHours() {
            return this.isSchedulableOutsideWorkingsHoursEnd;
        }
        
        // Reports only the route-termination flag under a second name.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual bool isOverwritingRouteStartOrTermination() {
            return this.isOverwritingRouteTermination();
        }
        
        public virtual bool isTimeAdjustableAnchor() {
            return this.timeAdjustableAnchor;
        }
        
        // No pillar reports a real geographic location, including the extendable subclass, which
        // does not override this.
        public override bool hasRealGeoLocation() {
            return false;
        }
        
        // Deserialization constructor; it assigns no fields itself and only forwards to the base.
        [global::IKVM.Attributes.HideFromJava]
        protected PillarEventNode(global::System.Runtime.Serialization.SerializationInfo a, global::System.Runtime.Serialization.StreamingContext b) : 
                base(a, b) {
        }
        
        // Filter adapter passing isHardBindingResource to the stream in attachResource; and, or
        // and negate use the Predicate interface's default behavior.
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class HardBindingResourcePredicate : global::java.util.function.Predicate {
            
            internal HardBindingResourcePredicate() {
            }
            
            public bool test(object a) {
                return global::com.draravan.jopt.member.unit.node.@event.PillarEventNode.isHardBindingResource((global::com.draravan.jopt.member.unit.condition.IConstraint) a);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate and(global::java.util.function.Predicate a) {
                return global::java.util.function.Predicate.and_impl2(this, a);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate negate() {
                return global::java.util.function.Predicate.negate_impl0(this);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate or(global::java.util.function.Predicate a) {
                return global::java.util.function.Predicate.or_impl2(this, a);
            }
        }
        
        // Filter adapter for isResourceConstraint in the no-argument detach.
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class ResourceConstraintPredicate : global::java.util.function.Predicate {
            
            internal ResourceConstraintPredicate() {
            }
            
            public bool test(object a) {
                return global::com.draravan.jopt.member.unit.node.@event.PillarEventNode.isResourceConstraint((global::com.draravan.jopt.member.unit.condition.IConstraint) a);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate and(global::java.util.function.Predicate a) {
                return global::java.util.function.Predicate.and_impl2(this, a);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate negate() {
                return global::java.util.function.Predicate.negate_impl0(this);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate or(global::java.util.function.Predicate a) {
                return global::java.util.function.Predicate.or_impl2(this, a);
            }
        }
        
        // Map adapter applying the IConstraintResource cast after ResourceConstraintPredicate has
        // passed the element.
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class ToResourceConstraintFunction : global::java.util.function.Function {
            
            internal ToResourceConstraintFunction() {
            }
            
            public object apply(object a) {
                return global::com.draravan.jopt.member.unit.node.@event.PillarEventNode.toResourceConstraint((global::com.draravan.jopt.member.unit.condition.IConstraint) a);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function a) {
                return global::java.util.function.Function.compose_impl1(this, a);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function a) {
                return global::java.util.function.Function.andThen_impl1(this, a);
            }
        }
        
        // Filter adapter keeping hard resource constraints in the no-argument detach.
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class HardResourceConstraintPredicate : global::java.util.function.Predicate {
            
            internal HardResourceConstraintPredicate() {
            }
            
            public bool test(object a) {
                return global::com.draravan.jopt.member.unit.node.@event.PillarEventNode.isHardResourceConstraint((global::com.draravan.jopt.member.unit.condition.resource.IConstraintResource) a);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate and(global::java.util.function.Predicate a) {
                return global::java.util.function.Predicate.and_impl2(this, a);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate negate() {
                return global::java.util.function.Predicate.negate_impl0(this);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate or(global::java.util.function.Predicate a) {
                return global::java.util.function.Predicate.or_impl2(this, a);
            }
        }
        
        // Type filter adapter for the detach overload taking an id.
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class ResourceConstraintCheckPredicate : global::java.util.function.Predicate {
            
            internal ResourceConstraintCheckPredicate() {
            }
            
            public bool test(object a) {
                return global::com.draravan.jopt.member.unit.node.@event.PillarEventNode.isResourceConstraintCheck((global::com.draravan.jopt.member.unit.condition.IConstraint) a);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate and(global::java.util.function.Predicate a) {
                return global::java.util.function.Predicate.and_impl2(this, a);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate negate() {
                return global::java.util.function.Predicate.negate_impl0(this);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate or(global::java.util.function.Predicate a) {
                return global::java.util.function.Predicate.or_impl2(this, a);
            }
        }
        
        // Cast adapter for the id overload, placed after the type filter so it only sees
        // IConstraintResource elements.
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class CastToResourceConstraintFunction : global::java.util.function.Function {
            
            internal CastToResourceConstraintFunction() {
            }
            
            public object apply(object a) {
                return global::com.draravan.jopt.member.unit.node.@event.PillarEventNode.castToResourceConstraint((global::com.draravan.jopt.member.unit.condition.IConstraint) a);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function a) {
                return global::java.util.function.Function.compose_impl1(this, a);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function a) {
                return global::java.util.function.Function.andThen_impl1(this, a);
            }
        }
        
        // Hard-constraint filter adapter for the id overload.
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class HardResourceConstraintCheckPredicate : global::java.util.function.Predicate {
            
            internal HardResourceConstraintCheckPredicate() {
            }
            
            public bool test(object a) {
                return global::com.draravan.jopt.member.unit.node.@event.PillarEventNode.isHardResourceConstraintCheck((global::com.draravan.jopt.member.unit.condition.resource.IConstraintResource) a);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate and(global::java.util.function.Predicate a) {
                return global::java.util.function.Predicate.and_impl2(this, a);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate negate() {
                return global::java.util.function.Predicate.negate_impl0(this);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate or(global::java.util.function.Predicate a) {
                return global::java.util.function.Predicate.or_impl2(this, a);
            }
        }
        
        // Identity map adapter; the element passes through unchanged.
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class IdentityResourceFunction : global::java.util.function.Function {
            
            internal IdentityResourceFunction() {
            }
            
            public object apply(object a) {
                return global::com.draravan.jopt.member.unit.node.@event.PillarEventNode.identityResource((global::com.draravan.jopt.member.unit.condition.resource.IConstraintResource) a);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function a) {
                return global::java.util.function.Function.compose_impl1(this, a);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function a) {
                return global::java.util.function.Function.andThen_impl1(this, a);
            }
        }
        
        // Applies removeResourceId with the id captured at construction; each test call changes
        // the constraint it is given, not only the stream's result.
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class RemoveResourceIdPredicate : global::java.util.function.Predicate {
            
            /// <summary>
            /// Id to strip, fixed for the predicate's lifetime.
            /// </summary>
            private readonly string resourceId;
            
            internal RemoveResourceIdPredicate(string a) {
                this.resourceId = a;
            }
            
            public bool test(object a) {
                return global::com.draravan.jopt.member.unit.node.@event.PillarEventNode.removeResourceId(this.resourceId, (global::com.draravan.jopt.member.unit.condition.resource.IConstraintResource) a);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate and(global::java.util.function.Predicate a) {
                return global::java.util.function.Predicate.and_impl2(this, a);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate negate() {
                return global::java.util.function.Predicate.negate_impl0(this);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate or(global::java.util.function.Predicate a) {
                return global::java.util.function.Predicate.or_impl2(this, a);
            }
        }
        
        // Filter adapter used by addConstraint to find an existing hard BindingResourceConstraint.
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class HardBindingConstraintPredicate : global::java.util.function.Predicate {
            
            internal HardBindingConstraintPredicate() {
            }
            
            public bool test(object a) {
                return global::com.draravan.jopt.member.unit.node.@event.PillarEventNode.isHardBindingConstraint((global::com.draravan.jopt.member.unit.condition.IConstraint) a);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate and(global::java.util.function.Predicate a) {
                return global::java.util.function.Predicate.and_impl2(this, a);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate negate() {
                return global::java.util.function.Predicate.negate_impl0(this);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate or(global::java.util.function.Predicate a) {
                return global::java.util.function.Predicate.or_impl2(this, a);
            }
        }
    }
}

namespace com.draravan.jopt.member.unit.node.@event {

    /// <summary>
    /// Pillar whose window end can be moved after creation; built from opening hours alone, its
    /// starting visit duration is the whole window, and it reports a visit duration that does not
    /// depend on the route.
    /// </summary>
    [global::IKVM.Attributes.Implements(new string[] {
      "com.draravan.jopt.member.unit.node.event.IPillarExtendableNode"})]
    [global::System.Serializable]
    public class PillarExtenbdableEventNode : global::com.draravan.jopt.member.unit.node.@event.PillarEventNode, global::com.draravan.jopt.member.unit.node.@event.IPillarExtendableNode, IPillarNode, INode, global::com.draravan.jopt.member.unit.IOptimizationElement, global::java.io.Serializable.__Interface {
        
        // Java serialization version tag for this subclass's serialized form.
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
        private const long serialVersionUID = -4500346258855327941L;
        
        // Has no body; any call to it runs this class's static constructor first.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public static void InitializeExtendableType() {
        }
        
        // Calls PillarEventNode's hook so that class's static constructor, and through it
        // EventNode's, runs before this one finishes.
        [global::IKVM.Attributes.HideFromJava]
        static PillarExtenbdableEventNode() {
            global::com.draravan.jopt.member.unit.node.@event.PillarEventNode.EnsureInitialized3();
        }
        
        // Uses the two-argument opening-hours constructor: no length check, visit duration taken
        // from the window.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PillarExtenbdableEventNode(string str, global::com.draravan.jopt.member.unit.hours.IOpeningHours ioh) : 
                base(str, ioh) {
        }
        
        // Sets l, in milliseconds, as the new end of the first duty-hours entry and resets the
        // visit duration to run from that entry's begin to l. Only index 0 is read or written;
        // other entries keep their windows.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void extendEndMillis(long l) {
            // Seconds come from dividing each millisecond value by 1000 separately, truncating
            // both. Example: begin 3,600,000 and l 10,800,000 give 10,800 minus 3,600, so 7,200.
            // An l before begin yields a negative value, which is passed on as is.
            int a = (int) (l / 1000L - ((global::com.draravan.jopt.member.unit.hours.IDutyHours) ((AbstractNode) this).getDutyHours().get(0)).getTimeWindow().getHoursBeginInMillis() / 1000L);
            // Set before the window end changes; both steps read the same begin value from the
            // window.
            this.setVisitDuration(a);
            ((global::com.draravan.jopt.member.unit.hours.IDutyHours) ((AbstractNode) this).getDutyHours().get(0)).getTimeWindow().setHoursEndInMillis(l);
        }
        
        // The visit duration does not vary with the route, so it stays the value set by
        // construction or extendEndMillis.
        public override bool hasRouteDependentVisitDuration() {
            return false;
        }
        
        // Deserialization constructor that only forwards to the base.
        [global::IKVM.Attributes.HideFromJava]
        protected PillarExtenbdableEventNode(global::System.Runtime.Serialization.SerializationInfo a, global::System.Runtime.Serialization.StreamingContext b) : 
                base(a, b) {
        }
    }
}
