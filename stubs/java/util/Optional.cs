// Stand-in for java.util.Optional, OptionalInt, OptionalLong and OptionalDouble (Java class library), our own code on .NET.
#pragma warning disable
using java.util.function;

namespace java.util {
    public partial class Optional : java.lang.Object {
        private static readonly Optional EMPTY = new Optional(null);
        private readonly object value;
        private Optional(object value) { this.value = value; }
        public static Optional empty() => EMPTY;
        public static Optional of(object value) => new Optional(value ?? throw new java.lang.NullPointerException());
        public static Optional ofNullable(object value) => value == null ? EMPTY : new Optional(value);
        public bool isPresent() => value != null;
        public object get() => value ?? throw new NoSuchElementException("No value present");
        public void ifPresent(Consumer c) { if (value != null) c.accept(value); }
        /// <summary>
        /// When empty, f is never touched, so a null f passes here; Java's map throws
        /// NullPointerException for a null mapper even when empty.
        /// </summary>
        public Optional map(Function f) => value == null ? EMPTY : ofNullable(f.apply(value));
        public Optional flatMap(Function f) => value == null ? EMPTY : (Optional)f.apply(value) ?? throw new java.lang.NullPointerException();
        public object orElse(object other) => value ?? other;
        public object orElseGet(Supplier s) => value ?? s.get();
        public override bool equals(object o) => ReferenceEquals(o, this) || o is Optional p && J.Equal(value, p.value);
        public override int hashCode() => J.Hash(value);
        public override string toString() => value == null ? "Optional.empty" : "Optional[" + J.Str(value) + "]";
    }

    public partial class OptionalInt : java.lang.Object {
        private static readonly OptionalInt EMPTY = new OptionalInt(false, 0);
        private readonly bool present;
        private readonly int value;
        private OptionalInt(bool present, int value) { this.present = present; this.value = value; }
        public static OptionalInt empty() => EMPTY;
        public static OptionalInt of(int value) => new OptionalInt(true, value);
        public bool isPresent() => present;
        public int getAsInt() => present ? value : throw new NoSuchElementException("No value present");
        public void ifPresent(IntConsumer c) { if (present) c.accept(value); }
        public int orElse(int other) => present ? value : other;
        public override bool equals(object o) => o is OptionalInt p && p.present == present && p.value == value;
        public override int hashCode() => present ? value : 0;
        public override string toString() => present ? "OptionalInt[" + value + "]" : "OptionalInt.empty";
    }

    public partial class OptionalLong : java.lang.Object {
        private static readonly OptionalLong EMPTY = new OptionalLong(false, 0);
        private readonly bool present;
        private readonly long value;
        private OptionalLong(bool present, long value) { this.present = present; this.value = value; }
        public static OptionalLong empty() => EMPTY;
        public static OptionalLong of(long value) => new OptionalLong(true, value);
        /// <summary>
        /// Java's OptionalLong also has isPresent and getAsLong; this stub has neither.
        /// </summary>
        public long orElse(long other) => present ? value : other;
        public override bool equals(object o) => o is OptionalLong p && p.present == present && p.value == value;
        public override int hashCode() => present ? (int)(value ^ (long)((ulong)value >> 32)) : 0;
        public override string toString() => present ? "OptionalLong[" + value + "]" : "OptionalLong.empty";
    }

    public partial class OptionalDouble : java.lang.Object {
        private static readonly OptionalDouble EMPTY = new OptionalDouble(false, 0);
        private readonly bool present;
        private readonly double value;
        private OptionalDouble(bool present, double value) { this.present = present; this.value = value; }
        public static OptionalDouble empty() => EMPTY;
        public static OptionalDouble of(double value) => new OptionalDouble(true, value);
        public bool isPresent() => present;
        public double getAsDouble() => present ? value : throw new NoSuchElementException("No value present");
        public double orElse(double other) => present ? value : other;
        public override bool equals(object o) => o is OptionalDouble p && p.present == present && J.CompareDouble(p.value, value) == 0;
        public override int hashCode() => present ? J.HashDouble(value) : 0;
        public override string toString() => present ? "OptionalDouble[" + J.Str(value) + "]" : "OptionalDouble.empty";
    }
}
