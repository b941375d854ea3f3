/*
 * Stores a list of zone codes and a hard/soft flag for a working-hours constraint. It decides
 * whether a node satisfies the constraint in two steps: a subclass supplies the node's zone
 * qualification, and the same subclass matches that qualification against the stored codes. Codes
 * arrive one at a time through addZoneCode, which skips nulls, or as a whole list through
 * setCodes. Scoring and penalties are left entirely to subclasses. .NET serialization is routed
 * through IKVM's Java serialization support.
 */
namespace com.draravan.jopt.member.unit.condition.workinghour.zone
{
    [global::IKVM.Attributes.Implements(new string[] { "com.draravan.jopt.member.unit.condition.workinghour.zone.IZoneCodeConstraint" })]
    [global::IKVM.Attributes.Signature("<Z::Lcom/draravan/jopt/member/unit/condition/workinghour/zone/IZoneCode;Q::Lcom/draravan/jopt/member/un" +
        "it/condition/workinghour/zone/IZoneCodeQualification<TZ;>;>Ljava/lang/Object;Lcom" +
        "/draravan/jopt/member/unit/condition/workinghour/zone/IZoneCodeConstraint<TZ;TQ;>;")]
    [global::System.Serializable]
    public abstract class AbstractZoneCodeConstraint : global::java.lang.Object, IZoneCodeConstraint, IWorkingHoursLevelConstraint, IConstraint, global::java.io.Serializable.__Interface, global::System.Runtime.Serialization.ISerializable
    {
        // Supplies the zone qualification for a node. isSatisfied treats an empty Optional as not
        // satisfied, so a node without a qualification never passes.
        [global::IKVM.Attributes.HideFromJava(global::IKVM.Attributes.HideFromJavaFlags.Reflection | global::IKVM.Attributes.HideFromJavaFlags.StackWalk | global::IKVM.Attributes.HideFromJavaFlags.StackTrace)]
        public abstract global::java.util.Optional getNodeZoneQualification(global::com.draravan.jopt.member.unit.node.INode p0);

        // isSatisfied passes the list from getZoneCodes here, so a subclass that overrides
        // getZoneCodes also changes what is matched.
        [global::IKVM.Attributes.HideFromJava(global::IKVM.Attributes.HideFromJavaFlags.Reflection | global::IKVM.Attributes.HideFromJavaFlags.StackWalk | global::IKVM.Attributes.HideFromJavaFlags.StackTrace)]
        public abstract bool matchZoneCodes(IZoneCodeQualification p0, global::java.util.List p1);

        [global::IKVM.Attributes.HideFromJava(global::IKVM.Attributes.HideFromJavaFlags.Reflection | global::IKVM.Attributes.HideFromJavaFlags.StackWalk | global::IKVM.Attributes.HideFromJavaFlags.StackTrace)]
        public abstract global::com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.IEntityRestrictionResult assessConstraint(global::com.draravan.jopt.member.bucket.entity.IEntity p0, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute p1, global::com.draravan.jopt.member.unit.node.INode p2, global::com.draravan.jopt.assessment.costadjustment.ICostAdjuster p3, global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor p4, global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider p5, bool p6);

        [global::IKVM.Attributes.HideFromJava(global::IKVM.Attributes.HideFromJavaFlags.Reflection | global::IKVM.Attributes.HideFromJavaFlags.StackWalk | global::IKVM.Attributes.HideFromJavaFlags.StackTrace)]
        public abstract global::System.String getTitle();

        [global::IKVM.Attributes.HideFromJava(global::IKVM.Attributes.HideFromJavaFlags.Reflection | global::IKVM.Attributes.HideFromJavaFlags.StackWalk | global::IKVM.Attributes.HideFromJavaFlags.StackTrace)]
        public abstract global::java.util.Optional matchCodesAndPenalize(IZoneCodeQualification p0, global::java.util.List p1, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute p2, global::com.draravan.jopt.assessment.costadjustment.ICostAdjuster p3, global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider p4, bool p5);

        [global::IKVM.Attributes.Signature("(TZ;)V")]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void addZoneCode(IZoneCode izc)
        {
            // A null argument is dropped silently, so this method never puts a null into the list.
            // A list installed through setCodes may still contain one.
            if (izc == (IZoneCode)null)
                return;

            postCodes.add((object)izc);
        }
        
        // Returns the backing list itself, not a copy. Changes the caller makes show up in
        // hasMembers and isSatisfied.
        [global::IKVM.Attributes.Signature("()Ljava/util/List<TZ;>;")]
        public virtual global::java.util.List getZoneCodes()
        {
            return postCodes;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AbstractZoneCodeConstraint()
        {
            // A new constraint starts soft with an empty, growable list. setIsHard and setCodes
            // can change both later.
            hud = false;
            postCodes = new global::java.util.ArrayList();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual bool hasMembers()
        {
            // Reads through getZoneCodes rather than the field, so an override decides what counts
            // as members. One held code is enough to return true.
            if (!getZoneCodes().isEmpty())
                return true;
            else
                return false;
        }

        public virtual void setIsHard(bool b)
        {
            int num = b ? 1 : 0;
            hud = num != 0;
        }

        public virtual bool isHard()
        {
            return hud;
        }

        [global::IKVM.Attributes.Signature("(Ljava/util/List<TZ;>;)V")]
        public virtual void setCodes(global::java.util.List l)
        {
            // Adopts the caller's list by reference, so later addZoneCode calls append to that
            // same list. The list must support add for addZoneCode to keep working.
            postCodes = l;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual bool isSatisfied(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, global::com.draravan.jopt.member.unit.node.INode @in, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler)
        {
            global::java.util.Optional optional;
            // When the node has no qualification, the result is false and matchZoneCodes is never
            // called. Otherwise the wrapped qualification and the current code list go to
            // matchZoneCodes, and its answer is returned unchanged.
            if ((optional = this.getNodeZoneQualification(@in)).isPresent())
                return this.matchZoneCodes((IZoneCodeQualification)optional.get(), this.getZoneCodes());
            else
                return false;
        }

        [global::IKVM.Attributes.HideFromJava]
        [global::System.Security.SecurityCritical]
        protected virtual void GetObjectData(global::System.Runtime.Serialization.SerializationInfo context, global::System.Runtime.Serialization.StreamingContext __1)
	    {
		    // Hands the .NET request to IKVM's Java-side writer, so the fields are stored in Java
		    // serialization form. The explicit interface method below forwards here so that
		    // subclasses can override this method.
		    global::ikvm.@internal.Serialization.writeObject(this, context);
	    }

        [global::System.Security.SecurityCritical]
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo context, global::System.Runtime.Serialization.StreamingContext streamingContext)
        {
	        this.GetObjectData(context, streamingContext);
        }

        [global::IKVM.Attributes.HideFromJava]
        protected AbstractZoneCodeConstraint(global::System.Runtime.Serialization.SerializationInfo context, global::System.Runtime.Serialization.StreamingContext __1)
	    {
		    // Fields come only from the stream, because the public constructor does not run on
		    // this path.
		    global::ikvm.@internal.Serialization.readObject(this, context);
	    }

        // Java serialization checks this tag when reading, so changing it makes previously written
        // instances unreadable.
        private const long serialVersionUID = 2866257057542011574L;
        private bool hud;
        [global::IKVM.Attributes.Signature("Ljava/util/List<TZ;>;")]
        private global::java.util.List postCodes;
    }
}
