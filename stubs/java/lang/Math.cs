// Stand-in for java.lang.Math (Java class library), our own code on .NET.
#pragma warning disable
using M = System.Math;

namespace java.lang {
    public static partial class Math {
        public static int abs(int a) => a < 0 ? unchecked(-a) : a;
        public static long abs(long a) => a < 0 ? unchecked(-a) : a;
        public static double abs(double a) => M.Abs(a);
        public static int max(int a, int b) => M.Max(a, b);
        public static int min(int a, int b) => M.Min(a, b);

        // Java's round: floor(x + 0.5), NaN to 0, saturating.
        public static long round(double a) => IKVM.Runtime.ByteCodeHelper.d2l(M.Floor(a + 0.5));

        public static double ceil(double a) => M.Ceiling(a);
        /// <summary>
        /// pow(1, NaN) gives 1 here, unlike Java, which gives NaN.
        /// </summary>
        public static double pow(double a, double b) => M.Pow(a, b);
        public static double sqrt(double a) => M.Sqrt(a);
        public static double sin(double a) => M.Sin(a);
        public static double cos(double a) => M.Cos(a);
        public static double asin(double a) => M.Asin(a);
        public static double atan2(double y, double x) => M.Atan2(y, x);
        public static double toRadians(double deg) => deg / 180.0 * M.PI;
        public static double toDegrees(double rad) => rad * 180.0 / M.PI;
        public static double random() => global::System.Random.Shared.NextDouble();
    }
}
