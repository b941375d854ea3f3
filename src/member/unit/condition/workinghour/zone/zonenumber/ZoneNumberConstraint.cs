/*
 * Scores how well a node's zone numbers fit the zone numbers held by this constraint, and charges
 * route cost for a mismatch. assessConstraint is the entry point. It reads the node's
 * ZoneNumberQualification, then matchCodesAndPenalize finds the smallest absolute gap between any
 * constraint zone and any of the qualification's codes. setNoMatchCost turns that gap into
 * weighted cost and violation counters on the route's cost controller. The small nested classes
 * are the stream steps those searches use, and ZoneNumberQualification is the node-side holder of
 * a main code plus extra codes.
 */
using System;
using System.ComponentModel;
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
using com.draravan.jopt.member.unit.violation;

using java.lang;
using java.util;
using java.util.function;
using com.draravan.jopt.member.unit.condition.workinghour.zone;

namespace com.draravan.jopt.member.unit.condition.workinghour.zone.zonenumber
{
	
	
	/// <summary>
	/// Zone constraint whose codes are ZoneNumber values. Matching is numeric: two zones match when
	/// their numbers are equal, and the mismatch size is the absolute difference between them.
	/// </summary>
	[global::IKVM.Attributes.Signature("Lcom/draravan/jopt/member/unit/condition/workinghour/zone/AbstractZoneCodeConstraint" + "<Lcom/draravan/jopt/member/unit/condition/workinghour/zone/zonenumber/Zon" + "eNumber;Lcom/draravan/jopt/member/unit/condition/workinghour/zone/zonenumber/ZoneNu" + "mberQualification;>;")]
	[global::IKVM.Attributes.SourceFile(null)]
	[Serializable]
	public class ZoneNumberConstraint : AbstractZoneCodeConstraint
	{
		
		private const long serialVersionUID = (long)(8271399839363238099L);
		
		
		/// <summary>
		/// Gap charged when no gap can be measured: when the node carries no qualification, or when
		/// no distance could be computed. The methods below write the literal 50, which matches
		/// this value.
		/// </summary>
		public const int MAX_ASSUMED_DELTA = (int)(50);
		
		
		/// <summary>
		/// Same text that getTitle returns and that setNoMatchCost puts into violation messages.
		/// </summary>
		public const global::System.String MY_TITLE = (global::System.String)"ZONENUMBER";
		
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ZoneNumberConstraint() : 
			base()
		{
		}
		
		
		/// <summary>
		/// Multiplies the gap by the node-type weight and the zone-code weight, then truncates
		/// toward zero to a whole number. For example, a gap of 3 with weights 2.5 and 1.5 gives
		/// 11.25, which becomes 11.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static double getMatchCost(IPropertyProvider ipp, int deltaPostcode)
		{
			return global::IKVM.Runtime.ByteCodeHelper.d2i((double)deltaPostcode * ipp.getPropertyProviderHelper().getjOptWeightNodeType() * ipp.getPropertyProviderHelper().getjOptWeightZoneCode());
		}
		
		
		/// <summary>
		/// Finds the ZoneNumberQualification attached to a node, keyed by its class among the
		/// node's qualifications.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/member/unit/node/INode;)Ljava/util/Optional<Lcom/draravan/jo" + "pt/member/unit/condition/workinghour/zone/zonenumber/ZoneNumberQualificati" + "on;>;")]
		public override Optional getNodeZoneQualification(INode nodeIn)
		{
			// A node with no qualifications at all returns an empty result here, before any lookup
			// by key.
			if (nodeIn.getQualifications().isEmpty())
			{
				return Optional.empty();
			}
			// ofNullable turns a null lookup into an empty Optional. The caller then treats the
			// node as unqualified and charges the full default gap.
			return Optional.ofNullable((object)(ZoneNumberQualification)(object)nodeIn.getQualifications().get(ikvm.@internal.ClassLiteral<global::com.draravan.jopt.member.unit.condition.workinghour.zone.zonenumber.ZoneNumberQualification>.Value));
		}
		
		
		/// <summary>
		/// Returns the smallest absolute gap between one constraint zone and any code in the list.
		/// The result is empty only when the list is empty.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static Optional getMinDeltaToCodes(List l, ZoneNumber maybeZoneCode)
		{
			return ((Collection)l).stream().map((Function)(object)new DeltaFunction(maybeZoneCode)).min((Comparator)(object)new IntegerComparator());
		}
		
		
		/// <summary>
		/// True when any code in the list has the same zone number as the given zone.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static bool containsSameZone(List l, ZoneNumber maybeZoneCode)
		{
			return ((Collection)l).stream().anyMatch((Predicate)(object)new SameZoneMatcher(maybeZoneCode));
		}
		
		
		/// <summary>
		/// Equality is decided only by the numeric zone number. No other field of ZoneNumber is
		/// compared.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static bool isSameZone(ZoneNumber znq, ZoneNumber qZoneCode)
		{
			if (znq.getZoneNumber() == qZoneCode.getZoneNumber())
			{
				return true;
			}
			return false;
		}
		
		
		/// <summary>
		/// Absolute difference of the two zone numbers, so the order of the arguments does not
		/// matter; for example, 12 and 15 give 3.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static Integer getZoneDelta(ZoneNumber znq, ZoneNumber qZoneCode)
		{
			return Integer.valueOf(java.lang.Math.abs(znq.getZoneNumber() - qZoneCode.getZoneNumber()));
		}
		
		
		/// <summary>
		/// Computes the best-fitting gap between the node's codes and this constraint's zones, then
		/// charges cost for it through setNoMatchCost. An empty Optional means either nothing was
		/// charged or no violation object was asked for.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/member/unit/condition/workinghour/zone/zonenumber/Zo" + "neNumberQualification;Ljava/util/List<Lcom/draravan/jopt/member/unit/condition/working" + "hour/zone/zonenumber/ZoneNumber;>;Lcom/draravan/jopt/member/bucket/route/ILogicEnti" + "tyRoute;Lcom/draravan/jopt/assessment/costadjustment/ICostAdjuster;Lcom/draravan/j" + "opt/framework/inputplausibility/properties/IPropertyProvider;Z)Ljava/util/Optional<" + "Lcom/draravan/jopt/member/unit/violation/IViolation;>;")]
		public virtual Optional matchCodesAndPenalize(ZoneNumberQualification znq, List zones, ILogicEntityRoute iler, ICostAdjuster eca, IPropertyProvider ipp, bool doPostcodeMismatchViolation)
		{
			int num = (doPostcodeMismatchViolation ? 1 : 0);
			// A missing or empty zone list means the constraint has no zones to match, so no cost
			// is added and the route is left untouched.
			if ((object)zones == null || zones.isEmpty())
			{
				return Optional.empty();
			}
			// The candidate list always holds the main code first, followed by every extra code,
			// so it is never empty.
			ZoneNumber maybeZoneCode = (ZoneNumber)znq.getCode();
			List list2 = new global::java.util.ArrayList();
			((List)list2).add(maybeZoneCode);
			((List)list2).addAll((Collection)znq.getExtaCodes());
			// For each constraint zone, takes the smallest gap to any candidate code, then keeps
			// the smallest of those. For example, codes [12, 20] and zones [15, 30] give gaps 3
			// and 10, so the result is 3.
			Optional optional = ((Collection)zones).stream().map((Function)(object)new CostMatchFunction(list2)).filter((Predicate)(object)new PresentFilter()).map((Function)(object)new ValueExtractor()).min((Comparator)(object)new IntegerComparator());
			// Starts from the default gap, which is used only if no gap was produced.
			int delta = 50;
			if (optional.isPresent())
			{
				delta = ((Integer)optional.get()).intValue();
			}
			// A gap of 0 means an exact match, and setNoMatchCost then charges nothing.
			return setNoMatchCost(iler, eca, ipp, delta, num != 0);
		}
		
		
		/// <summary>
		/// Yes/no form of the match: true if any constraint zone has the same number as the node's
		/// main code or one of its extra codes. Unlike matchCodesAndPenalize, this method changes
		/// no route state.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/member/unit/condition/workinghour/zone/zonenumber/Zo" + "neNumberQualification;Ljava/util/List<Lcom/draravan/jopt/member/unit/condition/working" + "hour/zone/zonenumber/ZoneNumber;>;)Z")]
		public virtual bool matchZoneCodes(ZoneNumberQualification znq, List zones)
		{
			// With no zones configured, every qualification is accepted.
			if ((object)zones == null || zones.isEmpty())
			{
				return true;
			}
			ZoneNumber maybeMatchingZone = (ZoneNumber)znq.getCode();
			List list2 = new global::java.util.ArrayList();
			((List)list2).add(maybeMatchingZone);
			((List)list2).addAll((Collection)znq.getExtaCodes());
			return ((Collection)zones).stream().anyMatch((Predicate)(object)new ZoneCodesMatcher(list2));
		}
		
		
		/// <summary>
		/// Charges the route for a zone gap. Only a positive gap has any effect; a zero or negative
		/// gap leaves the route unchanged and returns empty.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Lcom/draravan/jopt/as" + "sessment/costadjustment/ICostAdjuster;Lcom/draravan/jopt/framework/inpu" + "tplausibility/properties/IPropertyProvider;IZ)Ljava/util/Optional<Lcom/" + "draravan/jopt/member/unit/violation/IViolation;>;")]
		public static Optional setNoMatchCost(ILogicEntityRoute iler, ICostAdjuster eca, IPropertyProvider ipp, int delta, bool doPostcodeMismatchViolation)
		{
			int num = (doPostcodeMismatchViolation ? 1 : 0);
			IViolation iviolation = null;
			if (delta > 0)
			{
				// The weighted cost from getMatchCost goes through the cost adjuster first, and
				// the adjusted value is what gets recorded.
				double adjustedCost = (double)eca.getAdjustedCost(iler, getMatchCost(ipp, delta), 4);
				// The same adjusted cost goes into the node-type cost bucket and into the route's
				// total cost (via addCost below). Each charge also raises both the general
				// violation count and the node-type violation count by one.
				iler.getRouteCostAndViolationController().setCostNodeType(iler.getRouteCostAndViolationController().getCostNodeType() + adjustedCost);
				iler.getRouteCostAndViolationController().setNumConstraintViolations(iler.getRouteCostAndViolationController().getNumConstraintViolations() + 1);
				iler.getRouteCostAndViolationController().setNumViolationsNodeType(iler.getRouteCostAndViolationController().getNumViolationsNodeType() + 1);
				iler.getRouteCostAndViolationController().addCost(adjustedCost);
				// The counters change whether or not this flag is set. The flag controls only
				// whether a violation object is built.
				if (num != 0)
				{
					iviolation = ViolationFactory.NodeTypeResourceNotAllowed.copy();
					// The message reads " POSTCODE-MISMATCH ZONENUMBER: <gap>", for example "
					// POSTCODE-MISMATCH ZONENUMBER: 3", and the gap is also passed on its own as a
					// string.
					iviolation.setValue(new StringBuilder().append((object)" POSTCODE-MISMATCH ").append((object)"ZONENUMBER").append((object)": ").append(delta).toString(), global::System.Convert.ToString(delta));
				}
			}
			return Optional.ofNullable(iviolation);
		}
		
		
		public override global::System.String getTitle()
		{
			return "ZONENUMBER";
		}
		
		
		/// <summary>
		/// Entry point that checks one node against this constraint. The returned result holds at
		/// most one violation, and route cost is changed as a side effect.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override global::com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.IEntityRestrictionResult assessConstraint(global::com.draravan.jopt.member.bucket.entity.IEntity e, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler, global::com.draravan.jopt.member.unit.node.INode node, global::com.draravan.jopt.assessment.costadjustment.ICostAdjuster eca, global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor eca2, global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider ipp, bool doPostcodeMismatchViolation)
		{
			int num = (doPostcodeMismatchViolation ? 1 : 0);
			global::com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.EntityRestrictionResult entityRestrictionResult = new global::com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.EntityRestrictionResult();
			Optional maybeZoneNumber;
			Optional nodeQualification;
			// An unqualified node is always charged the default gap of 50, even when this
			// constraint has no zones. A qualified node, in contrast, is not charged when the zone
			// list is empty.
			if (!(nodeQualification = this.getNodeZoneQualification(node)).isPresent())
			{
				Optional optional;
				if ((optional = global::com.draravan.jopt.member.unit.condition.workinghour.zone.zonenumber.ZoneNumberConstraint.setNoMatchCost(iler, eca, ipp, 50, num != 0)).isPresent())
				{
					((global::com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.IEntityRestrictionResult)entityRestrictionResult).addViolation((global::com.draravan.jopt.member.unit.violation.IViolation)optional.get());
				}
			}
			else if ((maybeZoneNumber = this.matchCodesAndPenalize((global::com.draravan.jopt.member.unit.condition.workinghour.zone.zonenumber.ZoneNumberQualification)nodeQualification.get(), (global::java.util.List)this.getZoneCodes(), iler, eca, ipp, num != 0)).isPresent())
			{
				((global::com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.IEntityRestrictionResult)entityRestrictionResult).addViolation((global::com.draravan.jopt.member.unit.violation.IViolation)maybeZoneNumber.get());
			}
			// When nothing is added, the result is empty but still not null.
			return entityRestrictionResult;
		}
		
		
		/// <summary>
		/// Casts the general zone-code qualification to ZoneNumberQualification and forwards it to
		/// the typed overload. Any other qualification type will fail the cast.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge)]
		public override Optional matchCodesAndPenalize(IZoneCodeQualification izcq, List zones, ILogicEntityRoute iler, ICostAdjuster eca, IPropertyProvider ipp, bool doPostcodeMismatchViolation)
		{
			int num = (doPostcodeMismatchViolation ? 1 : 0);
			return this.matchCodesAndPenalize((global::com.draravan.jopt.member.unit.condition.workinghour.zone.zonenumber.ZoneNumberQualification)izcq, zones, iler, eca, ipp, num != 0);
		}
		
		
		/// <summary>
		/// Typed forwarder for matchZoneCodes, with the same cast requirement.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge)]
		public override global::System.Boolean matchZoneCodes(IZoneCodeQualification izcq, List zones)
		{
			return this.matchZoneCodes((global::com.draravan.jopt.member.unit.condition.workinghour.zone.zonenumber.ZoneNumberQualification)izcq, zones);
		}
		
		
		/// <summary>
		/// Serialization constructor that hands all state to the base class.
		/// </summary>
		[HideFromJava]
		protected ZoneNumberConstraint(SerializationInfo si, StreamingContext ctx)
			: base(si, ctx)
		{
		}
		
		
		/// <summary>
		/// Stream predicate used by matchZoneCodes: a constraint zone passes when it shares a zone
		/// number with any of the node's codes.
		/// </summary>
		private sealed class ZoneCodesMatcher : Predicate
		{
			private readonly List codes;
			
			internal ZoneCodesMatcher(List codes)
			{
				this.codes = codes;
			}
			
			public bool test(object zone)
			{
				return ZoneNumberConstraint.containsSameZone(codes, (ZoneNumber)zone);
			}
			
			public Predicate and(Predicate other)
			{
				return Predicate.__DefaultMethods.@and((Predicate)this, other);
			}
			
			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate((Predicate)this);
			}
			
			public Predicate or(Predicate other)
			{
				return Predicate.__DefaultMethods.@or((Predicate)this, other);
			}
		}
		
		
		/// <summary>
		/// Stream mapper used by matchCodesAndPenalize: maps each constraint zone to an Optional
		/// holding its smallest gap to the node's codes.
		/// </summary>
		private sealed class CostMatchFunction : Function
		{
			private readonly List codes;
			
			internal CostMatchFunction(List codes)
			{
				this.codes = codes;
			}
			
			public object apply(object zone)
			{
				return ZoneNumberConstraint.getMinDeltaToCodes(codes, (ZoneNumber)zone);
			}
			
			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose((Function)this, before);
			}
			
			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen((Function)this, after);
			}
		}
		
		
		/// <summary>
		/// Drops mapped results that came back empty, so that only real gaps reach the minimum.
		/// </summary>
		private sealed class PresentFilter : Predicate
		{
			internal PresentFilter()
			{
			}
			
			public bool test(object optional)
			{
				return ((Optional)optional).isPresent();
			}
			
			public Predicate and(Predicate other)
			{
				return Predicate.__DefaultMethods.@and((Predicate)this, other);
			}
			
			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate((Predicate)this);
			}
			
			public Predicate or(Predicate other)
			{
				return Predicate.__DefaultMethods.@or((Predicate)this, other);
			}
		}
		
		
		/// <summary>
		/// Unwraps a present Optional into its Integer gap. It relies on PresentFilter running
		/// before it.
		/// </summary>
		private sealed class ValueExtractor : Function
		{
			internal ValueExtractor()
			{
			}
			
			public object apply(object optional)
			{
				return (Integer)(object)((Optional)optional).get();
			}
			
			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose((Function)this, before);
			}
			
			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen((Function)this, after);
			}
		}
		
		
		/// <summary>
		/// Orders Integer gaps by numeric value, which lets the stream minimum pick the smallest
		/// gap.
		/// </summary>
		private sealed class IntegerComparator : Comparator
		{
			internal IntegerComparator()
			{
			}
			
			public int compare(object first, object second)
			{
				return Integer.compare(((Integer)first).intValue(), ((Integer)second).intValue());
			}
			
			public Comparator thenComparing(Comparator other)
			{
				return Comparator.__DefaultMethods.thenComparing((Comparator)this, other);
			}
			
			public bool equals(object other)
			{
				return java.lang.Object.instancehelper_equals((object)this, other);
			}
			
			public Comparator reversed()
			{
				return Comparator.__DefaultMethods.reversed((Comparator)this);
			}
			
			public Comparator thenComparing(Function keyExtractor, Comparator keyComparator)
			{
				return Comparator.__DefaultMethods.thenComparing((Comparator)this, keyExtractor, keyComparator);
			}
			
			public Comparator thenComparing(Function keyExtractor)
			{
				return Comparator.__DefaultMethods.thenComparing((Comparator)this, keyExtractor);
			}
			
			public Comparator thenComparingInt(ToIntFunction keyExtractor)
			{
				return Comparator.__DefaultMethods.thenComparingInt((Comparator)this, keyExtractor);
			}
			
			public Comparator thenComparingLong(ToLongFunction keyExtractor)
			{
				return Comparator.__DefaultMethods.thenComparingLong((Comparator)this, keyExtractor);
			}
			
			public Comparator thenComparingDouble(ToDoubleFunction keyExtractor)
			{
				return Comparator.__DefaultMethods.thenComparingDouble((Comparator)this, keyExtractor);
			}
		}
		
		
		/// <summary>
		/// Maps a code to its absolute gap from the fixed zone it was built with.
		/// </summary>
		private sealed class DeltaFunction : Function
		{
			private readonly ZoneNumber zone;
			
			internal DeltaFunction(ZoneNumber zone)
			{
				this.zone = zone;
			}
			
			public object apply(object other)
			{
				return ZoneNumberConstraint.getZoneDelta(zone, (ZoneNumber)other);
			}
			
			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose((Function)this, before);
			}
			
			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen((Function)this, after);
			}
		}
		
		
		/// <summary>
		/// Matches codes whose zone number equals the fixed zone it was built with.
		/// </summary>
		private sealed class SameZoneMatcher : Predicate
		{
			private readonly ZoneNumber zone;
			
			internal SameZoneMatcher(ZoneNumber zone)
			{
				this.zone = zone;
			}
			
			public bool test(object other)
			{
				return ZoneNumberConstraint.isSameZone(zone, (ZoneNumber)other);
			}
			
			public Predicate and(Predicate other)
			{
				return Predicate.__DefaultMethods.@and((Predicate)this, other);
			}
			
			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate((Predicate)this);
			}
			
			public Predicate or(Predicate other)
			{
				return Predicate.__DefaultMethods.@or((Predicate)this, other);
			}
		}
	}
	/// <summary>
	/// Node-side qualification that carries one main ZoneNumber. Extra codes come from the base
	/// class, and the constraint compares them as well.
	/// </summary>
	[global::IKVM.Attributes.Signature("Lcom/draravan/jopt/member/unit/condition/workinghour/zone/AbstractZoneCodeQua" + "lification<Lcom/draravan/jopt/member/unit/condition/workinghour/zone/zoneno" + "mber/ZoneNumber;>;")]
	[global::IKVM.Attributes.SourceFile(null)]
	[Serializable]
	public class ZoneNumberQualification : AbstractZoneCodeQualification
	{
		
		private const long serialVersionUID = (long)(2411721128457392406L);
		
		
		/// <summary>
		/// Stores the given number as the main code. The constraint later reads it back with
		/// getCode, which places it first in the candidate list.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ZoneNumberQualification(ZoneNumber zn)
		{
			setCode(zn);
		}

        /// <summary>
        /// Serialization constructor that hands all state to the base class.
        /// </summary>
        [HideFromJava]
		protected ZoneNumberQualification(SerializationInfo si, StreamingContext ctx)
			: base(si, ctx)
		{
		}
	}
}
