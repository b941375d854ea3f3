// Stand-in for java.math.BigInteger (Java class library), our own code over System.Numerics.BigInteger.
using N = System.Numerics.BigInteger;

namespace java.math {
    public partial class BigInteger : java.lang.Object, java.io.Serializable.__Interface, java.lang.Comparable, global::System.IComparable {
        private readonly N value;

        private BigInteger(N value) { this.value = value; }
        // signum -1, 0 or 1 and the big-endian magnitude.
        public BigInteger(int signum, byte[] magnitude) {
            var m = new N(magnitude, isUnsigned: true, isBigEndian: true);
            // Java throws NumberFormatException for both cases, with "signum-magnitude mismatch"
            // for a zero signum.
            if (signum < -1 || signum > 1 || (signum == 0 && !m.IsZero)) throw new java.lang.IllegalArgumentException("Invalid signum value");
            value = signum < 0 ? -m : m;
        }

        public virtual BigInteger add(BigInteger o) => new BigInteger(value + o.value);
        public virtual BigInteger multiply(BigInteger o) => new BigInteger(value * o.value);

        public virtual int compareTo(object o) => value.CompareTo(((BigInteger)o).value);
        int global::System.IComparable.CompareTo(object o) => compareTo(o);
        public override bool equals(object o) => o is BigInteger b && b.value == value;
        public override int hashCode() {
            // Java's: over the 32-bit words of the magnitude, most significant first, times the sign.
            byte[] mag = N.Abs(value).ToByteArray(isUnsigned: true, isBigEndian: true);
            int h = 0, pad = (4 - mag.Length % 4) % 4;
            for (int i = -pad; i < mag.Length; i += 4) {
                int word = 0;
                for (int k = 0; k < 4; k++) word = (word << 8) | (i + k >= 0 ? mag[i + k] : 0);
                h = unchecked(31 * h + word);
            }
            return h * value.Sign;
        }
        public override string toString() => value.ToString(global::System.Globalization.CultureInfo.InvariantCulture);
    }
}
