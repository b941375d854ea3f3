/*
 * Holds one primary zone code plus a list of extra codes, exposed through plain getters and
 * setters with no matching logic of its own. The primary code is set after construction with
 * setCode. Extra codes accumulate in a list that the default constructor creates. Serialization is
 * bridged to IKVM's Java-side reader and writer, as in AbstractZoneCodeConstraint.
 */
namespace com.draravan.jopt.member.unit.condition.workinghour.zone
{
    [global::IKVM.Attributes.Implements(new string[] { "com.draravan.jopt.member.unit.condition.workinghour.zone.IZoneCodeQualification" })]
    [global::IKVM.Attributes.Signature("<Z::Lcom/draravan/jopt/member/unit/condition/workinghour/zone/IZoneCode;>Ljava/lang/Object;Lc" +
        "om/draravan/jopt/member/unit/condition/workinghour/zone/IZoneCodeQualification<TZ;>;")]
    [global::System.Serializable]
    public abstract class AbstractZoneCodeQualification : global::java.lang.Object, IZoneCodeQualification, IQualification, global::java.io.Serializable.__Interface, global::System.Runtime.Serialization.ISerializable
    {
        [global::IKVM.Attributes.Signature("(TZ;)V")]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void addExtraCode(IZoneCode izc)
	    {
		    // There is no null check here, so a null argument becomes an entry in the list that
		    // getExtaCodes returns.
		    extraCodes.add((object)izc);
	    }

        [global::IKVM.Attributes.Signature("()TZ;")]
        public virtual IZoneCode getCode()
        {
	        // Returns null until setCode has been called, including straight after the default
	        // constructor.
	        return myCode;
        }

        [global::IKVM.Attributes.Signature("()Ljava/util/List<TZ;>;")]
        public virtual global::java.util.List getExtaCodes()
	    {
		    // Returns the backing list itself, so a caller that modifies it changes this
		    // qualification's extra codes.
		    return extraCodes;
	    }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AbstractZoneCodeQualification()
	    {
		    // Only this constructor creates the list. The serialization constructor relies on the
		    // stream to supply it.
		    extraCodes = new global::java.util.ArrayList();
	    }

        [global::IKVM.Attributes.Signature("(TZ;)V")]
        public virtual void setCode(IZoneCode izc)
        {
            myCode = izc;
        }

        [global::IKVM.Attributes.HideFromJava]
        [global::System.Security.SecurityCritical]
        protected virtual void GetObjectData(global::System.Runtime.Serialization.SerializationInfo context, global::System.Runtime.Serialization.StreamingContext __1)
        {
            global::ikvm.@internal.Serialization.writeObject(this, context);
        }

        [global::System.Security.SecurityCritical]
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo context, global::System.Runtime.Serialization.StreamingContext streamingContext)
        {
            this.GetObjectData(context, streamingContext);
        }

        [global::IKVM.Attributes.HideFromJava]
        protected AbstractZoneCodeQualification(global::System.Runtime.Serialization.SerializationInfo context, global::System.Runtime.Serialization.StreamingContext __1)
	    {
		    global::ikvm.@internal.Serialization.readObject(this, context);
	    }

        // Java serialization checks this tag when reading, so changing it breaks reading of
        // previously written instances.
        private const long serialVersionUID = 1497068917647443651L;
        [global::IKVM.Attributes.Signature("TZ;")]
        private IZoneCode myCode;
        [global::IKVM.Attributes.Signature("Ljava/util/List<TZ;>;")]
        private global::java.util.List extraCodes;
    }
}
