/*
 * Holds the state shared by the resource constraints: a map from resource id to a positive
 * priority, the highest priority in that map, and a hard/soft flag. addResource, addResources and
 * removeResource change the map and keep maxPriority equal to its largest value. They raise it
 * directly on insert, and they rescan the map when the current top entry is lowered or removed.
 * Subclasses supply isSatisfied, assessConstraint and getTitle, and they read the map and its
 * maximum through the getters. Instances are serialized through IKVM's Java serialization support.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

using IKVM.Attributes;
using IKVM.Runtime;

using com.draravan.jopt.assessment.costadjustment;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.assessment.costassessorrestriction.restrictionresult;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit.node;
using java.io;
using java.lang;
using java.util;

namespace com.draravan.jopt.member.unit.condition.resource
{
    [Implements(new string[] { 
        "com.draravan.jopt.member.unit.condition.resource.IConstraintResource"
    })]
    [Serializable]
    [SourceFile(null)]
    public abstract class AbstractResourceConstraint : global::java.lang.Object,
                                                       IConstraintResource,
                                                       IConstraint,
                                                       java.io.Serializable.__Interface,
                                                       ISerializable
    {
        // Version stamp for Java serialization; changing it makes earlier serialized instances
        // unreadable.
        private const long serialVersionUID = 5559197051691188914L;
        
        // Maps resource id to priority; entries added through addResource always have a non-empty
        // id and a priority above zero.
        [Signature("Ljava/util/Map<Ljava/lang/String;Ljava/lang/Integer;>;")]
        private global::java.util.Map resPriorityMap;

        private bool isHardConstraint;

        // Largest priority in resPriorityMap as kept by addResource and removeResource; it is 0
        // when nothing has been added. Subclasses measure a resource's distance below it.
        private int maxPriority;

        [HideFromJava(HideFromJavaFlags.Reflection | HideFromJavaFlags.StackWalk | HideFromJavaFlags.StackTrace)]
        public abstract bool isSatisfied(IEntityCostAssessor costAssessor, INode node, ILogicEntityRoute route);

        [HideFromJava(HideFromJavaFlags.Reflection | HideFromJavaFlags.StackWalk | HideFromJavaFlags.StackTrace)]
        public abstract IEntityRestrictionResult assessConstraint(IEntity entity, ILogicEntityRoute route, INode currentNode, ICostAdjuster costAdjuster, IEntityCostAssessor costAssessor, IPropertyProvider propertyProvider, bool verbose);

        [HideFromJava(HideFromJavaFlags.Reflection | HideFromJavaFlags.StackWalk | HideFromJavaFlags.StackTrace)]
        public abstract string getTitle();

        // Returns false and leaves the map unchanged for a null or empty id or for a priority of
        // zero or less; otherwise it stores the pair and returns true.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool addResource(string resourceId, int priority)
        {
            if (resourceId == null)
            {
                return false;
            }
            if (java.lang.String.instancehelper_isEmpty(resourceId))
            {
                return false;
            }
            if (priority <= 0)
            {
                return false;
            }
            // An existing id is overwritten. Lowering the priority of the current top id rescans
            // the map so that maxPriority follows it down.
            object previous = getResPriorityMap().put(resourceId, Integer.valueOf(priority));
            // A new highest priority only needs to raise the maximum, because every other value is
            // already at or below it.
            if (getMaxPriority() < priority)
            {
                setMaxPriority(priority);
            }
            else if (previous != null && ((Integer)previous).intValue() == getMaxPriority() && priority < getMaxPriority())
            {
                setMaxPriority(priority);
                // Example: with {A=5, B=3} and max 5, addResource(A, 2) first sets max to 2, then
                // the scan raises it back to 3 from B.
                global::java.util.Iterator iterator = getResPriorityMap().values().iterator();
                while (iterator.hasNext())
                {
                    int value = ((Integer)iterator.next()).intValue();
                    if (getMaxPriority() < value)
                    {
                        setMaxPriority(value);
                    }
                }
            }
            return true;
        }

        [Signature("()Ljava/util/Map<Ljava/lang/String;Ljava/lang/Integer;>;")]
        public virtual global::java.util.Map getResPriorityMap()
        {
            return this.resPriorityMap;
        }

		public virtual int getMaxPriority() { return this.maxPriority; }
		
		public virtual void setMaxPriority(int priority) { this.maxPriority = priority; }

        // Starts with an empty map of initial capacity 5, soft, and a maximum of 0.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AbstractResourceConstraint()
        {
            this.resPriorityMap = new HashMap(5);
            this.isHardConstraint = false;
            this.maxPriority = 0;
        }

		public virtual bool isHard()
		{
			return this.isHardConstraint;
		}

		public virtual void setIsHard(bool isHard)
		{
			int num = isHard ? 1 : 0;
			this.isHardConstraint = (num != 0);
		}

        // Pairs ids with priorities by index. Null lists, empty lists or lists of different
        // lengths return false with nothing added. Otherwise every pair is tried, even after one
        // fails, so accepted pairs stay in the map and the result is true only if all were
        // accepted.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/util/List<Ljava/lang/String;>;Ljava/util/List<Ljava/lang/Integer;>;)Z")]
        public virtual bool addResources(List resourceIds, List priorities)
        {
            if (resourceIds == null || priorities == null)
            {
                return false;
            }
            if (resourceIds.isEmpty() || priorities.isEmpty())
            {
                return false;
            }
            if (resourceIds.size() != priorities.size())
            {
                return false;
            }
            int allAdded = 1;
            int index = 0;
            while (index < resourceIds.size())
            {
                if (!this.addResource((string)resourceIds.get(index), ((Integer)priorities.get(index)).intValue()))
                {
                    allAdded = 0;
                }
                index++;
            }
            return allAdded != 0;
        }

        // An unknown id reads as priority 0, so it only triggers the rescan when the maximum is
        // already 0. Example: removing A from {A=5, B=3} rescans from 0 to 3, and removing B
        // afterwards leaves 0.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void removeResource(string resourceId)
        {
            if (resourceId == null)
            {
                return;
            }
            int removedPriority = ((Integer)this.getResPriorityMap().getOrDefault(resourceId, Integer.valueOf(0))).intValue();
            this.getResPriorityMap().remove(resourceId);
            if (this.getMaxPriority() == removedPriority)
            {
                this.setMaxPriority(0);
                global::java.util.Iterator iterator = this.getResPriorityMap().keySet().iterator();
                while (iterator.hasNext())
                {
                    string key = (string)iterator.next();
                    if (this.getMaxPriority() < ((Integer)this.getResPriorityMap().get(key)).intValue())
                    {
                        this.setMaxPriority(((Integer)this.getResPriorityMap().get(key)).intValue());
                    }
                }
            }
        }

        // Returns a new list, so changing it does not touch the map; its order follows the map's
        // iteration order.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("()Ljava/util/List<Ljava/lang/String;>;")]
        public virtual List getResourceIds()
        {
            return new ArrayList(this.getResPriorityMap().keySet());
        }

        // Returns -1 for an id that is not in the map.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual int getPriority(string resourceId)
        {
            return ((Integer)this.getResPriorityMap().getOrDefault(resourceId, Integer.valueOf(-1))).intValue();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool hasMembers()
        {
            return !this.getResPriorityMap().isEmpty();
        }

		// Replaces the map outright; maxPriority is not recomputed here and keeps its previous
		// value.
		[Signature("(Ljava/util/Map<Ljava/lang/String;Ljava/lang/Integer;>;)V")]
		public virtual void setResPriorityMap(global::java.util.Map map)
		{
			this.resPriorityMap = map;
		}

		// .NET serialization entry point that forwards to the overridable GetObjectData.
		[HideFromJava]
		void System.Runtime.Serialization.ISerializable.GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
			this.GetObjectData(info, context);
		}
		
		[HideFromJava]
		[System.Security.SecurityCritical]
		protected virtual void GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)	{
			global::ikvm.@internal.Serialization.writeObject(this, info);
		}

		[HideFromJava]
		protected AbstractResourceConstraint(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) {
			ikvm.@internal.Serialization.readObject(this, info);
		}
	}
}
