// Stand-in for the ghost interface java.io.Serializable (Java class library, as IKVM shows it), our own code on .NET.
#pragma warning disable

namespace java.io {
    // Ghost interface: a reference to an object that Java may serialize.
    public partial struct Serializable {
        public object __ref;

        public partial interface __Interface { }

        public static Serializable Cast(object o) {
            if (o != null && !(o is __Interface) && !(o is string) && !(o is global::System.Array) && !(o is global::System.Exception) && !o.GetType().IsSerializable)
                throw new global::java.lang.ClassCastException(o.GetType().FullName + " cannot be cast to java.io.Serializable");
            return new Serializable { __ref = o };
        }
    }
}
