/*
 * Unboxes an Integer to an int so a day's node entry visit durations can be summed.
 */
using java.lang;
using java.util.function;
namespace com.draravan.jopt.util.Support
{
    internal sealed class IntegerToInt : ToIntFunction
    {
        internal IntegerToInt() { }
        public new int applyAsInt(object s)
        {
            return ((Integer)s).intValue();
        }
    }
}
