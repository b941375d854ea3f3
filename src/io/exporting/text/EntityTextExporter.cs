/*
 * Writes an entity as plain text: the container and its entity are checked for null, and then the
 * entity's own string form is printed as one line to the caller's stream. The writer is flushed
 * but not closed, so the stream stays with the caller.
 */
using System;
using System.Runtime.Serialization;

namespace com.draravan.jopt.io.exporting.text
{
    [Serializable]
    [global::IKVM.Attributes.Implements(new string[] {
    "com.draravan.jopt.io.exporting.IEntityExporter"})]
    public class EntityTextExporter : global::java.lang.Object, IEntityExporter, IExporter, global::java.io.Serializable.__Interface, global::System.Runtime.Serialization.ISerializable
    {
        private const global::System.Int64 serialVersionUID = -8139014315030844476L;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual global::System.Boolean export(global::com.draravan.jopt.io.shared.IEntityContainer iec, global::java.io.OutputStream os)
        {
            if (iec == null)
            {
                // A null container or a container with a null entity throws before anything is
                // written.
                throw new global::java.lang.IllegalStateException("The entity container can not be null.");
            }
            global::com.draravan.jopt.member.bucket.entity.IEntity entity = iec.getEntity();
            if (entity == null)
            {
                throw new global::java.lang.IllegalStateException("The entity in the provided container can not be null.");
            }
            global::java.io.PrintWriter pWriter = new global::java.io.PrintWriter(os);
            // println(Object) prints the entity's toString result, so the entity class fully
            // decides the output format.
            pWriter.println((global::System.Object)entity);
            pWriter.flush();
            // As in any PrintWriter use, write errors are recorded rather than thrown, so true is
            // returned regardless.
            return true;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public EntityTextExporter()
        {
        }

        // Accepted for the exporter interface, but this exporter has no title and ignores the
        // value.
        public virtual void setTitle(global::System.String str)
        {
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Bridge)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public virtual global::System.Boolean export(global::System.Object obj, global::java.io.OutputStream os)
        {
            // Any argument that is not an IEntityContainer fails this cast.
            return export((global::com.draravan.jopt.io.shared.IEntityContainer)obj, os);
        }

        [global::System.Security.SecurityCritical]
        [global::IKVM.Attributes.HideFromJava]
        protected virtual void GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ikvm.@internal.Serialization.writeObject((global::System.Object)this, info);
        }

        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            this.GetObjectData(info, context);
        }

        [global::IKVM.Attributes.HideFromJava]
        protected EntityTextExporter(SerializationInfo info, StreamingContext context)
        {
            // Fields are restored by the runtime serialization helper, not by the public
            // constructor.
            global::ikvm.@internal.Serialization.readObject((global::System.Object)this, info);
        }
    }
}
