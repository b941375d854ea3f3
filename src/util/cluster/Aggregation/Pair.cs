/*
 * Holds a key fixed at construction together with one value that Store sets, exposing them through
 * GetKey and GetValue for the IClusterAccumulator interface.
 */
using com.draravan.jopt.member.unit;

namespace com.draravan.jopt.util.cluster.Aggregation
{
    /// <summary>
    /// Implementation of IClusterAccumulator
    /// Class is intended as a generic container
    /// </summary>
    public sealed class Pair : java.lang.Object, IClusterAccumulator
    {

        private object first;

        /// <summary>
        /// Null until Store runs; each later Store overwrites it, and storing null clears it again.
        /// </summary>
        private object value;

        public Pair(object obj)
        {
            first = obj;
        }

        public void Store(object obj)
        {
            value = obj;
        }

        public object GetValue()
        {
            return value;
        }

        public object GetKey()
        {
            return first;
        }

        public sealed override string toString()
        {
            string text;
            // A null value prints as NOT GATHERED, giving text like key (NOT GATHERED).
            if (value != null)
            {
                text = new java.lang.StringBuilder().append(value).toString();
            }
            else
            {
                text = "NOT GATHERED";
            }

            return new java.lang.StringBuilder().append(first).append(" (").append(text).append(")")
                .toString();
        }
    }
}
