/*
 * Adds two boxed integers through the generator, reducing all days' visit durations to one total
 * for the average.
 */
using java.lang;
using java.util.function;
namespace com.draravan.jopt.util.Support
{
    internal sealed class IntegerSum : BinaryOperator
    {
        internal IntegerSum() { }
        public new object apply(object s, object t)
        {
            return DayHintGenerator.Sum((Integer)s, (Integer)t);
        }
    }
}
