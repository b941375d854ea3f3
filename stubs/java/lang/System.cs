// Stand-in for java.lang.System (Java class library), our own code on .NET.
#pragma warning disable
using System.Diagnostics;

namespace java.lang {
    public static partial class System {
        // Like Java's, they write to the process's standard streams as they are at each call
        // (a Console.SetOut/SetError after the first use is followed).
        public static readonly global::java.io.PrintStream @out = new global::java.io.PrintStream(new StandardWriter(() => global::System.Console.Out));

        private sealed class StandardWriter : global::System.IO.TextWriter {
            private readonly global::System.Func<global::System.IO.TextWriter> current;
            internal StandardWriter(global::System.Func<global::System.IO.TextWriter> current) { this.current = current; }
            public override global::System.Text.Encoding Encoding => current().Encoding;
            public override void Write(char c) => current().Write(c);
            public override void Write(string s) => current().Write(s);
            public override void Flush() => current().Flush();
        }

        public static long currentTimeMillis() => global::System.DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        public static long nanoTime() => (long)(Stopwatch.GetTimestamp() * (1e9 / Stopwatch.Frequency));
        public static string lineSeparator() => global::System.Environment.NewLine;
        public static void exit(int status) => global::System.Environment.Exit(status);

        // Where a file's `using java.lang;` makes `System.Math` and `System.BitConverter` mean this class, they stand for .NET's.
        public static class Math {
            public static double Abs(double a) => global::System.Math.Abs(a);
        }

        public static class BitConverter {
            public static double Int64BitsToDouble(long bits) => global::System.BitConverter.Int64BitsToDouble(bits);
        }
    }
}
