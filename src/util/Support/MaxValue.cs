/*
 * Unboxes a day's visit duration sum so the highest day can be found with an int stream.
 */
using java.lang;
using java.util.function;
namespace com.draravan.jopt.util.Support
{
    internal sealed class MaxValue : ToIntFunction
    {
        internal MaxValue() { }
        public new int applyAsInt(object s)
        {
            return DayHintGenerator.ValueForMax((Integer)s);
        }
    }
}
