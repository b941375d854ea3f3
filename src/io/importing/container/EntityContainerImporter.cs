/*
 * Reads one serialized entity container from a byte stream through Java object deserialization,
 * with a class filter limiting which classes the stream may hold. read wraps the input in an
 * object stream, installs the filter, reads a single object, keeps it in a field and returns it in
 * an Optional. getEntityContainer later hands back that kept value. I/O failures, refused classes
 * and classes that cannot be found are logged and turned into an empty Optional. The remaining
 * members let the importer itself be serialized on both the Java and .NET sides.
 */
namespace com.draravan.jopt.io.importing.container {
    [global::IKVM.Attributes.Implements(new string[] { "com.draravan.jopt.io.importing.IEntityImporter" })]
    [global::java.lang.Deprecated]
    [global::IKVM.Attributes.SourceFile(null)]
    [global::System.Serializable]
    [global::System.Obsolete]
    public class EntityContainerImporter : global::java.lang.Object, global::com.draravan.jopt.io.importing.IEntityImporter, global::com.draravan.jopt.io.importing.IImporter, global::java.io.Serializable.__Interface, global::System.Runtime.Serialization.ISerializable {
        
        private const long serialVersionUID = 1258395079018314355L;

        // The classes a stored container is made of: the library's own, and those of the Java library and packages its
        // entities hold. Any other class in the stream is refused before an instance of it is made.
        private const string CONTAINER_CLASSES = "com.draravan.jopt.**;java.**;javax.measure.**;tec.**;com.google.common.**;org.apache.commons.lang3.tuple.*;org.apache.logging.log4j.**;!*";
        
        // The container from the last read that got past the cast. It is null until then, and a
        // later failed read leaves the earlier value in place.
        private global::com.draravan.jopt.io.shared.IEntityContainer readInEntityContainer;
        
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
        private static global::org.apache.logging.log4j.Logger errorlogger;
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public static void EnsureInitialized() {
        }
        
        [global::java.lang.Deprecated]
        [global::System.Obsolete]
        private void setReadInEntityContainer(global::com.draravan.jopt.io.shared.IEntityContainer a) {
            this.readInEntityContainer = a;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public EntityContainerImporter() {
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::java.lang.Deprecated]
        [global::System.Obsolete]
        [global::IKVM.Attributes.Signature("(Ljava/io/InputStream;)Ljava/util/Optional<Lcom/draravan/jopt/io/shared/IEntityContainer;>;")]
        public virtual global::java.util.Optional read(global::java.io.InputStream @is) {
            try {
                // The constructor already reads the stream header, so a bad or empty stream throws
                // an IOException here, outside the inner try, and the outer handler returns empty.
                global::java.io.ObjectInputStream i = new global::java.io.ObjectInputStream(@is);
                // Lets the finally block tell a normal exit from a failing one, so that a failure
                // while closing never hides the first exception.
                global::System.Exception primaryException = null;
                try {
                    // The filter must be set before anything is read. A refused class makes
                    // readObject throw an IOException, which the outer handler turns into an empty
                    // result.
                    i.setObjectInputFilter(global::java.io.ObjectInputFilter.Config.createFilter(CONTAINER_CLASSES));
                    // An object that is not a container throws a cast exception here. No handler
                    // in this method catches it, so it reaches the caller.
                    global::com.draravan.jopt.io.shared.IEntityContainer r = (global::com.draravan.jopt.io.shared.IEntityContainer)i.readObject();
                    this.setReadInEntityContainer(r);
                    // A stream that holds a null reference gives an empty Optional rather than a
                    // failure.
                    return global::java.util.Optional.ofNullable((object)r);
                } catch (global::System.Exception ex) {
                    primaryException = ex;
                    throw;
                } finally {
                    if (primaryException == null) {
                        // Closing the object stream also closes the caller's input stream. On the
                        // normal path, a failure here reaches the outer handler as an IOException.
                        i.close();
                    } else {
                        try {
                            i.close();
                        } catch (global::System.Exception closeException) {
                            // The close failure is attached to the first exception, which is then
                            // rethrown unchanged.
                            global::java.lang.Throwable.instancehelper_addSuppressed(primaryException, closeException);
                        }
                    }
                }
            } catch (global::java.io.IOException ex) {
                // Covers corrupt data, refused classes and close failures alike. The caller sees
                // only an empty result.
                errorlogger.error((object)ex);
                return global::java.util.Optional.empty();
            } catch (global::java.lang.ClassNotFoundException ex) {
                errorlogger.error((object)ex);
                return global::java.util.Optional.empty();
            }
        }
        
        [global::java.lang.Deprecated]
        [global::System.Obsolete]
        [global::IKVM.Attributes.Signature("()Lcom/draravan/jopt/io/shared/IEntityContainer;")]
        public virtual global::com.draravan.jopt.io.shared.IEntityContainer getEntityContainer() {
            // Returns null if no read has yet produced a container.
            return this.readInEntityContainer;
        }

        static EntityContainerImporter() {
            // The logger is tied to this class and is shared by every instance.
            errorlogger = global::org.apache.logging.log4j.LogManager.getLogger(global::ikvm.@internal.ClassLiteral<EntityContainerImporter>.Value);
        }
        
        [global::IKVM.Attributes.HideFromJava]
        public static implicit operator global::java.io.Serializable(global::com.draravan.jopt.io.importing.container.EntityContainerImporter o) {
            // Wraps the importer in a proxy object so it can be passed where the Java serializable
            // type is expected.
            global::java.io.Serializable proxy = new global::java.io.Serializable();
            proxy.@__ref = o;
            return proxy;
        }
        
        [global::IKVM.Attributes.HideFromJava]
        [global::System.Security.SecurityCritical]
        protected virtual void GetObjectData(global::System.Runtime.Serialization.SerializationInfo p0, global::System.Runtime.Serialization.StreamingContext p1) {
            // .NET serialization is handed to the Java serialization helper, so both sides write
            // the same state.
            global::ikvm.@internal.Serialization.writeObject(this, p0);
        }

        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo p0, global::System.Runtime.Serialization.StreamingContext p1) {
            this.GetObjectData(p0, p1);
        }

        [global::IKVM.Attributes.HideFromJava]
        protected EntityContainerImporter(global::System.Runtime.Serialization.SerializationInfo p0, global::System.Runtime.Serialization.StreamingContext p1) {
            // Restores the fields through the same Java helper that GetObjectData writes with.
            global::ikvm.@internal.Serialization.readObject(this, p0);
        }
    }
}
