/*
 * Charges a route for how far a node's UK postcodes fall from the zone codes this constraint
 * allows, at the most specific level that still mismatches. assessConstraint fetches the node's
 * UKPostCodeQualification and charges the full area penalty when there is none. Otherwise
 * matchCodesAndPenalize compares the main and extra codes against getZoneCodes() level by level:
 * area, district, sector and unit. The deepest level any pair reaches picks one of four set*Cost
 * methods. Each of these weights a base cost, passes it through the cost adjuster and adds it to
 * the route's cost and violation counters. matchZoneCodes runs the same comparison as a yes/no
 * test and leaves the route untouched.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using com.draravan.jopt;
using com.draravan.jopt.assessment.costadjustment;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.assessment.costassessorrestriction.restrictionresult;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit.condition.workinghour.zone;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.violation;
using ikvm.@internal;
using IKVM.Attributes;
using IKVM.Runtime;
using java.io;
using java.lang;
using java.util;
using j = global::java;
namespace com.draravan.jopt.member.unit.condition.workinghour.zone.ukpostcode{
	[global::IKVM.Attributes.Signature("Lcom/draravan/jopt/member/unit/condition/workinghour/zone/AbstractZoneCodeConstraint<Lcom/draravan/jopt/member/unit/condition/workinghour/zone/ukpostcode/UKPostCode;Lcom/draravan/jopt/member/unit/condition/workinghour/zone/ukpostcode/UKPostCodeQualification;>;")]
	[global::System.Serializable]
	public class UKPostCodeConstraint : global::com.draravan.jopt.member.unit.condition.workinghour.zone.AbstractZoneCodeConstraint
	{
		private const long serialVersionUID = unchecked((long)(-7889124970707847965L));

		/// <summary>
		/// Identifier returned by getTitle.
		/// </summary>
		public const string MY_TITLE = "POSTCODEUK";

		/// <summary>
		/// Same value as the literal cap on the smallest sector distance in matchCodesAndPenalize;
		/// at 5 per step it limits the sector base cost to 250 before weighting.
		/// </summary>
		public const int MAX_ASSUMED_SECTOR_DELTA = 50;

		/// <summary>
		/// Same value as the literal cap on the district distance; before weighting and adjustment
		/// the capped district cost of 50 × 10 = 500 equals the fixed area cost.
		/// </summary>
		public const int MAX_ASSUMED_DISTRICT_DELTA = 50;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public UKPostCodeConstraint()
		{
		}

		/// <summary>
		/// Base cost when no area matches: 500 times the node-type weight times the zone-code
		/// weight, cut to a whole number; weights 1.5 and 2.0 give 1500.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static double getFixedNoAreaMatchCost(global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider ipp)
		{
			return global::IKVM.Runtime.ByteCodeHelper.d2i(500.0 * ipp.getPropertyProviderHelper().getjOptWeightNodeType() * ipp.getPropertyProviderHelper().getjOptWeightZoneCode());
		}

		/// <summary>
		/// Cost when area, district and sector match but no unit does: 2 × both weights; small
		/// weights can truncate it to 0, e.g. 2 × 0.3 × 1.0 = 0.6 becomes 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static double getFixedNoUnitMatchCost(global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider ipp)
		{
			return global::IKVM.Runtime.ByteCodeHelper.d2i(2.0 * ipp.getPropertyProviderHelper().getjOptWeightNodeType() * ipp.getPropertyProviderHelper().getjOptWeightZoneCode());
		}

		/// <summary>
		/// 10 per step of district distance, times both weights; callers pass a distance already
		/// capped at 50, so districtDelta * 10 stays well inside int range. Delta 3 with weights
		/// 1.0 gives 30.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static double getFlexibleNoDistrictMatchCost(global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider ipp, int districtDelta)
		{
			return global::IKVM.Runtime.ByteCodeHelper.d2i((double)(districtDelta * 10) * ipp.getPropertyProviderHelper().getjOptWeightNodeType() * ipp.getPropertyProviderHelper().getjOptWeightZoneCode());
		}

		/// <summary>
		/// 5 per step of sector distance; delta 4 with both weights 1.0 gives 20.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static double getFlexibleNoSectorMatchCost(global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider ipp, int sectorDelta)
		{
			return global::IKVM.Runtime.ByteCodeHelper.d2i((double)(sectorDelta * 5) * ipp.getPropertyProviderHelper().getjOptWeightNodeType() * ipp.getPropertyProviderHelper().getjOptWeightZoneCode());
		}

		/// <summary>
		/// Distance between two optional numbers, with optRight as the reference (the allowed zone
		/// code's value in both callers). An empty optRight acts as a wildcard and yields 0, which
		/// callers treat as a match. A present optRight with an empty optLeft yields int.MaxValue.
		/// Otherwise the result is the absolute difference, e.g. left 7 and right 3 give 4.
		/// </summary>
		[global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/Integer;>;Ljava/util/Optional<Ljava/lang/Integer;>;)I")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static int getIntegerDelta(j.util.Optional optLeft, j.util.Optional optRight)
		{
			int result = int.MaxValue;
			if (!optRight.isPresent())
			{
				result = 0;
			}
			else if (optLeft.isPresent())
			{
				result = j.lang.Math.abs(((j.lang.Integer)optRight.get()).intValue() - ((j.lang.Integer)optLeft.get()).intValue());
			}
			return result;
		}

		/// <summary>
		/// Empty when the node has no qualifications, and also when the lookup keyed by the
		/// UKPostCodeQualification class yields null, because ofNullable maps null to an empty
		/// Optional.
		/// </summary>
		[global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/member/unit/node/INode;)Ljava/util/Optional<Lcom/draravan/jopt/member/unit/condition/workinghour/zone/ukpostcode/UKPostCodeQualification;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override j.util.Optional getNodeZoneQualification(global::com.draravan.jopt.member.unit.node.INode node)
		{
			return (!node.getQualifications().isEmpty()) ? j.util.Optional.ofNullable((j.lang.Object)(global::com.draravan.jopt.member.unit.condition.workinghour.zone.ukpostcode.UKPostCodeQualification)node.getQualifications().get(ClassLiteral<global::com.draravan.jopt.member.unit.condition.workinghour.zone.ukpostcode.UKPostCodeQualification>.Value)) : j.util.Optional.empty();
		}

		/// <summary>
		/// Applies getIntegerDelta's wildcard rule to text: an empty optRight matches anything, and
		/// an empty optLeft against a present optRight fails. Otherwise the two strings are
		/// compared ignoring case, so ab matches AB.
		/// </summary>
		[global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;Ljava/util/Optional<Ljava/lang/String;>;)Z")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool hasStringMatch(j.util.Optional optLeft, j.util.Optional optRight)
		{
			int result;
			if (!optRight.isPresent())
			{
				result = 1;
			}
			else if (!optLeft.isPresent())
			{
				result = 0;
			}
			else
			{
				result = (j.lang.String.instancehelper_equalsIgnoreCase((string)optRight.get(), (string)optLeft.get()) ? 1 : 0);
			}
			return result != 0;
		}

		/// <summary>
		/// Compares every code the node carries against every allowed code and charges the route
		/// once, for the closest miss across all pairs. The flags record the deepest level any pair
		/// reached: num2 area, num4 district, num6 sector and num7 full match. num3 and num5 keep
		/// the smallest district and sector distances seen. A full match returns empty and charges
		/// nothing.
		/// </summary>
		[global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/member/unit/condition/workinghour/zone/ukpostcode/UKPostCodeQualification;Ljava/util/List<Lcom/draravan/jopt/member/unit/condition/workinghour/zone/ukpostcode/UKPostCode;>;Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Lcom/draravan/jopt/assessment/costadjustment/ICostAdjuster;Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;Z)Ljava/util/Optional<Lcom/draravan/jopt/member/unit/violation/IViolation;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual j.util.Optional matchCodesAndPenalize(global::com.draravan.jopt.member.unit.condition.workinghour.zone.ukpostcode.UKPostCodeQualification inQualification, j.util.List listZoneCodes, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route, global::com.draravan.jopt.assessment.costadjustment.ICostAdjuster adj, global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider ipp, bool modIndicator)
		{
			int num = modIndicator ? 1 : 0;
			global::com.draravan.jopt.member.unit.condition.workinghour.zone.ukpostcode.UKPostCode ukPostCode = (global::com.draravan.jopt.member.unit.condition.workinghour.zone.ukpostcode.UKPostCode)inQualification.getCode();
			global::java.util.ArrayList arrayList;
			((j.util.List)(arrayList = new j.util.ArrayList())).add((j.lang.Object)ukPostCode);
			((j.util.Collection)arrayList).addAll((j.util.Collection)inQualification.getExtaCodes());
			// No allowed codes means no restriction: nothing is charged and no violation is
			// returned.
			if (listZoneCodes == null || listZoneCodes.isEmpty())
			{
				return j.util.Optional.empty();
			}
			int num2 = 0;
			// int.MaxValue in num3 and num5 means no distance has been seen yet; any real distance
			// replaces it.
			int num3 = int.MaxValue;
			int num4 = 0;
			int num5 = int.MaxValue;
			int num6 = 0;
			int num7 = 0;
			global::java.util.Iterator iterator = ((j.util.List)arrayList).iterator();
			while (iterator.hasNext())
			{
				ukPostCode = (global::com.draravan.jopt.member.unit.condition.workinghour.zone.ukpostcode.UKPostCode)iterator.next();
				// Stops trying further node codes once a pass has found a full match.
				if (num7 != 0)
				{
					break;
				}
				global::java.util.Iterator iterator2 = listZoneCodes.iterator();
				while (iterator2.hasNext())
				{
					global::com.draravan.jopt.member.unit.condition.workinghour.zone.ukpostcode.UKPostCode ukPostCode2 = (global::com.draravan.jopt.member.unit.condition.workinghour.zone.ukpostcode.UKPostCode)iterator2.next();
					// Areas are compared ignoring case; only pairs that share an area go on to the
					// district check.
					int num8 = j.lang.String.instancehelper_equalsIgnoreCase(ukPostCode2.getAreadIdent(), ukPostCode.getAreadIdent()) ? 1 : 0;
					if (num8 != 0)
					{
						num2 = 1;
						int num9 = getIntegerDelta(ukPostCode.getDistrictIdent(), ukPostCode2.getDistrictIdent());
						// num10 is 1 when the district matches, meaning delta 0 or an allowed code
						// without a district.
						int num10 = (num9 != 0) ? 0 : 1;
						if (num10 == 0)
						{
							// A district miss can only lower the best district distance; deltas 5
							// and then 2 leave num3 at 2.
							if (num9 < num3)
							{
								num3 = num9;
							}
						}
						else
						{
							if (num8 != 0)
							{
								// Once a district has matched, num3 is zeroed, so no later
								// district miss can change it.
								num4 = 1;
								num3 = 0;
							}
							// num8 is reused here to hold this pair's sector distance.
							num8 = getIntegerDelta(ukPostCode.getSectorIdent(), ukPostCode2.getSectorIdent());
							int num12 = (num8 != 0) ? 0 : 1;
							if (num12 == 0)
							{
								if (num8 < num5)
								{
									num5 = num8;
								}
							}
							else
							{
								if (num10 != 0)
								{
									// The sector matched as well, so only the unit is left to
									// check.
									num6 = 1;
									num5 = 0;
								}
								if (hasStringMatch(ukPostCode.getUnitIdent(), ukPostCode2.getUnitIdent()))
								{
									// A unit match ends both loops: this break leaves the inner
									// loop, and the num7 check at the top stops the outer loop.
									num7 = 1;
									break;
								}
							}
						}
					}
				}
			}
			j.util.Optional result = j.util.Optional.empty();
			// Without a full match the charge comes from the deepest level any pair reached, so
			// one close pair outweighs many distant ones.
			if (num7 == 0)
			{
				if (num6 != 0)
				{
					result = setNoUnitMatchCost(route, adj, ipp, num != 0);
				}
				else if (num4 != 0)
				{
					// Caps the distance at 50. This also turns the int.MaxValue from a node code
					// lacking a sector into 50, giving a base cost of 250 instead of an
					// overflowing product.
					if (num5 > 50)
					{
						num5 = 50;
					}
					result = setNoSectorMatchCost(route, adj, ipp, num5, num != 0);
				}
				else if (num2 != 0)
				{
					// Same cap for districts: a smallest distance of 80 is charged as 50, a base
					// cost of 500 before weighting.
					if (num3 > 50)
					{
						num3 = 50;
					}
					result = setNoDistrictMatchCost(route, adj, ipp, num3, num != 0);
				}
				else
				{
					// No allowed code shares an area with any node code, so the fixed area cost
					// applies.
					result = setNoAreaMatchCost(route, adj, ipp, num != 0);
				}
			}
			return result;
		}

		/// <summary>
		/// Yes/no form of the same comparison, with no charge to any route. It returns true when
		/// there are no allowed codes, or when any node code matches any allowed code on area,
		/// district, sector and unit under the wildcard rules of getIntegerDelta and
		/// hasStringMatch. Near misses return false.
		/// </summary>
		[global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/member/unit/condition/workinghour/zone/ukpostcode/UKPostCodeQualification;Ljava/util/List<Lcom/draravan/jopt/member/unit/condition/workinghour/zone/ukpostcode/UKPostCode;>;)Z")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool matchZoneCodes(global::com.draravan.jopt.member.unit.condition.workinghour.zone.ukpostcode.UKPostCodeQualification inQualification, j.util.List listZoneCodes)
		{
			if (listZoneCodes == null || listZoneCodes.isEmpty())
			{
				return true;
			}
			global::com.draravan.jopt.member.unit.condition.workinghour.zone.ukpostcode.UKPostCode ukPostCode = (global::com.draravan.jopt.member.unit.condition.workinghour.zone.ukpostcode.UKPostCode)inQualification.getCode();
			global::java.util.ArrayList arrayList;
			((j.util.List)(arrayList = new j.util.ArrayList())).add((j.lang.Object)ukPostCode);
			((j.util.Collection)arrayList).addAll((j.util.Collection)inQualification.getExtaCodes());
			int num = 0;
			global::java.util.Iterator iterator = ((j.util.List)arrayList).iterator();
			while (iterator.hasNext())
			{
				ukPostCode = (global::com.draravan.jopt.member.unit.condition.workinghour.zone.ukpostcode.UKPostCode)iterator.next();
				if (num != 0)
				{
					break;
				}
				global::java.util.Iterator iterator2 = listZoneCodes.iterator();
				while (iterator2.hasNext())
				{
					global::com.draravan.jopt.member.unit.condition.workinghour.zone.ukpostcode.UKPostCode ukPostCode2 = (global::com.draravan.jopt.member.unit.condition.workinghour.zone.ukpostcode.UKPostCode)iterator2.next();
					int num2 = j.lang.String.instancehelper_equalsIgnoreCase(ukPostCode2.getAreadIdent(), ukPostCode.getAreadIdent()) ? 1 : 0;
					if (num2 != 0)
					{
						// Any non-zero district distance fails the pair, including int.MaxValue
						// when the allowed code has a district but the node code has none.
						int num3 = (getIntegerDelta(ukPostCode.getDistrictIdent(), ukPostCode2.getDistrictIdent()) != 0) ? 0 : 1;
						if (num3 != 0)
						{
							int num4 = (getIntegerDelta(ukPostCode.getSectorIdent(), ukPostCode2.getSectorIdent()) != 0) ? 0 : 1;
							if (num4 != 0)
							{
								if (hasStringMatch(ukPostCode.getUnitIdent(), ukPostCode2.getUnitIdent()))
								{
									num = 1;
									break;
								}
							}
						}
					}
				}
			}
			return num != 0;
		}

		/// <summary>
		/// Each set*Cost method follows the same steps. It lets the adjuster rework the base cost
		/// for this route, adds the result to the node-type cost and to the route total, and counts
		/// one constraint violation and one node-type violation. A violation object is built only
		/// when modIndicator is true; otherwise the route is still charged and an empty Optional is
		/// returned.
		/// </summary>
		[global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Lcom/draravan/jopt/assessment/costadjustment/ICostAdjuster;Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;Z)Ljava/util/Optional<Lcom/draravan/jopt/member/unit/violation/IViolation;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static j.util.Optional setNoAreaMatchCost(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route, global::com.draravan.jopt.assessment.costadjustment.ICostAdjuster adj, global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider ipp, bool modIndicator)
		{
			int num = modIndicator ? 1 : 0;
			global::com.draravan.jopt.member.unit.violation.IViolation violation = null;
			double num2 = (double)adj.getAdjustedCost(route, getFixedNoAreaMatchCost(ipp), 4);
			route.getRouteCostAndViolationController().setCostNodeType(route.getRouteCostAndViolationController().getCostNodeType() + num2);
			route.getRouteCostAndViolationController().setNumConstraintViolations(route.getRouteCostAndViolationController().getNumConstraintViolations() + 1);
			route.getRouteCostAndViolationController().setNumViolationsNodeType(route.getRouteCostAndViolationController().getNumViolationsNodeType() + 1);
			route.getRouteCostAndViolationController().addCost(num2);
			if (num != 0)
			{
				violation = global::com.draravan.jopt.member.unit.violation.ViolationFactory.NodeTypeResourceNotAllowed.copy();
				// Reports int.MaxValue as the delta because no area matched, so no distance
				// exists.
				violation.setValue(" POSTCODE-MISMATCH AREA. DELTA: 2147483647", "2147483647");
			}
			return j.util.Optional.ofNullable((j.lang.Object)violation);
		}

		/// <summary>
		/// Same steps with the distance-based district cost; the message and value carry the capped
		/// delta, e.g. 50 for any distance of 50 or more.
		/// </summary>
		[global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Lcom/draravan/jopt/assessment/costadjustment/ICostAdjuster;Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;IZ)Ljava/util/Optional<Lcom/draravan/jopt/member/unit/violation/IViolation;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static j.util.Optional setNoDistrictMatchCost(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route, global::com.draravan.jopt.assessment.costadjustment.ICostAdjuster adj, global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider ipp, int districtDelta, bool modIndicator)
		{
			int num = modIndicator ? 1 : 0;
			global::com.draravan.jopt.member.unit.violation.IViolation violation = null;
			double num2 = (double)adj.getAdjustedCost(route, getFlexibleNoDistrictMatchCost(ipp, districtDelta), 4);
			route.getRouteCostAndViolationController().setCostNodeType(route.getRouteCostAndViolationController().getCostNodeType() + num2);
			route.getRouteCostAndViolationController().setNumConstraintViolations(route.getRouteCostAndViolationController().getNumConstraintViolations() + 1);
			route.getRouteCostAndViolationController().setNumViolationsNodeType(route.getRouteCostAndViolationController().getNumViolationsNodeType() + 1);
			route.getRouteCostAndViolationController().addCost(num2);
			if (num != 0)
			{
				violation = global::com.draravan.jopt.member.unit.violation.ViolationFactory.NodeTypeResourceNotAllowed.copy();
				violation.setValue(new global::java.lang.StringBuilder().append(" POSTCODE-MISMATCH DISTRICT. DELTA (bound): ").append(districtDelta).toString(), j.lang.String.valueOf(districtDelta));
			}
			return j.util.Optional.ofNullable((j.lang.Object)violation);
		}

		/// <summary>
		/// Sector variant: a capped delta of 4 with both weights 1.0 charges the adjusted form of
		/// 20 and reports 4.
		/// </summary>
		[global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Lcom/draravan/jopt/assessment/costadjustment/ICostAdjuster;Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;IZ)Ljava/util/Optional<Lcom/draravan/jopt/member/unit/violation/IViolation;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static j.util.Optional setNoSectorMatchCost(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route, global::com.draravan.jopt.assessment.costadjustment.ICostAdjuster adj, global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider ipp, int sectorDelta, bool modIndicator)
		{
			int num = modIndicator ? 1 : 0;
			global::com.draravan.jopt.member.unit.violation.IViolation violation = null;
			double num2 = (double)adj.getAdjustedCost(route, getFlexibleNoSectorMatchCost(ipp, sectorDelta), 4);
			route.getRouteCostAndViolationController().setCostNodeType(route.getRouteCostAndViolationController().getCostNodeType() + num2);
			route.getRouteCostAndViolationController().setNumConstraintViolations(route.getRouteCostAndViolationController().getNumConstraintViolations() + 1);
			route.getRouteCostAndViolationController().setNumViolationsNodeType(route.getRouteCostAndViolationController().getNumViolationsNodeType() + 1);
			route.getRouteCostAndViolationController().addCost(num2);
			if (num != 0)
			{
				violation = global::com.draravan.jopt.member.unit.violation.ViolationFactory.NodeTypeResourceNotAllowed.copy();
				violation.setValue(new global::java.lang.StringBuilder().append(" POSTCODE-MISMATCH SECTOR. DELTA (bound): ").append(sectorDelta).toString(), j.lang.String.valueOf(sectorDelta));
			}
			return j.util.Optional.ofNullable((j.lang.Object)violation);
		}

		/// <summary>
		/// Used when area, district and sector match but no unit does; it charges the fixed 2 ×
		/// weights cost and reports int.MaxValue, as the area case does.
		/// </summary>
		[global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Lcom/draravan/jopt/assessment/costadjustment/ICostAdjuster;Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;Z)Ljava/util/Optional<Lcom/draravan/jopt/member/unit/violation/IViolation;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static j.util.Optional setNoUnitMatchCost(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route, global::com.draravan.jopt.assessment.costadjustment.ICostAdjuster adj, global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider ipp, bool modIndicator)
		{
			int num = modIndicator ? 1 : 0;
			global::com.draravan.jopt.member.unit.violation.IViolation violation = null;
			double num2 = (double)adj.getAdjustedCost(route, getFixedNoUnitMatchCost(ipp), 4);
			route.getRouteCostAndViolationController().setCostNodeType(route.getRouteCostAndViolationController().getCostNodeType() + num2);
			route.getRouteCostAndViolationController().setNumConstraintViolations(route.getRouteCostAndViolationController().getNumConstraintViolations() + 1);
			route.getRouteCostAndViolationController().setNumViolationsNodeType(route.getRouteCostAndViolationController().getNumViolationsNodeType() + 1);
			route.getRouteCostAndViolationController().addCost(num2);
			if (num != 0)
			{
				violation = global::com.draravan.jopt.member.unit.violation.ViolationFactory.NodeTypeResourceNotAllowed.copy();
				violation.setValue(" POSTCODE-MISMATCH SECTOR. UNIT: 2147483647", "2147483647");
			}
			return j.util.Optional.ofNullable((j.lang.Object)violation);
		}

		public override string getTitle()
		{
			return MY_TITLE;
		}

		/// <summary>
		/// A node without a UK postcode qualification is charged the full area penalty even when
		/// the allowed list is empty, while a qualified node checked against an empty list is
		/// charged nothing. At most one violation is added to the result.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override global::com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.IEntityRestrictionResult assessConstraint(global::com.draravan.jopt.member.bucket.entity.IEntity entity, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route, global::com.draravan.jopt.member.unit.node.INode node, global::com.draravan.jopt.assessment.costadjustment.ICostAdjuster adj, global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor entCA, global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider ipp, bool modIndicator)
		{
			int num = modIndicator ? 1 : 0;
			global::com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.IEntityRestrictionResult result = new global::com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.EntityRestrictionResult();
			j.util.Optional optional;
			if (!(optional = getNodeZoneQualification(node)).isPresent())
			{
				j.util.Optional optional2 = setNoAreaMatchCost(route, adj, ipp, num != 0);
				if (optional2.isPresent())
				{
					result.addViolation((com.draravan.jopt.member.unit.violation.IViolation)optional2.get());
				}
			}
			else
			{
				// Any charge is applied to the route inside this call; only the optional violation
				// comes back.
				j.util.Optional optional2 = matchCodesAndPenalize((global::com.draravan.jopt.member.unit.condition.workinghour.zone.ukpostcode.UKPostCodeQualification)optional.get(), getZoneCodes(), route, adj, ipp, num != 0);
				if (optional2.isPresent())
				{
					result.addViolation((com.draravan.jopt.member.unit.violation.IViolation)optional2.get());
				}
			}
			return result;
		}

		/// <summary>
		/// Base-typed entry that casts to UKPostCodeQualification and delegates; a qualification of
		/// another type makes the cast throw InvalidCastException.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[global::System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override j.util.Optional matchCodesAndPenalize(global::com.draravan.jopt.member.unit.condition.workinghour.zone.IZoneCodeQualification inQualification, j.util.List listZoneCodes, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route, global::com.draravan.jopt.assessment.costadjustment.ICostAdjuster adj, global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider ipp, bool modIndicator)
		{
			int num = modIndicator ? 1 : 0;
			return matchCodesAndPenalize((global::com.draravan.jopt.member.unit.condition.workinghour.zone.ukpostcode.UKPostCodeQualification)inQualification, listZoneCodes, route, adj, ipp, num != 0);
		}

		/// <summary>
		/// Same cast-and-delegate for the yes/no match test; a mismatched type throws in the same
		/// way.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[global::System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool matchZoneCodes(global::com.draravan.jopt.member.unit.condition.workinghour.zone.IZoneCodeQualification izcq, j.util.List list)
		{
			return matchZoneCodes((global::com.draravan.jopt.member.unit.condition.workinghour.zone.ukpostcode.UKPostCodeQualification)izcq, list);
		}

		/// <summary>
		/// Deserialization constructor; the class declares no instance fields, so the base class
		/// restores everything.
		/// </summary>
		[global::IKVM.Attributes.HideFromJava]
		protected UKPostCodeConstraint(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
	}
}
