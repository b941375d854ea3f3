/*
 * Holds the state that every load kind shares: an id, a non-negative load value, a priority of at
 * least one, request and fuzzy-visit flags, and a search index. Subclasses supply the type name,
 * merging, the result of a visit, the adjusted value and copying. The constructor checks its
 * arguments before storing them. Each subclass rebuilds loads through its own constructors and
 * copies the search index across by calling setSearchIndex on the new instance.
 */
using System;
using java.lang;
using java.util;
using com.fasterxml.jackson.annotation;
using com.draravan.jopt.member.unit.pnd.capacity;
using IKVM.Attributes;

namespace com.draravan.jopt.member.unit.pnd.load
{
    [SourceFile(null)]
    [Implements(new string[] { "com.draravan.jopt.member.unit.pnd.load.ILoad" })]
    public abstract partial class BaseLoad : java.lang.Object, ILoad, IPNDItem
    {
        private string id;
        private double loadValue;
        private bool request;
        private bool fuzzyVisit;
        // Fixed at construction; every subclass shown passes it on unchanged when it builds a
        // merged, visited or copied load.
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private int priority;
        // Starts at -1 and changes only through setSearchIndex.
        private int searchIndex;

        public abstract string getTypeName();

        public abstract Optional merge(ILoad il);

        public abstract ILoad visited(ILoadCapacity ilc, double d, long l);

        public abstract double getAdjustedLoadValue(ILoadCapacity ilc);

        public abstract ILoad copy();

        // Rejects an empty or null id, a negative value and a priority below one with
        // IllegalStateException. The message for a negative value calls the subclass's getTypeName
        // while the object is still being built; the overrides shown return constants, so this
        // works before any subclass field is set.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BaseLoad(string str, int i1, int i2, bool b1, bool b2)
        {
            int requestFlag = (bool)b1 ? (int)1 : (int)0;
            int fuzzyFlag = (bool)b2 ? (int)1 : (int)0;
            loadValue = (double)0.0f;
            request = true;
            fuzzyVisit = true;
            searchIndex = -1;
            if (str == null || str.Length == 0)
            {
                throw new IllegalStateException("Load id is empty or null.");
            }
            if ((int)i1 < (int)0)
            {
                throw new IllegalStateException(new StringBuilder().append("LoadValue of \"")
                .append(i1).append("\" for type \"").append(getTypeName()).append("\" with id \"")
                .append(str).append("\" is negative.").toString());
            }
            if ((int)i2 <= (int)0)
            {
                throw new IllegalStateException("Priority must be equal or bigger than one.");
            }
            id = str;
            // The value arrives as an int but is stored as a double, so only setLoad can give it a
            // fractional part.
            loadValue = (double)i1;
            request = (bool)((int)requestFlag != (int)0);
            fuzzyVisit = (bool)((int)fuzzyFlag != (int)0);
            priority = (int)i2;
        }

        // For loads without a priority of their own (the flexible loads): priority one.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BaseLoad(string str, int i, bool b1, bool b2)
            : this(str, i, 1, b1, b2)
        {
        }

        public virtual void setSearchIndex(int i)
        {
            searchIndex = (int)i;
        }

        public virtual int getSearchIndex()
        {
            return (int)searchIndex;
        }

        // The only way to change the value and request flag after construction. A fraction is kept
        // here (setLoad(2.5, true) stores 2.5), but subclasses rebuild through int constructors,
        // so their copy, merge and visited truncate it to 2.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void setLoad(double d, bool b)
        {
            int requestFlag = (bool)b ? (int)1 : (int)0;
            if ((double)d < 0.0f)
            {
                throw new IllegalStateException("LoadValue is negative.");
            }
            loadValue = (double)d;
            request = (bool)((int)requestFlag != (int)0);
        }

        // False by default; the flexible loads override it to return true.
        public virtual bool isFlexible()
        {
            return false;
        }

        // False by default; TimedLoad and TimedSupplyFlexLoad override it to return true.
        public virtual bool isTimed()
        {
            return false;
        }

        // The JSON property names here match the parameter names that the subclasses' JsonCreator
        // constructors read back.
        [JsonProperty("isFuzzyVisit")]
        public virtual bool isFuzzyVisit()
        {
            return (bool)fuzzyVisit;
        }

        [JsonProperty("loadId")]
        public virtual string getId()
        {
            return id;
        }

        [JsonProperty("priority")]
        public virtual int getPriority()
        {
            return (int)priority;
        }

        [JsonProperty("loadValue")]
        public virtual double getLoadValue()
        {
            return (double)loadValue;
        }

        [JsonProperty("isRequest")]
        public virtual bool isRequest()
        {
            return (bool)request;
        }
    }
}
