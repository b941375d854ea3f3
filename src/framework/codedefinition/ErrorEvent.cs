/*
 * Holds one ErrorCode together with the exception that came with it, as a single event object. The
 * object serves as IErrorEvent through its typed getters and as IInfoEvent through a bridge that
 * returns the code as IInfoCode.
 */
namespace com.draravan.jopt.framework.codedefinition
{
    using System.Runtime.CompilerServices;

    [global::IKVM.Attributes.SourceFile("ErrorEvent.java")]
    [global::IKVM.Attributes.Implements(new string[] {
        "com.draravan.jopt.framework.codedefinition.IErrorEvent"})]
    public class ErrorEvent : java.lang.Object, IErrorEvent, IInfoEvent
    {
        #region Fields
        private ErrorCode code;
        private global::System.Exception cause;
        #endregion
        #region Constructors
        // Neither argument is checked, so null is stored as given and later returned by getCode or
        // getCause.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorEvent(ErrorCode ec, global::System.Exception t)
        {
            this.code = ec;
            this.cause = t;
        }
        #endregion
        #region Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string toString()
        {
            // %s formats each argument with its toString; for an enum constant that is its name. A
            // null cause prints as null, so an event without an exception reads
            // ErrorEvent(PILLAR_DROP_NOTOK_LATE, null).
            return java.lang.String.format("ErrorEvent(%s, %s)", new object[] { code, cause });
        }
        #endregion
        #region Properties
        public virtual ErrorCode getCode()
        {
            return code;
        }
        public virtual global::System.Exception getCause()
        {
            return cause;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public virtual IInfoCode GetInfoCode()
        {
            return getCode();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        IInfoCode IInfoEvent.getCode()
        {
            return GetInfoCode();
        }
        #endregion
    }
}
