/*
 * A load with a fixed priority that keeps its request flag, priority and fuzzy-visit flag through
 * merge, visited and copy, each of which returns a new SimpleLoad carrying the search index. Every
 * rebuild goes through the int constructor, so fractional values are truncated.
 */
using java.lang;
using java.util;
using com.fasterxml.jackson.annotation;
using com.draravan.jopt.member.unit.pnd.capacity;
using com.draravan.jopt.member.unit.pnd.load;
using com.draravan.jopt.member.unit.pnd.util;
using IKVM.Attributes;

namespace com.draravan.jopt.member.unit.pnd.load.simple
{
    [SourceFile(null)]
    [JsonTypeName(value = "SimpleLoad")]
    public partial class SimpleLoad : BaseLoad
    {
        public const string TYPE_NAME = "SimpleLoad";

        /// <summary>
        /// Used for JSON creation; all validation happens in the base constructor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [JsonCreator]
        public SimpleLoad([JsonProperty("loadId")] string str, [JsonProperty("loadValue")] int i1,
        [JsonProperty("priority")] int i2, [JsonProperty("isRequest")] bool b1, [JsonProperty("isFuzzyVisit")] bool b2)
            : base(str, i1, i2, b1, b2)
        {
        }

        /// <summary>
        /// Sums the values and truncates: 4 merged with 1.5 gives 5. Only this load's priority and
        /// flags are kept.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [return: Signature("(Lcom/draravan/jopt/member/unit/pnd/load/ILoad;)Ljava/util/Optional<Lcom/draravan/jopt/member/unit/pnd/load/ILoad;>;")]
        public override Optional merge(ILoad il)
        {
            SimpleLoad merged;
            (merged = new SimpleLoad(getId(), (int)(getLoadValue() + il.getLoadValue()), 
            getPriority(), isRequest(), isFuzzyVisit())).setSearchIndex(getSearchIndex());
            return Optional.of(merged);
        }

        /// <summary>
        /// The capacity and the long argument are not used. A supply adds d and a request subtracts
        /// it: a request of 2 visited with d 3 gives -1, and the base throws IllegalStateException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override ILoad visited(ILoadCapacity ilc, double d, long l)
        {
            int direction = (int)1;
            if ((bool)isRequest())
            {
                direction = (int)-1;
            }
            SimpleLoad visitedLoad;
            ((IPNDItem)(visitedLoad = new SimpleLoad(getId(), (int)(getLoadValue() + (double)direction *
            (double)d), getPriority(), isRequest(), isFuzzyVisit()))).setSearchIndex(getSearchIndex());
            return (ILoad)visitedLoad;
        }

        /// <summary>
        /// Does not depend on the capacity.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override double getAdjustedLoadValue(ILoadCapacity ilc)
        {
            return (double)getLoadValue();
        }

        public override string getTypeName()
        {
            return TYPE_NAME;
        }

        /// <summary>
        /// Formats through DepotSearch.FormatLoad with no suffix.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string toString()
        {
            return com.draravan.jopt.member.unit.pnd.util.DepotSearch.FormatLoad((ILoad)this, "");
        }

        /// <summary>
        /// A value of 3.9 from setLoad comes back as 3.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override ILoad copy()
        {
            SimpleLoad copied;
            (copied = new SimpleLoad(getId(), (int)((double)getLoadValue()), getPriority(), 
            isRequest(), isFuzzyVisit())).setSearchIndex(getSearchIndex());
            return (ILoad)copied;
        }
    }
}
