/*
 * Unboxes an Integer, used to sum a day's node overlap minutes before turning them into hours.
 */
using java.lang;
using java.util.function;
namespace com.draravan.jopt.util.Support
{
    internal sealed class IntegerValue : ToIntFunction
    {
        internal IntegerValue() { }
        public new int applyAsInt(object s)
        {
            return ((Integer)s).intValue();
        }
    }
}
