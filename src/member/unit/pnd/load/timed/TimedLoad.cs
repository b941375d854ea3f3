/*
 * A load that also carries a maximum transport time in milliseconds. The time passes unchanged
 * through merge, visited and copy, each of which returns a new TimedLoad with the same priority,
 * flags and search index. isTimed reports true, and toString adds the time in minutes to the
 * shared load format. The constructor stores the time without checking its range; value, priority
 * and id are checked in the base.
 */
using System;
using java.lang;
using java.util;
using com.fasterxml.jackson.annotation;
using com.draravan.jopt.member.unit.pnd.capacity;
using com.draravan.jopt.member.unit.pnd.load;
using com.draravan.jopt.member.unit.pnd.util;
using IKVM.Attributes;

namespace com.draravan.jopt.member.unit.pnd.load.timed
{
    [SourceFile(null)]
    [Implements(new string[] { "com.draravan.jopt.member.unit.pnd.load.timed.ITimedLoad" })]
    [JsonTypeName(value = "TimedLoad")]
    public partial class TimedLoad : BaseLoad, ITimedLoad
    {
        public const string TYPE_NAME = "TimedLoad";
        // Set once in the constructor and only read afterwards.
        private long maxTransportTimeMillis;

        // Used for JSON creation; the time is read from the maxTransportTimeMillis property.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [JsonCreator]
        public TimedLoad([JsonProperty("loadId")] string str, [JsonProperty("loadValue")] int i1,
        [JsonProperty("priority")] int i2, [JsonProperty("maxTransportTimeMillis")] long l,
        [JsonProperty("isRequest")] bool b1, [JsonProperty("isFuzzyVisit")] bool b2)
            : base(str, i1, i2, b1, b2)
        {
            maxTransportTimeMillis = l;
        }

        public virtual long getMaxTransportTimeMillis()
        {
            return (long)maxTransportTimeMillis;
        }

        // Keeps this load's time and priority. Those of the other load are not read, even when it
        // is a TimedLoad.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [return: Signature("(Lcom/draravan/jopt/member/unit/pnd/load/ILoad;)Ljava/util/Optional<Lcom/draravan/jopt/member/unit/pnd/load/ILoad;>;")]
        public override Optional merge(ILoad il)
        {
            TimedLoad merged;
            (merged = new TimedLoad(getId(), (int)(getLoadValue() + il.getLoadValue()), getPriority
            (), getMaxTransportTimeMillis(), isRequest(), isFuzzyVisit())).setSearchIndex(getSearchIndex());
            return Optional.of(merged);
        }

        // The long argument is not used, so the time limit stays as it was. Supplies add d and
        // requests subtract it, and a negative result throws in the base constructor.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override ILoad visited(ILoadCapacity ilc, double d, long l)
        {
            int direction = (int)1;
            if ((bool)isRequest())
            {
                direction = (int)-1;
            }
            TimedLoad visitedLoad;
            ((IPNDItem)(visitedLoad = new TimedLoad(getId(), (int)(getLoadValue() + (double)direction * 
            (double)d), getPriority(), getMaxTransportTimeMillis(), isRequest(), isFuzzyVisit()))).setSearchIndex(getSearchIndex
            ());
            return (ILoad)visitedLoad;
        }

        public override bool isTimed()
        {
            return true;
        }

        // Does not use the capacity.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override double getAdjustedLoadValue(ILoadCapacity ilc)
        {
            return (double)getLoadValue();
        }

        public override string getTypeName()
        {
            return TYPE_NAME;
        }

        // Converts milliseconds to minutes and rounds to two decimals by scaling by 100, rounding
        // and dividing back. For 100000 ms: 1.6667 minutes, 166.67, rounded to 167, so 1.67. For
        // 90000 ms the result is 1.5.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string toString()
        {
            double minutes = (double)java.lang.Math.round((double)getMaxTransportTimeMillis() / 1000.0 / 60.0 * 100.0) / 100.0;
            return com.draravan.jopt.member.unit.pnd.util.DepotSearch.FormatLoad((ILoad)this, new StringBuilder().append(" / MaxTime: ").append(minutes).
            append(" [min]").toString());
        }

        // The value is truncated to int; the time limit is copied as it is.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override ILoad copy()
        {
            TimedLoad copied;
            (copied = new TimedLoad(getId(), (int)((double)getLoadValue()), getPriority(), 
            getMaxTransportTimeMillis(), isRequest(), isFuzzyVisit())).setSearchIndex(getSearchIndex());
            return (ILoad)copied;
        }
    }
}
