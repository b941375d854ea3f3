// Stand-in for java.lang.System (Java class library), our own code on .NET.
#pragma warning disable
using System.Diagnostics;

namespace java.lang {
    public static partial class System {
        public static readonly global::java.io.PrintStream @out = new global::java.io.PrintStream(global::System.Console.Out);
        public static readonly global::java.io.PrintStream err = new global::java.io.PrintStream(global::System.Console.Error);

        public static long currentTimeMillis() => global::System.DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        public static long nanoTime() => (long)(Stopwatch.GetTimestamp() * (1e9 / Stopwatch.Frequency));
        public static string lineSeparator() => global::System.Environment.NewLine;
        public static void exit(int status) => global::System.Environment.Exit(status);

        // Where a file's `using java.lang;` makes `System.Math`, `System.BitConverter` and `System.Obsolete` mean this class, they stand for .NET's.
        public static class Math {
            public static double Abs(double a) => global::System.Math.Abs(a);
            public static int Abs(int a) => global::System.Math.Abs(a);
            public static long Abs(long a) => global::System.Math.Abs(a);
        }

        [global::System.AttributeUsage(global::System.AttributeTargets.All)]
        public sealed class ObsoleteAttribute : global::System.Attribute {
            public ObsoleteAttribute() { }
            public ObsoleteAttribute(string message) { Message = message; }
            public string Message { get; }
        }

        public static class BitConverter {
            public static double Int64BitsToDouble(long bits) => global::System.BitConverter.Int64BitsToDouble(bits);
        }
    }
}
