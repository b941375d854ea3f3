/*
 * Base state and behaviour for optimization elements. It holds an ID and a location ID that each
 * lock after their first ordinary set, a position that defaults to 0,0 and can never be set to
 * null, a list of duty hours, and a map of outgoing node connections keyed by target element.
 * setDutyHours rejects an empty list and any list whose entries differ in time zone from its first
 * entry, using the nested predicate and isInSameTimeZone. It then stores a sorted copy and hands
 * this element to the preferred-hours controller. Equality and the string form go by the ID, while
 * subclasses supply the flavour and the real-geo-location answer.
 */
#pragma warning disable 108
namespace com.draravan.jopt.member.unit
{
	[global::IKVM.Attributes.SourceFileAttribute("AbstractOptimizationElement.java")]
	[global::IKVM.Attributes.ImplementsAttribute(new string[] {
		"com.draravan.jopt.member.unit.IOptimizationElement"})]
	[global::System.Serializable]
	public abstract class AbstractOptimizationElement : global::java.lang.Object, com.draravan.jopt.member.unit.IOptimizationElement, global::java.io.Serializable.__Interface, global::System.Runtime.Serialization.ISerializable
	{

		private const long serialVersionUID = (long)7269440256911028439L;
		// Set by the first setId call, after which setId does nothing and only forceSetId can
		// change the ID.
		private bool idIsLocked;
		// Set by the first setLocationId call. Nothing in this class clears it, so the location ID
		// can be set only once per instance.
		private bool locationIdIsLocked;
		private string id;
		private string locationId;
		// setLatitude and setLongitude update this through setPosition, whose null check lets
		// getLatitude and getLongitude dereference it without guarding.
		private com.draravan.jopt.config.types.Position position;
		[global::IKVM.Attributes.SignatureAttribute("Ljava/util/List<Lcom/draravan/jopt/member/unit/hours/IDutyHours;>;")]
		protected internal global::java.util.List dutyHours;
		private com.draravan.jopt.member.unit.node.controller.IPreferredHoursInteractionController prefferedHoursInteractionController;
		[global::IKVM.Attributes.SignatureAttribute("Ljava/util/Map<Lcom/draravan/jopt/member/unit/IOptimizationElement;Lcom/draravan/jopt/member/" +
"unit/nodeedge/INodeConnectorItem;>;")]
		private global::java.util.Map myNodeConnections;
		private int matrixId;

		[global::IKVM.Attributes.HideFromJavaAttribute]
		public static implicit operator global::java.io.Serializable(com.draravan.jopt.member.unit.AbstractOptimizationElement o)
		{
			return global::java.io.Serializable.Cast(o);
		}

		public abstract com.draravan.jopt.member.unit.IOptimizationElement.OptimizationElementFlavour getFlavour();

		public abstract bool hasRealGeoLocation();

		[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/draravan/jopt/member/unit/hours/IDutyHours;>;")]
		public virtual global::java.util.List getDutyHours()
		{
			return dutyHours;
		}
		public virtual string getId()
		{
			return id;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual double getLatitude()
		{
			return getPosition().latitude();
		}
		public virtual global::com.draravan.jopt.config.types.Position getPosition()
		{
			return position;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static bool isInSameTimeZone(global::java.util.List list, global::com.draravan.jopt.member.unit.hours.IDutyHours hours)
		{
			// Compares the zone of the given entry with the zone of the list's first entry. For
			// example, zones [A, A, B] give true, true, false, so allMatch fails. The list must be
			// non-empty, which setDutyHours checks before calling this.
			return hours.getTimeWindow().getZoneId().equals((object)((global::com.draravan.jopt.member.unit.hours.IDutyHours)list.get(0)).getTimeWindow().getZoneId());
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void setPosition(com.draravan.jopt.config.types.Position p)
		{
			if (p == null)
			{
				throw new global::java.lang.IllegalStateException("Position can not be set as null!");
			}
			position = p;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public AbstractOptimizationElement() : base()
		{
#line 47
			idIsLocked = false;
#line 49
			locationIdIsLocked = false;
#line 105
			// Starts every element at latitude 0 and longitude 0, so the position getters return
			// values before any position is set.
			position = com.draravan.jopt.config.types.Position.builder().latitude((float)0.0).longitude((float)0.0).build();
#line 111
			// Starts empty; setDutyHours replaces it with a non-empty, sorted copy.
			dutyHours = new global::java.util.ArrayList();
#line 113
			myNodeConnections = new global::java.util.concurrent.ConcurrentHashMap();
#line 155
			// Created once per element; setDutyHours calls init on this same controller each time
			// the hours change.
			prefferedHoursInteractionController = new com.draravan.jopt.member.unit.node.controller.PreferredHoursInteractionController();
		}

		public virtual void setId(string str)
		{
			// Once any value has been stored, even null, later calls are ignored without an error.
			if (!idIsLocked)
			{
#line 53
				id = str;
				idIsLocked = true;
			}
		}

		// Stores the ID regardless of the lock and keeps the lock set afterwards.
		public virtual void forceSetId(string str)
		{
#line 59
			id = str;
			idIsLocked = true;
		}

		public virtual void setLocationId(string str)
		{
			// An empty string also sets the lock here, and getLocationId then keeps returning the
			// ID.
			if (!locationIdIsLocked)
			{
#line 65
				locationId = str;
				locationIdIsLocked = true;
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual string getLocationId()
		{
			// Falls back to the ID when no location ID is set to a non-empty value. Without a
			// setLocationId call the field is null, which also falls back to the ID.
			if (locationId != null && locationId.Length != 0)
			{
				return locationId;
			}
			return getId();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void setLatitude(double d)
		{
#line 83
			// withLatitude's result is stored through setPosition, so a null result would throw
			// rather than clear the position. The same holds for setLongitude below.
			setPosition(getPosition().withLatitude((double)d));
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void setLongitude(double d)
		{
#line 88
			setPosition(getPosition().withLongitude((double)d));
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual double getLongitude()
		{
			return getPosition().longitude();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("(Ljava/util/List<+Lcom/draravan/jopt/member/unit/hours/IDutyHours;>;)V")]
		public virtual void setDutyHours(global::java.util.List l)
		{
			// Must run before the time-zone check, because the predicate reads entry 0 and would
			// fail on an empty list.
			if (l.isEmpty())
			{
				throw new global::java.lang.IllegalStateException("DutyHours can not be empty!");
			}
			// Every entry, including the first, is compared with the first entry's zone.
			if (!l.stream().allMatch(new SameTimeZonePredicate(l)))
			{
				throw new global::java.lang.IllegalStateException("All DutyHours in an optimization element need to be in the same time zone!");
			}
			// Copies the list, so later changes to the caller's list do not reach this element,
			// and the sort below leaves the caller's order alone. The entries themselves are
			// shared.
			dutyHours = new global::java.util.ArrayList(l);
			global::java.util.Collections.sort(getDutyHours(), com.draravan.jopt.member.unit.hours.DutyHoursComparers.beginComparer);
			// Runs after the copy and the sort, so the controller receives this element with its
			// new duty hours already in place.
			prefferedHoursInteractionController.init(this);
		}

		public virtual com.draravan.jopt.member.unit.node.controller.IPreferredHoursInteractionController getPreferredHoursInteractionController()
		{
			return prefferedHoursInteractionController;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override string toString()
		{
			return getId();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			// Uses the ID's hash when an ID exists. Otherwise it hashes the latitude as text; for
			// example, the default position gives the hash of "0.0".
			if (getId() != null)
			{
				return global::java.lang.String.instancehelper_hashCode(getId());
			}
			return global::java.lang.String.instancehelper_hashCode(java.lang.Double.toString((double)getLatitude()));
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool equals(object obj)
		{
			if (obj == this)
			{
				return true;
			}
			// Any IOptimizationElement with an equal ID counts as equal, not only subclasses of
			// this class.
			if (!(obj is com.draravan.jopt.member.unit.IOptimizationElement))
			{
				return false;
			}
			com.draravan.jopt.member.unit.IOptimizationElement oe = (com.draravan.jopt.member.unit.IOptimizationElement)obj;
			return global::java.lang.String.instancehelper_equals(getId(), (object)oe.getId());
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual com.draravan.jopt.member.unit.nodeedge.INodeConnectorItem getNodeConnection(com.draravan.jopt.member.unit.IOptimizationElement ioe)
		{
			// Looks up the connector whose target is the given element and returns null when no
			// connection to it exists.
			return (com.draravan.jopt.member.unit.nodeedge.INodeConnectorItem)myNodeConnections.get(ioe);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/draravan/jopt/member/unit/nodeedge/INodeConnectorItem;>;")]
		public virtual global::java.util.List getNodeConnections()
		{
			// Returns a snapshot copy of the connectors, so changes to the returned list do not
			// alter the map.
			return new global::java.util.ArrayList(myNodeConnections.values());
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining | global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public virtual void putNodeConnectionFromElement(com.draravan.jopt.member.unit.nodeedge.INodeConnectorItem inci)
		{
			// A reference check: the connector must start at this very element. It is then filed
			// under its target element.
			if (inci.getFromOptimizationElement() != this)
			{
				throw new global::java.lang.IllegalStateException("Cannot add NodeConnection to element for different from element");
			}
			myNodeConnections.put((object)inci.getToOptimizationElement(), (object)inci);
		}

		[global::System.Obsolete]
		[global::java.lang.DeprecatedAttribute()]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining | global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public virtual void putNodeConnection(com.draravan.jopt.member.unit.IOptimizationElement ioe, com.draravan.jopt.member.unit.nodeedge.INodeConnectorItem inci)
		{
			// Unlike putNodeConnectionFromElement, this checks neither the connector's start nor
			// that the key matches its target.
			myNodeConnections.put((object)ioe, (object)inci);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining | global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public virtual void removeNodeConnection(com.draravan.jopt.member.unit.IOptimizationElement ioe)
		{
			myNodeConnections.remove(ioe);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining | global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Set<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		public virtual global::java.util.Set getNodeConnectionKeySet()
		{
			// Returns the map's live key view, so later puts and removes show up in it and
			// removing a key through it drops that connection. The lock covers only fetching the
			// view.
			return myNodeConnections.keySet();
		}

		[global::System.Obsolete]
		[global::java.lang.DeprecatedAttribute()]
		public virtual void setDistMatrixId(int i)
		{
			matrixId = i;
		}

		[global::System.Obsolete]
		[global::java.lang.DeprecatedAttribute()]
		public virtual int getDistMatrixId()
		{
			return matrixId;
		}

		[global::System.Security.SecurityCritical]
		[global::IKVM.Attributes.HideFromJavaAttribute()]
		protected virtual void GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
		{
			// Writes the object's fields through the runtime's serialization helper. The protected
			// constructor at the end reads them back the same way.
			global::ikvm.@internal.Serialization.writeObject(this, info);
		}

		// Captures the duty-hours list so that allMatch can test each entry against that list's
		// first entry.
		private sealed class SameTimeZonePredicate : global::java.util.function.Predicate
		{
			private readonly global::java.util.List dutyHoursList;

			internal SameTimeZonePredicate(global::java.util.List b)
			{
				dutyHoursList = b;
			}

			public bool test(object b)
			{
				var ___result = com.draravan.jopt.member.unit.AbstractOptimizationElement.isInSameTimeZone(dutyHoursList, (global::com.draravan.jopt.member.unit.hours.IDutyHours)b);
				return ___result;
			}

			public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
			}

			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
			}

		}

		void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
		{
			GetObjectData(info, context);
		}

		[global::IKVM.Attributes.HideFromJavaAttribute()]
		protected AbstractOptimizationElement(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base()
		{
			global::ikvm.@internal.Serialization.readObject(this, info);
		}
	}
}
