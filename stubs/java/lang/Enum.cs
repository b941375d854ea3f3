// Stand-in for java.lang.Enum (Java class library), our own code on .NET.
#pragma warning disable

namespace java.lang {
    // Base of Java enum classes: each constant is an instance with a name and an ordinal.
    public abstract partial class Enum : Object, Comparable, global::java.io.Serializable.__Interface {
        private readonly string _name;
        private readonly int _ordinal;

        protected Enum(string name, int ordinal) { _name = name; _ordinal = ordinal; }

        public string name() => _name;
        public int ordinal() => _ordinal;
        public override string toString() => _name;
        public sealed override bool equals(object o) => ReferenceEquals(this, o);
        public sealed override int hashCode() => base.hashCode();

        public int compareTo(object o) {
            var e = (Enum)o;
            if (enumClass(e.GetType()) != enumClass(GetType())) throw new ClassCastException();
            return _ordinal - e._ordinal;
        }

        // The enum class itself, also for constants with their own subclass.
        private static global::System.Type enumClass(global::System.Type t) {
            while (t.BaseType != typeof(Enum)) t = t.BaseType;
            return t;
        }
        int global::System.IComparable.CompareTo(object o) => compareTo(o);

        public static Enum valueOf(Class enumType, string name) {
            if (name == null) throw new NullPointerException("Name is null");
            var constants = enumType.getEnumConstants() ?? throw new IllegalArgumentException(enumType.getName() + " is not an enum class");
            foreach (Enum e in constants) if (e._name == name) return e;
            throw new IllegalArgumentException("No enum constant " + enumType.getName().Replace('$', '.') + "." + name);
        }
    }
}
