// Stand-in for java.util.Random and SplittableRandom (Java class library), our own code on .NET, with Java's
// documented algorithms (48-bit linear congruential generator; SplitMix64) so seeded sequences match Java's.
#pragma warning disable

namespace java.util {
    public partial class Random : java.lang.Object {
        private const long Multiplier = 0x5DEECE66DL, Mask = (1L << 48) - 1;
        private static long uniquifier = 8682522807148012L;
        private long seed;
        /// <summary>
        /// Java multiplies its seed uniquifier by this constant on each call, while this stub adds
        /// it; unseeded seeds follow no fixed sequence either way.
        /// </summary>
        public Random() : this(global::System.Threading.Interlocked.Add(ref uniquifier, 1181783497276652981L) ^ global::System.Diagnostics.Stopwatch.GetTimestamp()) { }
        public Random(long seed) { setSeed(seed); }
        public virtual void setSeed(long seed) { lock (this) this.seed = (seed ^ Multiplier) & Mask; }
        protected virtual int next(int bits) {
            lock (this) {
                seed = (seed * Multiplier + 0xBL) & Mask;
                return (int)(long)((ulong)seed >> (48 - bits));
            }
        }
        public virtual int nextInt(int bound) {
            if (bound <= 0) throw new java.lang.IllegalArgumentException("bound must be positive");
            int r = next(31), m = bound - 1;
            if ((bound & m) == 0) return (int)((bound * (long)r) >> 31);
            for (int u = r; u - (r = u % bound) + m < 0; u = next(31)) { }
            return r;
        }
    }

    public sealed partial class SplittableRandom : java.lang.Object {
        private const long GoldenGamma = unchecked((long)0x9e3779b97f4a7c15UL);
        private static long defaultGen = Mix64(global::System.DateTime.UtcNow.Ticks) ^ Mix64(global::System.Diagnostics.Stopwatch.GetTimestamp());
        private long seed;
        private readonly long gamma;
        public SplittableRandom() {
            long s = global::System.Threading.Interlocked.Add(ref defaultGen, unchecked(2 * GoldenGamma)) - unchecked(2 * GoldenGamma);
            seed = Mix64(s);
            gamma = MixGamma(s + GoldenGamma);
        }
        private long NextSeed() => seed += gamma;
        private static long Mix64(long z) {
            z = (z ^ (long)((ulong)z >> 30)) * unchecked((long)0xbf58476d1ce4e5b9UL);
            z = (z ^ (long)((ulong)z >> 27)) * unchecked((long)0x94d049bb133111ebUL);
            return z ^ (long)((ulong)z >> 31);
        }
        private static int Mix32(long z) {
            z = (z ^ (long)((ulong)z >> 33)) * 0x62a9d9ed799705f5L;
            return (int)((ulong)((z ^ (long)((ulong)z >> 28)) * unchecked((long)0xcb24d0a5c88c35b3UL)) >> 32);
        }
        private static long MixGamma(long z) {
            z = (z ^ (long)((ulong)z >> 33)) * unchecked((long)0xff51afd7ed558ccdUL);
            z = (z ^ (long)((ulong)z >> 33)) * unchecked((long)0xc4ceb9fe1a85ec53UL);
            z = (z ^ (long)((ulong)z >> 33)) | 1L;
            int n = global::System.Numerics.BitOperations.PopCount((ulong)(z ^ (long)((ulong)z >> 1)));
            return n < 24 ? z ^ unchecked((long)0xaaaaaaaaaaaaaaaaUL) : z;
        }
        public int nextInt(int bound) {
            if (bound <= 0) throw new java.lang.IllegalArgumentException("bound must be positive");
            int r = Mix32(NextSeed()), m = bound - 1;
            if ((bound & m) == 0) return r & m;
            for (int u = (int)((uint)r >> 1); u + m - (r = u % bound) < 0; u = (int)((uint)Mix32(NextSeed()) >> 1)) { }
            return r;
        }
        public double nextDouble() => (long)((ulong)Mix64(NextSeed()) >> 11) * (1.0 / (1L << 53));
    }
}
