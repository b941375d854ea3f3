// Stand-in for the IKVM.Runtime package (IKVM's bytecode helpers), our own code on .NET.
#pragma warning disable
using System;
using System.Linq;
using System.Reflection;

namespace IKVM.Runtime {
    public static partial class ByteCodeHelper {
        [Flags] public enum MapFlags { None = 0, NoRemapping = 1, Unused = 2 }

        // Java's d2i: NaN gives 0, out-of-range values saturate.
        public static int d2i(double d) {
            if (double.IsNaN(d)) return 0;
            if (d >= int.MaxValue) return int.MaxValue;
            if (d <= int.MinValue) return int.MinValue;
            return (int)d;
        }

        public static long d2l(double d) {
            if (double.IsNaN(d)) return 0;
            if (d >= long.MaxValue) return long.MaxValue;
            if (d <= long.MinValue) return long.MinValue;
            return (long)d;
        }

        // The Java exception for a caught .NET exception, or null when it is not a T.
        public static T MapException<T>(Exception x, MapFlags mode) where T : Exception {
            return ((mode & MapFlags.NoRemapping) != 0 ? x : global::java.lang.Throwable.__map(x)) as T;
        }

        // Binds a static Java method named by class, method and descriptor to a method handle.
        public static T DynamicBinderMemberLookup<T>(int kind, string clazz, string name, string sig, global::ikvm.@internal.CallerID callerID) where T : class {
            var type = global::java.lang.Class.forTypeName(clazz)
                ?? throw new global::java.lang.ClassNotFoundException(clazz);
            var args = typeof(T).GetGenericArguments();
            var ps = args.Take(args.Length - 1).ToArray();
            var method = type.GetMethods(BindingFlags.Public | BindingFlags.Static)
                .FirstOrDefault(m => m.Name == name && m.ReturnType == args[^1]
                    && m.GetParameters().Select(p => p.ParameterType).SequenceEqual(ps))
                ?? throw new global::java.lang.NoSuchMethodException(clazz + "." + name + sig);
            return (T)Activator.CreateInstance(typeof(T), method.CreateDelegate(typeof(Func<,>).MakeGenericType(args)));
        }
    }

    // A method handle taking one argument.
    public sealed partial class MH<T1, T2> {
        private readonly Func<T1, T2> target;
        public MH(Func<T1, T2> target) { this.target = target; }
        public T2 Invoke(T1 a) => target(a);
    }

    // Reinterprets long bits as a double (Double.longBitsToDouble).
    public partial struct DoubleConverter {
        private long bits;
        public static double ToDouble(long bits, ref DoubleConverter converter) {
            converter.bits = bits;
            return BitConverter.Int64BitsToDouble(converter.bits);
        }
    }
}
