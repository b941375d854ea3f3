// needs: java.lang part (members of java.lang the java.time/java.io stand-ins call; the lead deletes this file at the merge)
namespace java.lang {
    public partial class Object {
        public virtual string toString() => GetType().FullName;
        public virtual bool equals(object o) => ReferenceEquals(this, o);
        public virtual int hashCode() => global::System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
        public override string ToString() => toString();
        public override bool Equals(object o) => equals(o);
        public override int GetHashCode() => hashCode();
        public static string instancehelper_toString(object o) => o is Object j ? j.toString() : o.ToString();
        public static int instancehelper_hashCode(object o) {
            if (o is string s) { int h = 0; foreach (char c in s) h = unchecked(31 * h + c); return h; }
            return o.GetHashCode();
        }
    }
    public partial class Enum : Object {
        private readonly string n; private readonly int o;
        protected Enum(string name, int ordinal) { n = name; o = ordinal; }
        public string name() => n;
        public int ordinal() => o;
        public override string toString() => n;
    }
    public partial class Exception {
        public Exception() { }
        public Exception(string message) : base(message) { }
        public Exception(string message, Throwable cause) : base(message, cause) { }
        public Exception(Throwable cause) : base(cause?.Message, cause) { }
    }
    public partial class RuntimeException { public RuntimeException(string message) : base(message) { } }
    public partial class IllegalArgumentException { public IllegalArgumentException(string message) : base(message) { } }
    public partial class NullPointerException { public NullPointerException() { } }
    public partial class Double { public static string toString(double d) => d.ToString("R", global::System.Globalization.CultureInfo.InvariantCulture); }
}
