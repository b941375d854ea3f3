/*
 * Defines a fixed set of twenty-six warning constants in the style of a Java enum. Each constant
 * pairs a name and ordinal, held by the java.lang.Enum base, with a numeric status code and a
 * fixed message. The constants are static fields created in declaration order and gathered into
 * allValues. They are also exposed through properties named after each constant's name string and
 * mirrored by the nested __Enum. values and valueOf look constants up by position or name, getCode
 * and getCodeMessage return the two payload values, and toString combines them.
 */
using System;
using IKVM.Attributes;
using ikvm.@internal;
using java.lang;
using Enum = java.lang.Enum;

namespace com.draravan.jopt.framework.codedefinition
{
	/// <summary>
	/// Implements IInfoCode through getCode and getCodeMessage. The class is sealed and its only
	/// constructor is private, so no instances exist besides the twenty-six static constants.
	/// </summary>
	[Serializable]
	public sealed class WarningCode : Enum, IInfoCode
	{
		/// <summary>
		/// Lists the constants in the same order as their ordinals, so each member's implicit
		/// numeric value (starting at 0) equals the ordinal passed to the matching constant; adding
		/// or reordering a constant means keeping this list in step.
		/// </summary>
		[Serializable]
		[HideFromJava]
		public enum __Enum
		{
			CHECK_DUPLICATE_NODES,
			CHECK_DUPLICATE_RES,
			CHECK_INVALID_NODE,
			CHECK_UNASSIGNED_RELATION_MEMBER,
			P_GUARD_PROPERTY_CHECKER_MISSSPELELD_PROPERTY,
			P_GUARD_PROPERTY_CHECKER_MISSSPELELD_CODE_VALUE,
			P_GUARD_PROPERTY_CHECKER_OUT_OF_RANGE_CODE_VALUE,
			P_GUARD_PROPERTY_CHECKER_RELATION_CODE_VALUE,
			AUTOFILTER_USER_EXECUTION_SCEDULE_INVALID,
			LICENSE_EXPIRING_WARNING,
			MATRIX_IS_DEPRECATED,
			P_GUARD_PROPERTY_CHECKER_DEPRECATED,
			ENTIY_NOT_CHECKED,
			ENTIY_WOH_OPH_Q_UNHEALTHY,
			ENTIY_CORRUPT_DUTYHOURS_ORDER,
			ENTIY_CORRUPT_DUTYHOURS_OF_ROUTES_ORDER,
			ENTIY_CORRUPT_DUTYHOURS_OF_ROUTES_GAPED_INDEX,
			ENTIY_CORRUPT_DUTYHOURS_OF_ROUTES_ID_WRONG,
			ENTIY_CAPACITY_NOT_CHECKED,
			ENTIY_CORRUPT_ONS_CONNECTION,
			ROUTE_HAS_NOT_UNIQUE_ELEMENTS,
			CAN_NOT_VISIT_NODE,
			CAPACITY_WARNING,
			NEGATIVE_INTERSECTION_WITH_OPENING_HOURS,
			ADDITIONAL_ELEMENT_ALREADY_PRESENT,
			ENTITY_NROKEN_RELATION
		}

		/// <summary>
		/// The body is empty, but an explicit static constructor makes the runtime run the static
		/// field initializers just before the first static member is used, rather than at a point
		/// of its own choosing.
		/// </summary>
		static WarningCode()
		{
		}

		/// <summary>
		/// Does nothing itself; calling it forces the static initializers to run if they have not
		/// yet, so every constant and allValues exist afterwards.
		/// </summary>
		public static void EnsureInitialized()
		{
		}

		/// <summary>
		/// a is the constant's name and b its zero-based ordinal, both kept by the java.lang.Enum
		/// base; c becomes the status code and d the message. The ordinal is the position while the
		/// status code is an independent number, e.g. InvalidNodeWarning has ordinal 2 but code 4.
		/// </summary>
		private WarningCode(string a, int b, int c, string d) : base(a, b)
		{
			this.message = d;
			this.statusCode = c;
		}

		/// <summary>
		/// Returns a copy of allValues in ordinal order, so a caller writing into the result cannot
		/// change the shared array; each call allocates a new 26-element array.
		/// </summary>
		public static WarningCode[] values()
		{
			return (WarningCode[])WarningCode.allValues.Clone();
		}

		/// <summary>
		/// Matches on the name string given to the constructor, not on the internal field name,
		/// e.g. "CHECK_INVALID_NODE" gives InvalidNodeWarning; a name with no matching constant
		/// makes java.lang.Enum.valueOf throw IllegalArgumentException.
		/// </summary>
		public static WarningCode valueOf(string str)
		{
			return (WarningCode)Enum.valueOf(ClassLiteral<WarningCode>.Value, str);
		}

		/// <summary>
		/// Each property of this form returns the internal static field whose name string equals
		/// the property name, giving .NET callers access by that name; HideFromJava keeps these
		/// properties out of the Java view of the type.
		/// </summary>
		[HideFromJava]
		public static WarningCode CHECK_DUPLICATE_NODES
		{
			[HideFromJava]
			get
			{
				return WarningCode.DuplicateNodesWarning;
			}
		}

		[HideFromJava]
		public static WarningCode CHECK_DUPLICATE_RES
		{
			[HideFromJava]
			get
			{
				return WarningCode.DuplicateResourcesWarning;
			}
		}

		[HideFromJava]
		public static WarningCode CHECK_INVALID_NODE
		{
			[HideFromJava]
			get
			{
				return WarningCode.InvalidNodeWarning;
			}
		}

		[HideFromJava]
		public static WarningCode CHECK_UNASSIGNED_RELATION_MEMBER
		{
			[HideFromJava]
			get
			{
				return WarningCode.UnassignedRelationMemberWarning;
			}
		}

		[HideFromJava]
		public static WarningCode P_GUARD_PROPERTY_CHECKER_MISSSPELELD_PROPERTY
		{
			[HideFromJava]
			get
			{
				return WarningCode.MisspelledPropertyWarning;
			}
		}

		[HideFromJava]
		public static WarningCode P_GUARD_PROPERTY_CHECKER_MISSSPELELD_CODE_VALUE
		{
			[HideFromJava]
			get
			{
				return WarningCode.MisspelledCodeValueWarning;
			}
		}

		[HideFromJava]
		public static WarningCode P_GUARD_PROPERTY_CHECKER_OUT_OF_RANGE_CODE_VALUE
		{
			[HideFromJava]
			get
			{
				return WarningCode.OutOfRangeCodeValueWarning;
			}
		}

		[HideFromJava]
		public static WarningCode P_GUARD_PROPERTY_CHECKER_RELATION_CODE_VALUE
		{
			[HideFromJava]
			get
			{
				return WarningCode.RelationCodeValueWarning;
			}
		}

		[HideFromJava]
		public static WarningCode AUTOFILTER_USER_EXECUTION_SCEDULE_INVALID
		{
			[HideFromJava]
			get
			{
				return WarningCode.UserExecutionScheduleInvalidWarning;
			}
		}

		[HideFromJava]
		public static WarningCode LICENSE_EXPIRING_WARNING
		{
			[HideFromJava]
			get
			{
				return WarningCode.LicenseExpiringWarning;
			}
		}

		[HideFromJava]
		public static WarningCode MATRIX_IS_DEPRECATED
		{
			[HideFromJava]
			get
			{
				return WarningCode.MatrixDeprecatedWarning;
			}
		}

		[HideFromJava]
		public static WarningCode P_GUARD_PROPERTY_CHECKER_DEPRECATED
		{
			[HideFromJava]
			get
			{
				return WarningCode.PropertyDeprecatedWarning;
			}
		}

		[HideFromJava]
		public static WarningCode ENTIY_NOT_CHECKED
		{
			[HideFromJava]
			get
			{
				return WarningCode.EntityNotCheckedWarning;
			}
		}

		[HideFromJava]
		public static WarningCode ENTIY_WOH_OPH_Q_UNHEALTHY
		{
			[HideFromJava]
			get
			{
				return WarningCode.WorkingHoursQuotientWarning;
			}
		}

		[HideFromJava]
		public static WarningCode ENTIY_CORRUPT_DUTYHOURS_ORDER
		{
			[HideFromJava]
			get
			{
				return WarningCode.DutyHoursOrderWarning;
			}
		}

		[HideFromJava]
		public static WarningCode ENTIY_CORRUPT_DUTYHOURS_OF_ROUTES_ORDER
		{
			[HideFromJava]
			get
			{
				return WarningCode.RoutesOrderWarning;
			}
		}

		[HideFromJava]
		public static WarningCode ENTIY_CORRUPT_DUTYHOURS_OF_ROUTES_GAPED_INDEX
		{
			[HideFromJava]
			get
			{
				return WarningCode.RoutesGapedIndexWarning;
			}
		}

		[HideFromJava]
		public static WarningCode ENTIY_CORRUPT_DUTYHOURS_OF_ROUTES_ID_WRONG
		{
			[HideFromJava]
			get
			{
				return WarningCode.RoutesIdWrongWarning;
			}
		}

		[HideFromJava]
		public static WarningCode ENTIY_CAPACITY_NOT_CHECKED
		{
			[HideFromJava]
			get
			{
				return WarningCode.CapacityNotCheckedWarning;
			}
		}

		[HideFromJava]
		public static WarningCode ENTIY_CORRUPT_ONS_CONNECTION
		{
			[HideFromJava]
			get
			{
				return WarningCode.OnsConnectionWarning;
			}
		}

		[HideFromJava]
		public static WarningCode ROUTE_HAS_NOT_UNIQUE_ELEMENTS
		{
			[HideFromJava]
			get
			{
				return WarningCode.RouteNotUniqueElementsWarning;
			}
		}

		[HideFromJava]
		public static WarningCode CAN_NOT_VISIT_NODE
		{
			[HideFromJava]
			get
			{
				return WarningCode.CannotVisitNodeWarning;
			}
		}

		[HideFromJava]
		public static WarningCode CAPACITY_WARNING
		{
			[HideFromJava]
			get
			{
				return WarningCode.CapacityProblemWarning;
			}
		}

		[HideFromJava]
		public static WarningCode NEGATIVE_INTERSECTION_WITH_OPENING_HOURS
		{
			[HideFromJava]
			get
			{
				return WarningCode.NegativeOpeningHoursIntersectionWarning;
			}
		}

		[HideFromJava]
		public static WarningCode ADDITIONAL_ELEMENT_ALREADY_PRESENT
		{
			[HideFromJava]
			get
			{
				return WarningCode.ElementAlreadyPresentWarning;
			}
		}

		[HideFromJava]
		public static WarningCode ENTITY_NROKEN_RELATION
		{
			[HideFromJava]
			get
			{
				return WarningCode.EntityBrokenRelationWarning;
			}
		}

		/// <summary>
		/// Returns the fixed text as is. Entries ending in ": ", such as
		/// WorkingHoursQuotientWarning, come back with nothing after the colon, since this class
		/// never appends anything.
		/// </summary>
		public string getCodeMessage()
		{
			return this.message;
		}

		/// <summary>
		/// Returns the status code, which differs for all twenty-six constants and is not the
		/// ordinal, e.g. LicenseExpiringWarning has ordinal 9 but code 9999.
		/// </summary>
		public int getCode()
		{
			return this.statusCode;
		}

		/// <summary>
		/// Replaces the name that java.lang.Enum.toString would give with the code and message; for
		/// DuplicateNodesWarning this yields WarningEvent(1, Duplicate node were found), and
		/// neither the name nor the ordinal appears.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			161,
			130,
			105
		})]
		public override string toString()
		{
			return java.lang.String.format("WarningEvent(%s, %s)", new object[]
			{
				Integer.valueOf(this.statusCode),
				this.message
			});
		}

		/// <summary>
		/// Constants are built in this order when the type is initialized; each ordinal must equal
		/// the constant's position in allValues and in __Enum.
		/// </summary>
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		internal static WarningCode DuplicateNodesWarning = new WarningCode("CHECK_DUPLICATE_NODES", 0, 1, "Duplicate node were found");

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		internal static WarningCode DuplicateResourcesWarning = new WarningCode("CHECK_DUPLICATE_RES", 1, 2, "Duplicate resources were found");

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		internal static WarningCode InvalidNodeWarning = new WarningCode("CHECK_INVALID_NODE", 2, 4, "A node is unassigned, because it occurred in a misconfigured relation/constraint.");

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		internal static WarningCode UnassignedRelationMemberWarning = new WarningCode("CHECK_UNASSIGNED_RELATION_MEMBER", 3, 5, "The relation has an unassigned node.");

		/// <summary>
		/// Codes 600 to 604 follow here in ordinal order, while 605 (PropertyDeprecatedWarning)
		/// comes later at ordinal 11, so code order and ordinal order differ.
		/// </summary>
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		internal static WarningCode MisspelledPropertyWarning = new WarningCode("P_GUARD_PROPERTY_CHECKER_MISSSPELELD_PROPERTY", 4, 600, "Property was misspelled");

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		internal static WarningCode MisspelledCodeValueWarning = new WarningCode("P_GUARD_PROPERTY_CHECKER_MISSSPELELD_CODE_VALUE", 5, 601, "Property value was misspelled");

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		internal static WarningCode OutOfRangeCodeValueWarning = new WarningCode("P_GUARD_PROPERTY_CHECKER_OUT_OF_RANGE_CODE_VALUE", 6, 602, "Property value was out of range");

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		internal static WarningCode RelationCodeValueWarning = new WarningCode("P_GUARD_PROPERTY_CHECKER_RELATION_CODE_VALUE", 7, 603, "Relation code was invalid");

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		internal static WarningCode UserExecutionScheduleInvalidWarning = new WarningCode("AUTOFILTER_USER_EXECUTION_SCEDULE_INVALID", 8, 604, "Autolfiler exectuion map invalid.");

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		internal static WarningCode LicenseExpiringWarning = new WarningCode("LICENSE_EXPIRING_WARNING", 9, 9999, "Your license is expiring soon.");

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		internal static WarningCode MatrixDeprecatedWarning = new WarningCode("MATRIX_IS_DEPRECATED", 10, 8, "Matrix usage for Time and Distance is deprecated. Use NodeConnector instead.");

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		internal static WarningCode PropertyDeprecatedWarning = new WarningCode("P_GUARD_PROPERTY_CHECKER_DEPRECATED", 11, 605, "The property is deprecated.");

		/// <summary>
		/// From here the codes run from 4999 upward; 5000 to 5004 are the entries whose messages
		/// end in ": ".
		/// </summary>
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		internal static WarningCode EntityNotCheckedWarning = new WarningCode("ENTIY_NOT_CHECKED", 12, 4999, "The solution is not validated before starting the optimization.");

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		internal static WarningCode WorkingHoursQuotientWarning = new WarningCode("ENTIY_WOH_OPH_Q_UNHEALTHY", 13, 5000, "The provided workinghours are not sufficient to solve the problem. Quotient: ");

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		internal static WarningCode DutyHoursOrderWarning = new WarningCode("ENTIY_CORRUPT_DUTYHOURS_ORDER", 14, 5001, "The order of the duty hours is not correct. Bad resources: ");

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		internal static WarningCode RoutesOrderWarning = new WarningCode("ENTIY_CORRUPT_DUTYHOURS_OF_ROUTES_ORDER", 15, 5002, "The order of the routes is not matching to the duty hours. Bad resources: ");

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		internal static WarningCode RoutesGapedIndexWarning = new WarningCode("ENTIY_CORRUPT_DUTYHOURS_OF_ROUTES_GAPED_INDEX", 16, 5003, "The indexing of the dutyhours of the route is wrong. Bad resources: ");

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		internal static WarningCode RoutesIdWrongWarning = new WarningCode("ENTIY_CORRUPT_DUTYHOURS_OF_ROUTES_ID_WRONG", 17, 5004, "The indexing of the dutyhours of the route ids is wrong. Bad resources: ");

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		internal static WarningCode CapacityNotCheckedWarning = new WarningCode("ENTIY_CAPACITY_NOT_CHECKED", 18, 5100, "The solution is not valid regarding WorkingHours vs. total duration but the check was disabled as termination criteria.");

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		internal static WarningCode OnsConnectionWarning = new WarningCode("ENTIY_CORRUPT_ONS_CONNECTION", 19, 5200, "One or multiple stayOuts are not valid.");

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		internal static WarningCode RouteNotUniqueElementsWarning = new WarningCode("ROUTE_HAS_NOT_UNIQUE_ELEMENTS", 20, 5201, "Route has non unique elements");

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		internal static WarningCode CannotVisitNodeWarning = new WarningCode("CAN_NOT_VISIT_NODE", 21, 5202, "No resources available on node open hours dates");

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		internal static WarningCode CapacityProblemWarning = new WarningCode("CAPACITY_WARNING", 22, 5203, "Resource got capacity problem");

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		internal static WarningCode NegativeOpeningHoursIntersectionWarning = new WarningCode("NEGATIVE_INTERSECTION_WITH_OPENING_HOURS", 23, 5204, "Resource got not intersection with opening hours of the node");

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		internal static WarningCode ElementAlreadyPresentWarning = new WarningCode("ADDITIONAL_ELEMENT_ALREADY_PRESENT", 24, 5557, "The element is already present in the solution.");

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		internal static WarningCode EntityBrokenRelationWarning = new WarningCode("ENTITY_NROKEN_RELATION", 25, 5558, "The entity has one or multiple broken node2node relations.");

		/// <summary>
		/// Must stay after every constant field: static initializers run in textual order, so
		/// placing this array above them would fill it with nulls. values() only ever hands out
		/// copies of it.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		private static WarningCode[] allValues = new WarningCode[]
		{
			WarningCode.DuplicateNodesWarning,
			WarningCode.DuplicateResourcesWarning,
			WarningCode.InvalidNodeWarning,
			WarningCode.UnassignedRelationMemberWarning,
			WarningCode.MisspelledPropertyWarning,
			WarningCode.MisspelledCodeValueWarning,
			WarningCode.OutOfRangeCodeValueWarning,
			WarningCode.RelationCodeValueWarning,
			WarningCode.UserExecutionScheduleInvalidWarning,
			WarningCode.LicenseExpiringWarning,
			WarningCode.MatrixDeprecatedWarning,
			WarningCode.PropertyDeprecatedWarning,
			WarningCode.EntityNotCheckedWarning,
			WarningCode.WorkingHoursQuotientWarning,
			WarningCode.DutyHoursOrderWarning,
			WarningCode.RoutesOrderWarning,
			WarningCode.RoutesGapedIndexWarning,
			WarningCode.RoutesIdWrongWarning,
			WarningCode.CapacityNotCheckedWarning,
			WarningCode.OnsConnectionWarning,
			WarningCode.RouteNotUniqueElementsWarning,
			WarningCode.CannotVisitNodeWarning,
			WarningCode.CapacityProblemWarning,
			WarningCode.NegativeOpeningHoursIntersectionWarning,
			WarningCode.ElementAlreadyPresentWarning,
			WarningCode.EntityBrokenRelationWarning
		};

		/// <summary>
		/// Set once by the constructor and returned by getCodeMessage.
		/// </summary>
		private string message;

		/// <summary>
		/// Set once by the constructor and returned by getCode; kept apart from the ordinal stored
		/// in the base class.
		/// </summary>
		private int statusCode;
	}
}
