// Stand-in for com.google.common.hash (Guava): Hashing.sha256().hashString(...) giving a HashCode; our own code on .NET.
#pragma warning disable

namespace com.google.common.hash {
    public partial interface HashFunction {
        HashCode hashString(java.lang.CharSequence input, java.nio.charset.Charset charset);
    }
    public partial class Hashing {
        public static HashFunction sha256() => new Sha256();
        private sealed class Sha256 : java.lang.Object, HashFunction {
            public HashCode hashString(java.lang.CharSequence input, java.nio.charset.Charset charset) {
                string text = java.lang.Object.instancehelper_toString(input.__ref);
                byte[] bytes = System.Text.Encoding.GetEncoding(charset.name()).GetBytes(text);
                return new HashCode(System.Security.Cryptography.SHA256.HashData(bytes));
            }
            public override string toString() => "Hashing.sha256()";
        }
    }
    // The bytes of a hash; toString() is the lower-case hex form.
    public sealed partial class HashCode : java.lang.Object {
        /// <summary>
        /// Unlike Guava's HashCode, equals here compares identity, not bytes.
        /// </summary>
        private readonly byte[] bytes;
        internal HashCode(byte[] bytes) { this.bytes = bytes; }
        public override string toString() => System.Convert.ToHexString(bytes).ToLowerInvariant();
    }
}
