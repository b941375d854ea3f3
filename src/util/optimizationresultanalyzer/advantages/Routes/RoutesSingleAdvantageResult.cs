/*
 * An immutable value that stores one name, the base and compare KPIs, the base and compare costs,
 * and a unit id. It can only be built through a staged builder that forces the order name, base
 * KPI, compare KPI, base cost, compare cost, unit id, then Build. Builder2 records the unset
 * fields in a bitmask, rejects any field that is set twice, and refuses to build while a bit
 * remains. Equality compares every field, and hashing mixes them in the same order.
 */
using java.util;

namespace com.draravan.jopt.util.optimizationresultanalyzer.advantages.Routes
{
	public sealed class RoutesSingleAdvantageResult : AdvantageResult
	{
		private string _name;

		private double _baseKpiValue;

		private double _compareKpiValue;

		private double _baseCost;

		private double _compareCost;

		private int _unitIdent;

		/// <summary>
		/// Looked up on the first HashDouble call and reused afterwards.
		/// </summary>
		internal static IKVM.Runtime.MH<double, int> doubleHashInvoker;

		private static ikvm.@internal.CallerID callerId;

		/// <summary>
		/// Runs the base class static initialisation first, so the shared comparator exists before
		/// any instance is used.
		/// </summary>
		static RoutesSingleAdvantageResult()
		{
			AdvantageResult.EnsureLoaded();
		}

		/// <summary>
		/// Private, so Builder2.Build is the only place that creates instances.
		/// </summary>
		private RoutesSingleAdvantageResult(string name, double baseKpiValue, double compareKpiValue, double baseCost, double compareCost, int unitIdent)
		{
			this._name = name;
			this._baseKpiValue = baseKpiValue;
			this._compareKpiValue = compareKpiValue;
			this._baseCost = baseCost;
			this._compareCost = compareCost;
			this._unitIdent = unitIdent;
		}

		public static void EnsureTypeLoaded()
		{
		}

		public sealed override string AdvantageType() => this._name;

		public sealed override double BaseKpi() => this._baseKpiValue;

		public sealed override double CompareKpi() => this._compareKpiValue;

		public sealed override double BaseCost() => this._baseCost;

		public sealed override double CompareCost() => this._compareCost;

		public sealed override int UnitId() => this._unitIdent;

		/// <summary>
		/// Returns the first step interface only, so the compiler enforces the setter order and
		/// Build is reachable only after all six setters.
		/// </summary>
		public static INameStep NewBuilder()
		{
			return new Builder2();
		}

		public sealed override bool equals(object obj)
		{
			if (ReferenceEquals(this, obj))
			{
				return true;
			}
			return obj is RoutesSingleAdvantageResult && this.EqualTo((RoutesSingleAdvantageResult)obj);
		}

		/// <summary>
		/// The doubles are compared by bit pattern, so NaN equals NaN while 0.0 and -0.0 differ.
		/// _name is never null here because the builder rejects a null name.
		/// </summary>
		private bool EqualTo(RoutesSingleAdvantageResult another)
		{
			return this._name.Equals(another._name)
				&& java.lang.Double.doubleToLongBits(this._baseKpiValue) == java.lang.Double.doubleToLongBits(another._baseKpiValue)
				&& java.lang.Double.doubleToLongBits(this._compareKpiValue) == java.lang.Double.doubleToLongBits(another._compareKpiValue)
				&& java.lang.Double.doubleToLongBits(this._baseCost) == java.lang.Double.doubleToLongBits(another._baseCost)
				&& java.lang.Double.doubleToLongBits(this._compareCost) == java.lang.Double.doubleToLongBits(another._compareCost)
				&& this._unitIdent == another._unitIdent;
		}

		public sealed override int hashCode()
		{
			// Each step computes h*33 + part, starting from 5381, and wraps on overflow. With a
			// name hash of 0, the first step gives 5381*33 = 177573.
			int h = 5381;
			h += (h << 5) + java.lang.String.instancehelper_hashCode(this._name);
			h += (h << 5) + HashDouble(this._baseKpiValue);
			h += (h << 5) + HashDouble(this._compareKpiValue);
			h += (h << 5) + HashDouble(this._baseCost);
			h += (h << 5) + HashDouble(this._compareCost);
			h += (h << 5) + this._unitIdent;
			return h;
		}

		/// <summary>
		/// Resolves Guava's Doubles.hashCode(double) on the first call and invokes the cached
		/// handle after that.
		/// </summary>
		internal static int HashDouble(double d)
		{
			if (doubleHashInvoker == null)
			{
				doubleHashInvoker = IKVM.Runtime.ByteCodeHelper.DynamicBinderMemberLookup<IKVM.Runtime.MH<double, int>>(6, "com.google.common.primitives.Doubles", "hashCode", "(D)I", GetCallerId());
			}
			return doubleHashInvoker.Invoke(d);
		}

		internal static ikvm.@internal.CallerID GetCallerId()
		{
			if (callerId == null)
			{
				callerId = new CallerIdMarker();
			}
			return callerId;
		}

		/// <summary>
		/// Implements every step interface and returns itself from each setter. The interface
		/// return types narrow what the caller can call next.
		/// </summary>
		public class Builder2 : java.lang.Object, IBaseCostStep, IBaseKpiStep, IBuildStep, ICompareCostStep, ICompareKpiStep, INameStep, IUnitStep
		{
			private const long InitBitName = 1L;

			private const long InitBitBaseKpiValue = 2L;

			private const long InitBitCompareKpiValue = 4L;

			private const long InitBitBaseCost = 8L;

			private const long InitBitCompareCost = 16L;

			private const long InitBitUnitIdent = 32L;

			private long _initBits;

			private string _name;

			private double _baseKpiValue;

			private double _compareKpiValue;

			private double _baseCost;

			private double _compareCost;

			private int _unitIdent;

			internal Builder2()
			{
				// 63 is 1+2+4+8+16+32, meaning all six attributes start as unset. Each setter
				// clears its own bit, and Build requires the mask to reach 0.
				this._initBits = 63L;
			}

			public RoutesSingleAdvantageResult Build()
			{
				this.checkNotInitAndMissingAttributes();
				RoutesSingleAdvantageResult.EnsureTypeLoaded();
				return new RoutesSingleAdvantageResult(this._name, this._baseKpiValue, this._compareKpiValue, this._baseCost, this._compareCost, this._unitIdent);
			}

			public Builder2 SetUnitId2(int ident)
			{
				// The builder is strict, so a second call for the same attribute throws instead of
				// overwriting the value.
				checkNotIsSet(this.isUnitIdentSet(), "unitIdent");
				this._unitIdent = ident;
				this._initBits &= ~InitBitUnitIdent;
				return this;
			}

			public Builder2 SetName2(string str)
			{
				checkNotIsSet(this.isNameSet(), "name");
				// A null name throws at this point rather than later in equals or hashCode.
				this._name = (string)Objects.requireNonNull(str, "name");
				this._initBits &= ~InitBitName;
				return this;
			}

			public Builder2 SetBaseKpi2(double d)
			{
				checkNotIsSet(this.isBaseKpiValueSet(), "baseKpiValue");
				this._baseKpiValue = d;
				this._initBits &= ~InitBitBaseKpiValue;
				return this;
			}

			public Builder2 SetCompareKpi2(double d)
			{
				checkNotIsSet(this.isCompareKpiValueSet(), "compareKpiValue");
				this._compareKpiValue = d;
				this._initBits &= ~InitBitCompareKpiValue;
				return this;
			}

			public Builder2 SetBaseCost2(double d)
			{
				checkNotIsSet(this.isBaseCostSet(), "baseCost");
				this._baseCost = d;
				this._initBits &= ~InitBitBaseCost;
				return this;
			}

			public Builder2 SetCompareCost2(double d)
			{
				checkNotIsSet(this.isCompareCostSet(), "compareCost");
				this._compareCost = d;
				this._initBits &= ~InitBitCompareCost;
				return this;
			}

			private static void checkNotIsSet(bool isSet, string attributeName)
			{
				if (isSet)
				{
					string text = "Builder of RoutesSingleAdvantageResult is strict, attribute is already set: " + attributeName;
					throw new java.lang.IllegalStateException(text);
				}
			}

			private bool isNameSet()
			{
				return (this._initBits & InitBitName) == 0L;
			}

			private bool isBaseKpiValueSet()
			{
				return (this._initBits & InitBitBaseKpiValue) == 0L;
			}

			private bool isCompareKpiValueSet()
			{
				return (this._initBits & InitBitCompareKpiValue) == 0L;
			}

			private bool isBaseCostSet()
			{
				return (this._initBits & InitBitBaseCost) == 0L;
			}

			private bool isCompareCostSet()
			{
				return (this._initBits & InitBitCompareCost) == 0L;
			}

			private bool isUnitIdentSet()
			{
				return (this._initBits & InitBitUnitIdent) == 0L;
			}

			/// <summary>
			/// Builds the error text from the attributes whose bit is still 1, which are the ones
			/// not yet given.
			/// </summary>
			private string attributesSetToString()
			{
				ArrayList list = new ArrayList();
				if (!this.isNameSet())
				{
					list.add("name");
				}
				if (!this.isBaseKpiValueSet())
				{
					list.add("baseKpiValue");
				}
				if (!this.isCompareKpiValueSet())
				{
					list.add("compareKpiValue");
				}
				if (!this.isBaseCostSet())
				{
					list.add("baseCost");
				}
				if (!this.isCompareCostSet())
				{
					list.add("compareCost");
				}
				if (!this.isUnitIdentSet())
				{
					list.add("unitIdent");
				}
				return new java.lang.StringBuilder("Cannot build RoutesSingleAdvantageResult, some of required attributes are not set ").append((object)list).toString();
			}

			/// <summary>
			/// Any leftover bit blocks construction, and the message lists the missing attributes.
			/// </summary>
			private void checkNotInitAndMissingAttributes()
			{
				if (this._initBits != 0L)
				{
					string text = this.attributesSetToString();
					throw new java.lang.IllegalStateException(text);
				}
			}

			/// <summary>
			/// The step methods forward to the matching *2 setters and expose only the next stage
			/// through their return types.
			/// </summary>
			public IBaseKpiStep SetName(string str)
			{
				return this.SetName2(str);
			}

			public ICompareKpiStep SetBaseKpi(double d)
			{
				return this.SetBaseKpi2(d);
			}

			public IBaseCostStep SetCompareKpi(double d)
			{
				return this.SetCompareKpi2(d);
			}

			public ICompareCostStep SetBaseCost(double d)
			{
				return this.SetBaseCost2(d);
			}

			public IUnitStep SetCompareCost(double d)
			{
				return this.SetCompareCost2(d);
			}

			public IBuildStep SetUnitId(int i)
			{
				return this.SetUnitId2(i);
			}
		}

		private sealed class CallerIdMarker : ikvm.@internal.CallerID
		{
			internal CallerIdMarker()
			{
			}
		}

		public interface IBaseCostStep
		{
			ICompareCostStep SetBaseCost(double d);
		}

		public interface IBaseKpiStep
		{
			ICompareKpiStep SetBaseKpi(double d);
		}

		public interface IBuildStep
		{
			RoutesSingleAdvantageResult Build();
		}

		public interface ICompareCostStep
		{
			IUnitStep SetCompareCost(double d);
		}

		public interface ICompareKpiStep
		{
			IBaseCostStep SetCompareKpi(double d);
		}

		public interface INameStep
		{
			IBaseKpiStep SetName(string str);
		}

		public interface IUnitStep
		{
			IBuildStep SetUnitId(int i);
		}
	}
}
