/*
 * Unboxes a day's visit duration sum so the lowest day can be found with an int stream.
 */
using java.lang;
using java.util.function;
namespace com.draravan.jopt.util.Support
{
    internal sealed class MinValue : ToIntFunction
    {
        internal MinValue() { }
        public new int applyAsInt(object s)
        {
            return DayHintGenerator.ValueForMin((Integer)s);
        }
    }
}
