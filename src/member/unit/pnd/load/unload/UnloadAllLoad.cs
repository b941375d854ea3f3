/*
 * A request load whose adjusted value is the capacity's current load, so its effective amount is
 * whatever is on board. Every constructor fixes priority one, request true and fuzzy visit off,
 * whatever is passed in. A visit returns an unchanged copy, merge adds the stored values, and
 * toString shows only the id and type.
 */
using System;
using java.lang;
using java.util;
using com.fasterxml.jackson.annotation;
using com.draravan.jopt.member.unit.pnd.capacity;
using com.draravan.jopt.member.unit.pnd.load;
using com.draravan.jopt.member.unit.pnd.util;
using IKVM.Attributes;

namespace com.draravan.jopt.member.unit.pnd.load.unload
{
    [SourceFile(null)]
    [JsonTypeName(value = "UnloadAllLoad")]
    public class UnloadAllLoad : BaseLoad
    {
        public const string TYPE_NAME = "UnloadAllLoad";

        /// <summary>
        /// Used for JSON creation. Only the id and load value are used; the priority, request and
        /// fuzzy-visit arguments are ignored. A negative value still throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [JsonCreator]
        public UnloadAllLoad([JsonProperty("loadId")] string str, [JsonProperty("loadValue")] int i1,
        [JsonProperty("priority")] int i2, [JsonProperty("isRequest")] bool b1, [JsonProperty("isFuzzyVisit")] bool b2)
            : base(str, i1, (int)1, true, false)
        {
        }

        /// <summary>
        /// Starts with a value of zero.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public UnloadAllLoad([JsonProperty("loadId")] string str)
            : base(str, 0, (int)1, true, false)
        {
        }

        /// <summary>
        /// Adds the stored values, which getAdjustedLoadValue does not read.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [return: Signature("(Lcom/draravan/jopt/member/unit/pnd/load/ILoad;)Ljava/util/Optional<Lcom/draravan/jopt/member/unit/pnd/load/ILoad;>;")]
        public override Optional merge(ILoad il)
        {
            UnloadAllLoad merged;
            (merged = new UnloadAllLoad(getId(), (int)(getLoadValue() + il.getLoadValue()), 
            getPriority(), isRequest(), isFuzzyVisit())).setSearchIndex(getSearchIndex());
            return Optional.of(merged);
        }

        /// <summary>
        /// Ignores the capacity, d and the long argument: a load with value 0 visited with d 5
        /// still has value 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override ILoad visited(ILoadCapacity ilc, double d, long l)
        {
            UnloadAllLoad visitedLoad;
            ((IPNDItem)(visitedLoad = new UnloadAllLoad(getId(), (int)((double)getLoadValue()), 
            getPriority(), isRequest(), isFuzzyVisit()))).setSearchIndex(getSearchIndex());
            return (ILoad)visitedLoad;
        }

        /// <summary>
        /// Returns the capacity's current load, not the stored value: with 7 on board it returns 7.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override double getAdjustedLoadValue(ILoadCapacity ilc)
        {
            return (double)ilc.getCurrentLoad();
        }

        public override string getTypeName()
        {
            return TYPE_NAME;
        }

        /// <summary>
        /// Builds its text itself instead of through FormatLoad, so the value is not shown.
        /// Example: " Id: x / Type: UnloadAllLoad /".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string toString()
        {
            UnloadAllLoad load = this;
            StringBuilder builder;
            (builder = new StringBuilder()).append(new StringBuilder().append(" Id: ").append(((IPNDItem)load).getId()).append(
            " /").toString());
            builder.append(new StringBuilder().append(" Type: ").append(((IPNDItem)load).getTypeName()).append(" /").toString());
            return builder.toString();
        }

        /// <summary>
        /// The copy gets the same fixed priority and flags from the constructor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override ILoad copy()
        {
            UnloadAllLoad copied;
            (copied = new UnloadAllLoad(getId(), (int)((double)getLoadValue()), getPriority(), 
            isRequest(), isFuzzyVisit())).setSearchIndex(getSearchIndex());
            return (ILoad)copied;
        }
    }
}
