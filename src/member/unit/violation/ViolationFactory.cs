/*
 * Publishes violation codes as integer constants and builds one shared Violation per kind. The
 * static constructor creates each instance once, and a read-only static property hands it out.
 * Each instance carries the category CONSTRAINTVIOLATION, an attribute naming its group, a
 * sub-attribute, and a code equal to one of the constants. The backing fields are internal, so
 * outside callers go through the properties, and EnsureInitialized forces the static constructor
 * to run. Each property returns the object held in its field, so a setValue or actor-list change
 * on it is seen by every holder; copy() gives an independent instance.
 */
using System.Runtime.CompilerServices;

namespace com.draravan.jopt.member.unit.violation
{
	public class ViolationFactory : global::java.lang.Object
	{
		/// <summary>
		/// Equals the category literal passed to every instance built in the static constructor.
		/// That constructor passes the literal, not this constant, so editing the constant does not
		/// change the instances.
		/// </summary>
		public const string CONSTRAINTVIOLATIONTAG = "CONSTRAINTVIOLATION";

		/// <summary>
		/// Matches the attribute of the five instances built with "TIMECONSTRAINT":
		/// PotentialDoubleBooking, TimeConstraintLate, MissedServiceHours, TimeConstraintEndAnchor
		/// and TimeConstraintEarly.
		/// </summary>
		public const string TIMECONSTRAINTCONSTRAINTVIOLATIONTAG = "TIMECONSTRAINT";

		/// <summary>
		/// Matches the sub-attribute of the eight instances built with "EXCEEDED": the max-time,
		/// max-distance, radius, due-to-return and color-usage ones.
		/// </summary>
		public const string EXCEEDEDTAG = "EXCEEDED";

		/// <summary>
		/// These are C# const values, so they are compiled into every referencing assembly, and
		/// changing one takes effect there only after a rebuild. All 28 codes in this block are
		/// distinct, so a code identifies exactly one constant.
		/// </summary>
		public const int CONSTRAINTVIOLATION_MAXTIME_EXCEEDED = 1;

		/// <summary>
		/// Values are neither contiguous nor grouped numerically, e.g. 1, 11101 and 1111 next to
		/// each other, so a code cannot serve as an array index or range bound.
		/// </summary>
		public const int CONSTRAINTVIOLATION_MAXTIME_EXCEEDED_WITH_END_ANCHOR = 11101;

		public const int CONSTRAINTVIOLATION_MAXTIME_RADIUS_EXCEEDED = 1111;

		public const int CONSTRAINTVIOLATION_MAXDISTANCE_EXCEEDED = 2;

		public const int CONSTRAINTVIOLATION_MAXDISTANCE_RADIUS_EXCEEDED = 2111;

		public const int CONSTRAINTVIOLATION_NODETYPE_RESOURCE_NOT_ALLOWED = 3;

		public const int CONSTRAINTVIOLATION_TIMECONSTRAINT_POTENTIAL_DOUBLEBOOKING = 4;

		public const int CONSTRAINTVIOLATION_TIMECONSTRAINT_LATE = 5;

		public const int CONSTRAINTVIOLATION_TIMECONSTRAINT_EARLY = 6;

		public const int CONSTRAINTVIOLATION_CAPACITY_OVERLOAD = 7;

		/// <summary>
		/// Sub-codes of a group do not follow the group's base in order: capacity uses 7, 71 and
		/// 72, while the relationship codes further on use 8, 9, 91, 10 and 109.
		/// </summary>
		public const int CONSTRAINTVIOLATION_CAPACITY_UNDERLOAD = 71;

		public const int CONSTRAINTVIOLATION_CAPACITY_TRANSPORT_OVERTIME = 72;

		public const int CONSTRAINTVIOLATION_RELATIONSHIP_WRONG_ORDER = 8;

		public const int CONSTRAINTVIOLATION_RELATIONSHIP_DIFFERENT_RESOURCE = 9;

		public const int CONSTRAINTVIOLATION_RELATIONSHIP_DIFFERENT_RESOURCE_ROUTE = 91;

		public const int CONSTRAINTVIOLATION_RELATIONSHIP_SAME_RESOURCE = 10;

		public const int CONSTRAINTVIOLATION_RELATIONSHIP_SAME_ROUTE = 109;

		public const int HC_CONSTRAINTVIOLATION_TIMECONSTRAINT_LATE = 50;

		public const int HC_CONSTRAINTVIOLATION_TIMECONSTRAINT_LATE_RESPONSIBLE = 51;

		public const int HC_CONSTRAINTVIOLATION_RESOURCE_NOT_ALLOWED = 52;

		public const int HC_CONSTRAINTVIOLATION_NODETYPE_RESOURCE_NOT_ALLOWED = 30;

		/// <summary>
		/// Each of 100 through 103 is the code of one shared instance below: 100 and 101 the
		/// due-to-return ones, 102 the color usage, 103 the end-anchor time constraint.
		/// </summary>
		public const int CONSTRAINTVIOLATION_MAXTIME_EXCEEDED_DUE_TO_RETURN = 100;

		public const int CONSTRAINTVIOLATION_MAXDISTANCE_EXCEEDED_DUE_TO_RETURN = 101;

		public const int CONSTRAINTVIOLATION_COLOR_CAPACITY_USAGE = 102;

		public const int CONSTRAINTVIOLATION_TIMECONSTRAINT_ENDANCHOR = 103;

		public const int CONSTRAINTVIOLATION_MISSED_SERVICEHOURS = 200;

		public const int CONSTRAINTVIOLATION_NOT_FIRST_NODE = 202;

		public const int CONSTRAINTVIOLATION_NOT_LAST_NODE = 203;

		/// <summary>
		/// Backing fields for the properties below, each assigned once in the static constructor.
		/// They are not readonly, so a property returns whatever its field holds at the time of the
		/// call.
		/// </summary>
		internal static global::com.draravan.jopt.member.unit.violation.IViolation MaxTimeExceeded;

		internal static global::com.draravan.jopt.member.unit.violation.IViolation MaxTimeExceededWithEndAnchor;

		internal static global::com.draravan.jopt.member.unit.violation.IViolation MaxTimeRadiusExceeded;

		internal static global::com.draravan.jopt.member.unit.violation.IViolation MaxDistanceExceeded;

		internal static global::com.draravan.jopt.member.unit.violation.IViolation MaxDistanceRadiusExceeded;

		internal static global::com.draravan.jopt.member.unit.violation.IViolation NodeTypeResourceNotAllowed;

		internal static global::com.draravan.jopt.member.unit.violation.IViolation NotFirstNode;

		internal static global::com.draravan.jopt.member.unit.violation.IViolation NotLastNode;

		internal static global::com.draravan.jopt.member.unit.violation.IViolation PotentialDoubleBooking;

		internal static global::com.draravan.jopt.member.unit.violation.IViolation TimeConstraintLate;

		internal static global::com.draravan.jopt.member.unit.violation.IViolation MissedServiceHours;

		internal static global::com.draravan.jopt.member.unit.violation.IViolation TimeConstraintEndAnchor;

		internal static global::com.draravan.jopt.member.unit.violation.IViolation TimeConstraintEarly;

		internal static global::com.draravan.jopt.member.unit.violation.IViolation CapacityOverload;

		internal static global::com.draravan.jopt.member.unit.violation.IViolation CapacityUnderload;

		internal static global::com.draravan.jopt.member.unit.violation.IViolation CapacityTransportOvertime;

		internal static global::com.draravan.jopt.member.unit.violation.IViolation RelationshipWrongOrder;

		internal static global::com.draravan.jopt.member.unit.violation.IViolation RelationshipDifferentResource;

		internal static global::com.draravan.jopt.member.unit.violation.IViolation RelationshipDifferentResourceRoute;

		internal static global::com.draravan.jopt.member.unit.violation.IViolation RelationshipSameResource;

		internal static global::com.draravan.jopt.member.unit.violation.IViolation RelationshipSameRoute;

		internal static global::com.draravan.jopt.member.unit.violation.IViolation MaxTimeExceededDueToReturn;

		internal static global::com.draravan.jopt.member.unit.violation.IViolation MaxDistanceExceededDueToReturn;

		internal static global::com.draravan.jopt.member.unit.violation.IViolation ColorCapacityUsage;

		/// <summary>
		/// The body is empty on purpose: calling any static member runs the static constructor
		/// first if it has not run, so this call just guarantees all shared instances exist.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void EnsureInitialized()
		{
		}

		/// <summary>
		/// Private, so no ViolationFactory objects are created from outside; every member used by
		/// callers is static.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private ViolationFactory()
		{
		}

		/// <summary>
		/// The runtime runs this once, before the first static member access. Each line pairs an
		/// attribute and sub-attribute with a code literal equal to one of the constants above.
		/// Literal and constant are not linked, so a changed code must be changed in both places.
		/// </summary>
		static ViolationFactory()
		{
			// Example: getCode() on this instance is 1, equal to
			// CONSTRAINTVIOLATION_MAXTIME_EXCEEDED, and its toString is "[
			// CONSTRAINTVIOLATION/MAXTIME/EXCEEDED/ ]".
			global::com.draravan.jopt.member.unit.violation.ViolationFactory.MaxTimeExceeded = new global::com.draravan.jopt.member.unit.violation.Violation("CONSTRAINTVIOLATION", "MAXTIME", "EXCEEDED", 1);
			global::com.draravan.jopt.member.unit.violation.ViolationFactory.MaxTimeExceededWithEndAnchor = new global::com.draravan.jopt.member.unit.violation.Violation("CONSTRAINTVIOLATION", "MAXTIME_WITH_END_ANCHOR", "EXCEEDED", 11101);
			global::com.draravan.jopt.member.unit.violation.ViolationFactory.MaxTimeRadiusExceeded = new global::com.draravan.jopt.member.unit.violation.Violation("CONSTRAINTVIOLATION", "MAXTIMERADIUS", "EXCEEDED", 1111);
			global::com.draravan.jopt.member.unit.violation.ViolationFactory.MaxDistanceExceeded = new global::com.draravan.jopt.member.unit.violation.Violation("CONSTRAINTVIOLATION", "MAXDISTANCE", "EXCEEDED", 2);
			global::com.draravan.jopt.member.unit.violation.ViolationFactory.MaxDistanceRadiusExceeded = new global::com.draravan.jopt.member.unit.violation.Violation("CONSTRAINTVIOLATION", "MAXDISTANCERADIUS", "EXCEEDED", 2111);
			// This and the next two share the attribute "NODETYPE"; only the sub-attribute and the
			// code (3, 202, 203) tell them apart.
			global::com.draravan.jopt.member.unit.violation.ViolationFactory.NodeTypeResourceNotAllowed = new global::com.draravan.jopt.member.unit.violation.Violation("CONSTRAINTVIOLATION", "NODETYPE", "RESOURCE_NOT_ALLOWED", 3);
			global::com.draravan.jopt.member.unit.violation.ViolationFactory.NotFirstNode = new global::com.draravan.jopt.member.unit.violation.Violation("CONSTRAINTVIOLATION", "NODETYPE", "NOT_FIRST_NODE", 202);
			global::com.draravan.jopt.member.unit.violation.ViolationFactory.NotLastNode = new global::com.draravan.jopt.member.unit.violation.Violation("CONSTRAINTVIOLATION", "NODETYPE", "NOT_LAST_NODE", 203);
			// The sub-attribute contains a space rather than an underscore, so string comparisons
			// must use exactly "POTENTIAL DOUBLEBOOKING".
			global::com.draravan.jopt.member.unit.violation.ViolationFactory.PotentialDoubleBooking = new global::com.draravan.jopt.member.unit.violation.Violation("CONSTRAINTVIOLATION", "TIMECONSTRAINT", "POTENTIAL DOUBLEBOOKING", 4);
			global::com.draravan.jopt.member.unit.violation.ViolationFactory.TimeConstraintLate = new global::com.draravan.jopt.member.unit.violation.Violation("CONSTRAINTVIOLATION", "TIMECONSTRAINT", "LATE", 5);
			global::com.draravan.jopt.member.unit.violation.ViolationFactory.MissedServiceHours = new global::com.draravan.jopt.member.unit.violation.Violation("CONSTRAINTVIOLATION", "TIMECONSTRAINT", "MISSED_SERVICEHOURS", 200);
			global::com.draravan.jopt.member.unit.violation.ViolationFactory.TimeConstraintEndAnchor = new global::com.draravan.jopt.member.unit.violation.Violation("CONSTRAINTVIOLATION", "TIMECONSTRAINT", "ENDANCHOR", 103);
			global::com.draravan.jopt.member.unit.violation.ViolationFactory.TimeConstraintEarly = new global::com.draravan.jopt.member.unit.violation.Violation("CONSTRAINTVIOLATION", "TIMECONSTRAINT", "EARLY", 6);
			global::com.draravan.jopt.member.unit.violation.ViolationFactory.CapacityOverload = new global::com.draravan.jopt.member.unit.violation.Violation("CONSTRAINTVIOLATION", "CAPACITY", "OVERLOAD", 7);
			global::com.draravan.jopt.member.unit.violation.ViolationFactory.CapacityUnderload = new global::com.draravan.jopt.member.unit.violation.Violation("CONSTRAINTVIOLATION", "CAPACITY", "UNDERLOAD", 71);
			// The sub-attribute is just "OVERTIME", while the code 72 is the one named
			// CONSTRAINTVIOLATION_CAPACITY_TRANSPORT_OVERTIME.
			global::com.draravan.jopt.member.unit.violation.ViolationFactory.CapacityTransportOvertime = new global::com.draravan.jopt.member.unit.violation.Violation("CONSTRAINTVIOLATION", "CAPACITY", "OVERTIME", 72);
			// Five relationship instances share the attribute "RELATIONSHIP". Their codes 8, 9,
			// 91, 10 and 109 each match one RELATIONSHIP constant.
			global::com.draravan.jopt.member.unit.violation.ViolationFactory.RelationshipWrongOrder = new global::com.draravan.jopt.member.unit.violation.Violation("CONSTRAINTVIOLATION", "RELATIONSHIP", "WRONG_ORDER_OR_HORIZON_VIOLATION", 8);
			global::com.draravan.jopt.member.unit.violation.ViolationFactory.RelationshipDifferentResource = new global::com.draravan.jopt.member.unit.violation.Violation("CONSTRAINTVIOLATION", "RELATIONSHIP", "RELATIONSHIP_DIFFERENT_RESOURCE_VIOLATION", 9);
			global::com.draravan.jopt.member.unit.violation.ViolationFactory.RelationshipDifferentResourceRoute = new global::com.draravan.jopt.member.unit.violation.Violation("CONSTRAINTVIOLATION", "RELATIONSHIP", "RELATIONSHIP_DIFFERENT_RESOURCE_ROUTE_VIOLATION", 91);
			global::com.draravan.jopt.member.unit.violation.ViolationFactory.RelationshipSameResource = new global::com.draravan.jopt.member.unit.violation.Violation("CONSTRAINTVIOLATION", "RELATIONSHIP", "RELATIONSHIP_SAME_RESOURCE_VIOLATION", 10);
			global::com.draravan.jopt.member.unit.violation.ViolationFactory.RelationshipSameRoute = new global::com.draravan.jopt.member.unit.violation.Violation("CONSTRAINTVIOLATION", "RELATIONSHIP", "RELATIONSHIP_SAME_ROUTE_VIOLATION", 109);
			// This attribute and the next two contain spaces; their toString output reads e.g. "[
			// CONSTRAINTVIOLATION/MAXTIME DUE TO RETURN/EXCEEDED/ ]".
			global::com.draravan.jopt.member.unit.violation.ViolationFactory.MaxTimeExceededDueToReturn = new global::com.draravan.jopt.member.unit.violation.Violation("CONSTRAINTVIOLATION", "MAXTIME DUE TO RETURN", "EXCEEDED", 100);
			global::com.draravan.jopt.member.unit.violation.ViolationFactory.MaxDistanceExceededDueToReturn = new global::com.draravan.jopt.member.unit.violation.Violation("CONSTRAINTVIOLATION", "MAXDISTANCE DUE TO RETURN", "EXCEEDED", 101);
			global::com.draravan.jopt.member.unit.violation.ViolationFactory.ColorCapacityUsage = new global::com.draravan.jopt.member.unit.violation.Violation("CONSTRAINTVIOLATION", "OVERUSAGE OF COLOR CODED NODES", "EXCEEDED", 102);
		}

		/// <summary>
		/// Every property below follows this pattern: the getter is hidden from Java and the
		/// Modifiers attribute presents the member as public static final. Each returns its backing
		/// field's shared instance rather than a new one.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static global::com.draravan.jopt.member.unit.violation.IViolation VIOLATION_CONSTRAINTVIOLATION_MAXTIME_EXCEEDED
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return global::com.draravan.jopt.member.unit.violation.ViolationFactory.MaxTimeExceeded;
			}
		}

		/// <summary>
		/// The name spells WITHEND without an underscore, but the instance is
		/// MaxTimeExceededWithEndAnchor, code 11101.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static global::com.draravan.jopt.member.unit.violation.IViolation VIOLATION_CONSTRAINTVIOLATION_MAXTIME_EXCEEDED_WITHEND_ANCHOR
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return global::com.draravan.jopt.member.unit.violation.ViolationFactory.MaxTimeExceededWithEndAnchor;
			}
		}

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static global::com.draravan.jopt.member.unit.violation.IViolation VIOLATION_CONSTRAINTVIOLATION_MAXTIME_RADIUS_EXCEEDED
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return global::com.draravan.jopt.member.unit.violation.ViolationFactory.MaxTimeRadiusExceeded;
			}
		}

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static global::com.draravan.jopt.member.unit.violation.IViolation VIOLATION_CONSTRAINTVIOLATION_MAXDISTANCE_EXCEEDED
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return global::com.draravan.jopt.member.unit.violation.ViolationFactory.MaxDistanceExceeded;
			}
		}

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static global::com.draravan.jopt.member.unit.violation.IViolation VIOLATION_CONSTRAINTVIOLATION_MAXDISTANCE_RADIUS_EXCEEDED
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return global::com.draravan.jopt.member.unit.violation.ViolationFactory.MaxDistanceRadiusExceeded;
			}
		}

		/// <summary>
		/// Returns the instance with code 3. The HC_ constant with the similar name has value 30,
		/// and no instance here is built with that code.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static global::com.draravan.jopt.member.unit.violation.IViolation VIOLATION_CONSTRAINTVIOLATION_NODETYPE_RESOURCE_NOT_ALLOWED
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return global::com.draravan.jopt.member.unit.violation.ViolationFactory.NodeTypeResourceNotAllowed;
			}
		}

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static global::com.draravan.jopt.member.unit.violation.IViolation VIOLATION_CONSTRAINTVIOLATION_NOT_FIRST_NODE
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return global::com.draravan.jopt.member.unit.violation.ViolationFactory.NotFirstNode;
			}
		}

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static global::com.draravan.jopt.member.unit.violation.IViolation VIOLATION_CONSTRAINTVIOLATION_NOT_LAST_NODE
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return global::com.draravan.jopt.member.unit.violation.ViolationFactory.NotLastNode;
			}
		}

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static global::com.draravan.jopt.member.unit.violation.IViolation VIOLATION_CONSTRAINTVIOLATION_TIMECONSTRAINT_POTENTIAL_DOUBLEBOOKING
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return global::com.draravan.jopt.member.unit.violation.ViolationFactory.PotentialDoubleBooking;
			}
		}

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static global::com.draravan.jopt.member.unit.violation.IViolation VIOLATION_CONSTRAINTVIOLATION_TIMECONSTRAINT_LATE
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return global::com.draravan.jopt.member.unit.violation.ViolationFactory.TimeConstraintLate;
			}
		}

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static global::com.draravan.jopt.member.unit.violation.IViolation VIOLATION_CONSTRAINTVIOLATION_MISSED_SERVICEHOURS
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return global::com.draravan.jopt.member.unit.violation.ViolationFactory.MissedServiceHours;
			}
		}

		/// <summary>
		/// The name says AFTERENDANCHOR, but it returns TimeConstraintEndAnchor, code 103, which
		/// matches CONSTRAINTVIOLATION_TIMECONSTRAINT_ENDANCHOR, with sub-attribute "ENDANCHOR".
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static global::com.draravan.jopt.member.unit.violation.IViolation VIOLATION_CONSTRAINTVIOLATION_TIMECONSTRAINT_AFTERENDANCHOR
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return global::com.draravan.jopt.member.unit.violation.ViolationFactory.TimeConstraintEndAnchor;
			}
		}

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static global::com.draravan.jopt.member.unit.violation.IViolation VIOLATION_CONSTRAINTVIOLATION_TIMECONSTRAINT_EARLY
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return global::com.draravan.jopt.member.unit.violation.ViolationFactory.TimeConstraintEarly;
			}
		}

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static global::com.draravan.jopt.member.unit.violation.IViolation VIOLATION_CONSTRAINTVIOLATION_CAPACITY_OVERLOAD
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return global::com.draravan.jopt.member.unit.violation.ViolationFactory.CapacityOverload;
			}
		}

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static global::com.draravan.jopt.member.unit.violation.IViolation VIOLATION_CONSTRAINTVIOLATION_CAPACITY_UNDERLOAD
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return global::com.draravan.jopt.member.unit.violation.ViolationFactory.CapacityUnderload;
			}
		}

		/// <summary>
		/// Returns code 72, whose sub-attribute is "OVERTIME" under the attribute "CAPACITY".
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static global::com.draravan.jopt.member.unit.violation.IViolation VIOLATION_CONSTRAINTVIOLATION_CAPACITY_TRANSPORT_OVERTIME
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return global::com.draravan.jopt.member.unit.violation.ViolationFactory.CapacityTransportOvertime;
			}
		}

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static global::com.draravan.jopt.member.unit.violation.IViolation VIOLATION_CONSTRAINTVIOLATION_RELATIONSHIP_WRONG_ORDER
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return global::com.draravan.jopt.member.unit.violation.ViolationFactory.RelationshipWrongOrder;
			}
		}

		/// <summary>
		/// Code 9 here and 91 in the next property share the attribute "RELATIONSHIP" and differ in
		/// sub-attribute, so checks must use the code or the full sub-attribute.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static global::com.draravan.jopt.member.unit.violation.IViolation VIOLATION_CONSTRAINTVIOLATION_RELATIONSHIP_DIFFERENT_RESOURCE
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return global::com.draravan.jopt.member.unit.violation.ViolationFactory.RelationshipDifferentResource;
			}
		}

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static global::com.draravan.jopt.member.unit.violation.IViolation VIOLATION_CONSTRAINTVIOLATION_RELATIONSHIP_DIFFERENT_RESOURCE_ROUTE
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return global::com.draravan.jopt.member.unit.violation.ViolationFactory.RelationshipDifferentResourceRoute;
			}
		}

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static global::com.draravan.jopt.member.unit.violation.IViolation VIOLATION_CONSTRAINTVIOLATION_RELATIONSHIP_SAME_RESOURCE
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return global::com.draravan.jopt.member.unit.violation.ViolationFactory.RelationshipSameResource;
			}
		}

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static global::com.draravan.jopt.member.unit.violation.IViolation VIOLATION_CONSTRAINTVIOLATION_RELATIONSHIP_SAME_ROUTE
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return global::com.draravan.jopt.member.unit.violation.ViolationFactory.RelationshipSameRoute;
			}
		}

		/// <summary>
		/// Code 100. The attribute "MAXTIME DUE TO RETURN" differs from the plain max-time
		/// instance's "MAXTIME", though both have the sub-attribute "EXCEEDED".
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static global::com.draravan.jopt.member.unit.violation.IViolation VIOLATION_CONSTRAINTVIOLATION_MAXTIME_EXCEEDED_DUE_TO_RETURN
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return global::com.draravan.jopt.member.unit.violation.ViolationFactory.MaxTimeExceededDueToReturn;
			}
		}

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static global::com.draravan.jopt.member.unit.violation.IViolation VIOLATION_CONSTRAINTVIOLATION_MAXDISTANCE_EXCEEDED_DUE_TO_RETURN
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return global::com.draravan.jopt.member.unit.violation.ViolationFactory.MaxDistanceExceededDueToReturn;
			}
		}

		/// <summary>
		/// Code 102, with the attribute "OVERUSAGE OF COLOR CODED NODES" and sub-attribute
		/// "EXCEEDED". Like every property here, it returns the shared instance, so changes made to
		/// it through setValue reach all callers.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static global::com.draravan.jopt.member.unit.violation.IViolation VIOLATION_CONSTRAINTVIOLATION_COLOR_CAPACITY_USAGE
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return global::com.draravan.jopt.member.unit.violation.ViolationFactory.ColorCapacityUsage;
			}
		}
	}
}
