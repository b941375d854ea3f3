/*
 * Defines the flexible loads. MixedFlexLoad keeps whatever request flag it is given;
 * RequestFlexLoad and SupplyFlexLoad fix the flag to true or false; TimedSupplyFlexLoad holds its
 * value at 0 or 1. None of them changes the receiver: merge, visited and copy each build a new
 * instance of the same class and carry the search index across. Values pass through int
 * constructors, so fractions are truncated toward zero. All of them get priority one from the
 * four-argument base constructor, and all report isFlexible as true.
 */
using java.lang;
using java.util;
using com.fasterxml.jackson.annotation;
using com.draravan.jopt.member.unit.pnd.capacity;
using com.draravan.jopt.member.unit.pnd.load;
using com.draravan.jopt.member.unit.pnd.util;
using IKVM.Attributes;

namespace com.draravan.jopt.member.unit.pnd.load.flexload
{
    [SourceFile(null)]
    [Implements(new string[] { "com.draravan.jopt.member.unit.pnd.load.ILoad" })]
    [JsonTypeName(value = "MixedFlexLoad")]
    public partial class MixedFlexLoad : BaseLoad
    {
        public const string TYPE_NAME = "MixedFlexLoad";

        // Used for JSON creation. Priority is not read from JSON and is always one.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [JsonCreator]
        public MixedFlexLoad([JsonProperty("loadId")] string str, [JsonProperty("loadValue")] int i,
        [JsonProperty("isRequest")] bool b1, [JsonProperty("isFuzzyVisit")] bool b2)
            : base(str, i, b1, b2)
        {
        }

        // Builds a zero-value supply load with fuzzy visit off.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public MixedFlexLoad(string str)
            : base(str, 0, false, false)
        {
        }

        // Adds the other load's value to this one. The id, flags and search index are taken from
        // this load only, and the Optional is never empty. Example: 3 merged with 2.0 gives 5.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [return: Signature("(Lcom/draravan/jopt/member/unit/pnd/load/ILoad;)Ljava/util/Optional<Lcom/draravan/jopt/member/unit/pnd/load/ILoad;>;")]
        public override Optional merge(ILoad il)
        {
            MixedFlexLoad merged;
            (merged = new MixedFlexLoad(getId(), (int)(getLoadValue() + il.getLoadValue())
            , isRequest(), isFuzzyVisit())).setSearchIndex(getSearchIndex());
            return Optional.of(merged);
        }

        // The capacity and the long argument are not read. A supply adds d and a request subtracts
        // it: with value 4 and d 2, a supply gives 6 and a request gives 2. A request with value 1
        // and d 3 gives -2, and the base constructor throws.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override ILoad visited(ILoadCapacity ilc, double d, long l)
        {
            int direction = (int)1;
            if ((bool)isRequest())
            {
                direction = (int)-1;
            }
            MixedFlexLoad visitedLoad;
            ((IPNDItem)(visitedLoad = new MixedFlexLoad(getId(), (int)(getLoadValue() + (double)direction * (double)d),
            isRequest(), isFuzzyVisit()))).setSearchIndex(getSearchIndex());
            return (ILoad)visitedLoad;
        }

        // Ignores the capacity and returns the stored value as it is.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override double getAdjustedLoadValue(ILoadCapacity ilc)
        {
            return (double)getLoadValue();
        }

        // Formats through DepotSearch.FormatLoad with an empty suffix.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string toString()
        {
            return com.draravan.jopt.member.unit.pnd.util.DepotSearch.FormatLoad((ILoad)this, "");
        }

        [JsonIgnore]
        public override string getTypeName()
        {
            return TYPE_NAME;
        }

        public override bool isFlexible()
        {
            return true;
        }

        // Casting to int drops any fraction that setLoad stored, so 2.7 becomes 2.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override ILoad copy()
        {
            MixedFlexLoad copied;
            (copied = new MixedFlexLoad(getId(), (int)((double)getLoadValue()), isRequest(),
            isFuzzyVisit())).setSearchIndex(getSearchIndex());
            return (ILoad)copied;
        }
    }

    [SourceFile(null)]
    [JsonTypeName(value = "RequestFlexLoad")]
    public partial class RequestFlexLoad : MixedFlexLoad
    {
        public const string TYPE_NAME = "RequestFlexLoad";

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [JsonCreator]
        public RequestFlexLoad([JsonProperty("loadId")] string str, [JsonProperty("loadValue")] int i,
        [JsonProperty("isFuzzyVisit")] bool b)
            : base(str, i, true, b)
        {
        }

        /// <summary>
        /// Returns true even when the stored field is false, as after the one-argument constructor.
        /// Every method shown reads isRequest rather than the field, so this override decides the
        /// behaviour.
        /// </summary>
        public override bool isRequest()
        {
            return true;
        }

        /// <summary>
        /// Leaves fuzzy visit off.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public RequestFlexLoad(string str, int i)
            : this(str, i, false)
        {
        }

        /// <summary>
        /// Passes through MixedFlexLoad(string), which stores request false; the isRequest override
        /// still reports true.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public RequestFlexLoad(string str)
            : base(str)
        {
        }

        /// <summary>
        /// Same sum as MixedFlexLoad.merge, but the result stays a RequestFlexLoad, so the request
        /// override survives the merge.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [return: Signature("(Lcom/draravan/jopt/member/unit/pnd/load/ILoad;)Ljava/util/Optional<Lcom/draravan/jopt/member/unit/pnd/load/ILoad;>;")]
        public override Optional merge(ILoad il)
        {
            RequestFlexLoad merged;
            (merged = new RequestFlexLoad(getId(), (int)(getLoadValue() + il.getLoadValue())
            , isFuzzyVisit())).setSearchIndex(getSearchIndex());
            return Optional.of(merged);
        }

        /// <summary>
        /// Since isRequest is always true here, direction is always -1: value 5 with d 2 gives 3,
        /// and d 6 gives -1, which throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override ILoad visited(ILoadCapacity ilc, double d, long l)
        {
            int direction = (int)1;
            if ((bool)isRequest())
            {
                direction = (int)-1;
            }
            RequestFlexLoad visitedLoad;
            ((IPNDItem)(visitedLoad = new RequestFlexLoad(getId(), (int)(getLoadValue() + (double
            )direction * (double)d), isFuzzyVisit()))).setSearchIndex(getSearchIndex());
            return (ILoad)visitedLoad;
        }

        public override string getTypeName()
        {
            return TYPE_NAME;
        }

        /// <summary>
        /// Keeps the class, so the copy still reports itself as a request.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override ILoad copy()
        {
            RequestFlexLoad copied;
            (copied = new RequestFlexLoad(getId(), (int)((double)getLoadValue()), isFuzzyVisit
            ())).setSearchIndex(getSearchIndex());
            return (ILoad)copied;
        }
    }

    [SourceFile(null)]
    [JsonTypeName(value = "SupplyFlexLoad")]
    public partial class SupplyFlexLoad : MixedFlexLoad
    {
        public const string TYPE_NAME = "SupplyFlexLoad";

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [JsonCreator]
        public SupplyFlexLoad([JsonProperty("loadId")] string str, [JsonProperty("loadValue")] int i,
        [JsonProperty("isFuzzyVisit")] bool b)
            : base(str, i, false, b)
        {
        }

        /// <summary>
        /// Always false, so visited below always adds.
        /// </summary>
        public override bool isRequest()
        {
            return false;
        }

        /// <summary>
        /// Leaves fuzzy visit off.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SupplyFlexLoad(string str, int i)
            : this(str, i, false)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SupplyFlexLoad(string str)
            : base(str)
        {
        }

        /// <summary>
        /// Returns a SupplyFlexLoad, so the result still reports itself as a supply.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [return: Signature("(Lcom/draravan/jopt/member/unit/pnd/load/ILoad;)Ljava/util/Optional<Lcom/draravan/jopt/member/unit/pnd/load/ILoad;>;")]
        public override Optional merge(ILoad il)
        {
            SupplyFlexLoad merged;
            (merged = new SupplyFlexLoad(getId(), (int)(getLoadValue() + il.getLoadValue()
            ), isFuzzyVisit())).setSearchIndex(getSearchIndex());
            return Optional.of(merged);
        }

        /// <summary>
        /// Direction is always +1 here: value 2 with d 3 gives 5.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override ILoad visited(ILoadCapacity ilc, double d, long l)
        {
            int direction = (int)1;
            if ((bool)isRequest())
            {
                direction = (int)-1;
            }
            SupplyFlexLoad visitedLoad;
            ((IPNDItem)(visitedLoad = new SupplyFlexLoad(getId(), (int)(getLoadValue() + (double
            )direction * (double)d), isFuzzyVisit()))).setSearchIndex(getSearchIndex());
            return (ILoad)visitedLoad;
        }

        public override string getTypeName()
        {
            return TYPE_NAME;
        }

        /// <summary>
        /// Truncates a fractional value, as the other copies do.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override ILoad copy()
        {
            SupplyFlexLoad copied;
            (copied = new SupplyFlexLoad(getId(), (int)((double)getLoadValue()), isFuzzyVisit
            ())).setSearchIndex(getSearchIndex());
            return (ILoad)copied;
        }
    }

    /// <summary>
    /// A supply whose value is held at 0 or 1, with priority one and fuzzy visit off.
    /// </summary>
    [SourceFile(null)]
    [JsonTypeName(value = "MixedFlexLoad")]
    public class TimedSupplyFlexLoad : MixedFlexLoad
    {
        public const string TYPE_NAME = "TimedSupplyFlexLoad";

        /// <summary>
        /// Any value above one is reduced to one after base construction: new
        /// TimedSupplyFlexLoad(id, 5) stores 1. Values 0 and 1 are kept, and a negative value still
        /// throws in the base.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TimedSupplyFlexLoad(string str, int i)
            : base(str, i, false, false)
        {
            if ((int)i > (int)1)
            {
                setLoad((double)1.0f, false);
            }
        }

        /// <summary>
        /// Always false, whatever flag the constructor passed to the base.
        /// </summary>
        public override bool isRequest()
        {
            return false;
        }

        /// <summary>
        /// Passes request true to the base, but the isRequest override above still reports false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TimedSupplyFlexLoad(string str)
            : base(str, 0, true, false)
        {
        }

        /// <summary>
        /// Gives 1 if the sum is positive and 0 otherwise, so 0+0 gives 0, 1+3 gives 1 and 0+0.5
        /// gives 1. Fuzzy visit and the request field are not carried over, because the
        /// two-argument constructor fixes them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [return: Signature("(Lcom/draravan/jopt/member/unit/pnd/load/ILoad;)Ljava/util/Optional<Lcom/draravan/jopt/member/unit/pnd/load/ILoad;>;")]
        public override Optional merge(ILoad il)
        {
            double mergedValue = (double)0.0f;
            if ((double)(getLoadValue() + il.getLoadValue()) > (double)0.0f)
            {
                mergedValue = (double)1.0f;
            }
            TimedSupplyFlexLoad merged;
            (merged = new TimedSupplyFlexLoad(getId(), (int)mergedValue)).setSearchIndex(getSearchIndex
            ());
            return Optional.of(merged);
        }

        /// <summary>
        /// With isRequest false, direction is +1. A positive result becomes 1 and anything else
        /// becomes 0, so the base never sees a negative value: value 1 with d -2 gives -1, stored
        /// as 0; value 0 with d 0.3 gives 1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override ILoad visited(ILoadCapacity ilc, double d, long l)
        {
            int direction = (int)1;
            if ((bool)isRequest())
            {
                direction = (int)-1;
            }
            double newValue = (double)0.0f;
            if ((double)(getLoadValue() + (double)direction * (double)d) > (double)0.0f)
            {
                newValue = (double)1.0f;
            }
            TimedSupplyFlexLoad visitedLoad;
            ((IPNDItem)(visitedLoad = new TimedSupplyFlexLoad(getId(), (int)newValue))).setSearchIndex
            (getSearchIndex());
            return (ILoad)visitedLoad;
        }

        /// <summary>
        /// Reports timed while still reporting flexible through MixedFlexLoad.
        /// </summary>
        public override bool isTimed()
        {
            return true;
        }

        public override string getTypeName()
        {
            return TYPE_NAME;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override ILoad copy()
        {
            TimedSupplyFlexLoad copied;
            (copied = new TimedSupplyFlexLoad(getId(), (int)((double)getLoadValue()))).setSearchIndex
            (getSearchIndex());
            return (ILoad)copied;
        }
    }
}
