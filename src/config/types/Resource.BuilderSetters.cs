/*
 * Provides a strict builder for Resource, plus internal accessors that read values through the
 * base class. Required attributes are tracked in initBits, which starts with five bits set and
 * loses one as each required setter runs. Optional single-valued attributes are tracked in
 * optBits, which gains a bit as each is set. Each single-valued setter calls checkNotIsSet first,
 * so setting the same attribute twice throws IllegalStateException instead of overwriting. List
 * attributes go into Guava ImmutableList builders and can be appended to any number of times,
 * while checkRequiredAttributes turns any leftover initBits into an error that names every missing
 * required attribute.
 */
namespace com.draravan.jopt.config.types
{
	public sealed partial class Resource : com.draravan.jopt.config.types.OptimizationConfigBase.ResourceBase
	{
		/// <summary>
		/// Each internal Get method returns the result of the matching base-class accessor
		/// unchanged, so code in this assembly can read it without going through the public API.
		/// </summary>
		internal double GetAverageSpeed()
		{
			return base.averageSpeed();
		}

		/// <summary>
		/// Returns whatever list the base accessor holds; nothing here wraps or copies it.
		/// </summary>
		internal global::java.util.List GetConstraints()
		{
			return base.constraints();
		}

		internal double GetConnectionTimeEfficiencyFactor()
		{
			return base.connectionTimeEfficiencyFactor();
		}

		internal global::com.google.common.collect.ImmutableMap GetWorkingHoursMap()
		{
			return base.workingHoursMap();
		}

		/// <summary>
		/// The depot comes back as a java.util.Optional rather than a bare value, so callers must
		/// unwrap it themselves.
		/// </summary>
		internal global::java.util.Optional GetResourceDepot()
		{
			return base.resourceDepot();
		}

		internal double GetOverallVisitDurationEfficiency()
		{
			return base.overallVisitDurationEfficiency();
		}

		public sealed partial class Builder
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private Builder()
			{
				// 31 is binary 11111, one pending bit for each of the five required attributes
				// named in formatRequiredAttributesMessage. A required setter clears its own bit,
				// for example id clears 1 and maxDistance clears 16, so the builder is complete
				// only when initBits reaches 0.
				this.initBits = 31L;
				// The four list attributes start as empty Guava builders, so the add methods can
				// append at once without null checks.
				this.workingHours = global::com.google.common.collect.ImmutableList.builder();
				this.capacity = global::com.google.common.collect.ImmutableList.builder();
				this.initialLoad = global::com.google.common.collect.ImmutableList.builder();
				this.qualifications = global::com.google.common.collect.ImmutableList.builder();
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private static void checkNotIsSet(bool isSet, string name)
			{
				// This is what makes the builder strict: a second call to any single-valued setter
				// throws here before its field is touched. The first value and the builder's bits
				// therefore stay as they were.
				if (isSet)
				{
					string msg = "Builder of Resource is strict, attribute is already set: " + name;
					throw new global::java.lang.IllegalStateException(msg);
				}
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private void checkRequiredAttributes()
			{
				// Any bit still set in initBits means a required setter never ran. With no
				// required setter called, initBits is 31 and the message names all five
				// attributes.
				if (this.initBits != 0L)
				{
					string msg = this.formatRequiredAttributesMessage();
					throw new global::java.lang.IllegalStateException(msg);
				}
			}
			/// <summary>
			/// <para>Initializes the value for the <tt>acceptableOverdistance</tt> attribute.</para>
			/// </summary>
			/// <returns>
			/// <para>The modified builder to continue modifications.</para>
			/// </returns>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[com.fasterxml.jackson.annotation.JsonProperty("acceptableOverdistance")]
			public Builder acceptableOverdistance(javax.measure.Quantity q)
			{
				// The duplicate check runs before requireNonNull. A second call therefore throws
				// IllegalStateException even if its argument is null, while a first call with null
				// throws NullPointerException and leaves the attribute unset.
				global::com.draravan.jopt.config.types.Resource.Builder.checkNotIsSet(this.acceptableOverdistanceIsSet(), "acceptableOverdistance");
				this.acceptableOverdistanceValue = (javax.measure.Quantity)(object)global::java.util.Objects.requireNonNull(q, "acceptableOverdistance");
				// Optional attributes record presence by setting a bit in optBits, the reverse of
				// required attributes, which clear a bit in initBits.
				this.optBits |= OPT_BIT_ACCEPTABLE_OVERDISTANCE;
				return this;
			}

			/// <summary>
			/// Reads the single optBits bit for this attribute; checkNotIsSet relies on it to
			/// reject a second assignment.
			/// </summary>
			private bool acceptableOverdistanceIsSet()
			{
				if ((this.optBits & OPT_BIT_ACCEPTABLE_OVERDISTANCE) != 0L)
				{
					return true;
				}
				return false;
			}
			/// <summary>
			/// <para>Initializes the value for the <tt>acceptableOvertime</tt> attribute.</para>
			/// </summary>
			/// <returns>
			/// <para>The modified builder to continue modifications.</para>
			/// </returns>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[com.fasterxml.jackson.annotation.JsonProperty("acceptableOvertime")]
			[com.fasterxml.jackson.annotation.JsonFormat(shape=global::com.fasterxml.jackson.annotation.JsonFormat.Shape.STRING)]
			public Builder acceptableOvertime(java.time.Duration d)
			{
				// The JsonFormat shape STRING on this setter tells Jackson to treat the Duration
				// as text rather than as a number.
				global::com.draravan.jopt.config.types.Resource.Builder.checkNotIsSet(this.acceptableOvertimeIsSet(), "acceptableOvertime");
				this.acceptableOvertimeValue = (java.time.Duration)(object)global::java.util.Objects.requireNonNull(d, "acceptableOvertime");
				this.optBits |= OPT_BIT_ACCEPTABLE_OVERTIME;
				return this;
			}

			private bool acceptableOvertimeIsSet()
			{
				if ((this.optBits & OPT_BIT_ACCEPTABLE_OVERTIME) != 0L)
				{
					return true;
				}
				return false;
			}
			/// <summary>
			/// <para>Adds elements to the capacity list.</para>
			/// </summary>
			/// <param name="i">The elements Iterable</param>
			/// <returns>
			/// <para>{@code this} builder for use in a chained invocation</para>
			/// </returns>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public Builder addAllCapacity(global::java.lang.Iterable i)
			{
				// Appends every element of the iterable after those already added. List methods
				// have no set-once check, so they can be repeated and mixed with the
				// single-element overloads. Guava's builder rejects null elements with a
				// NullPointerException.
				this.capacity.addAll(i);
				return this;
			}
			/// <summary>
			/// <para>Adds elements to the initialLoad list.</para>
			/// </summary>
			/// <param name="i">The elements Iterable</param>
			/// <returns>
			/// <para>{@code this} builder for use in a chained invocation</para>
			/// </returns>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public Builder addAllInitialLoad(global::java.lang.Iterable i)
			{
				// The same accumulate rule as addAllCapacity applies: calling this with [a] and
				// then with [b] leaves initialLoad as [a, b].
				this.initialLoad.addAll(i);
				return this;
			}
			/// <summary>
			/// <para>Adds elements to the qualifications list.</para>
			/// </summary>
			/// <param name="i">The elements Iterable</param>
			/// <returns>
			/// <para>{@code this} builder for use in a chained invocation</para>
			/// </returns>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public Builder addAllQualifications(global::java.lang.Iterable i)
			{
				// Qualifications accumulate across calls in the order they are added; nothing here
				// removes duplicates.
				this.qualifications.addAll(i);
				return this;
			}
			/// <summary>
			/// <para>Adds elements to the workingHours list.</para>
			/// </summary>
			/// <param name="i">The elements Iterable</param>
			/// <returns>
			/// <para>{@code this} builder for use in a chained invocation</para>
			/// </returns>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public Builder addAllWorkingHours(global::java.lang.Iterable i)
			{
				// Working hours are appended, never replaced, so a builder can be filled from
				// several sources in turn.
				this.workingHours.addAll(i);
				return this;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public Builder addCapacity(double d)
			{
				// The primitive is boxed with Double.valueOf because the Guava builder holds
				// objects. For example, addCapacity(10) followed by addCapacity(5) gives capacity
				// [10.0, 5.0].
				this.capacity.add(java.lang.Double.valueOf(d));
				return this;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public Builder addCapacity(params double[] darr)
			{
				// The array is converted by AsDoubleList, and the result is appended after any
				// capacity entries already present.
				this.capacity.addAll(global::com.draravan.jopt.config.types.Resource.Builder.AsDoubleList(darr));
				return this;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public Builder addInitialLoad(double d)
			{
				// initialLoad is a list separate from capacity; values added here never affect
				// capacity.
				this.initialLoad.add(java.lang.Double.valueOf(d));
				return this;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public Builder addInitialLoad(params double[] darr)
			{
				// Converted by the same AsDoubleList helper as addCapacity and appended after
				// existing initialLoad entries.
				this.initialLoad.addAll(global::com.draravan.jopt.config.types.Resource.Builder.AsDoubleList(darr));
				return this;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public Builder addQualifications(global::com.draravan.jopt.config.types.Qualification q)
			{
				// Appends one Qualification; the Guava builder throws NullPointerException if it
				// is null.
				this.qualifications.add(q);
				return this;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public Builder addQualifications(params global::com.draravan.jopt.config.types.Qualification[] qarr)
			{
				// All array elements are appended after anything added earlier; repeated calls
				// extend the list and never reset it.
				this.qualifications.add(qarr);
				return this;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public Builder addWorkingHours(global::com.draravan.jopt.config.types.WorkingHours wh)
			{
				// Appends one WorkingHours entry; a null entry is rejected by the Guava builder.
				this.workingHours.add(wh);
				return this;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public Builder addWorkingHours(params global::com.draravan.jopt.config.types.WorkingHours[] wharr)
			{
				// Appends the given entries in array order after existing working hours.
				this.workingHours.add(wharr);
				return this;
			}
			/// <summary>
			/// <para>Initializes the value for the <tt>averageSpeed</tt> attribute.</para>
			/// </summary>
			/// <returns>
			/// <para>The modified builder to continue modifications.</para>
			/// </returns>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[com.fasterxml.jackson.annotation.JsonProperty("averageSpeed")]
			public Builder averageSpeed(double d)
			{
				// A primitive double needs no null check, so any value is stored exactly as given,
				// including 0, a negative number or NaN.
				global::com.draravan.jopt.config.types.Resource.Builder.checkNotIsSet(this.averageSpeedIsSet(), "averageSpeed");
				this.averageSpeedValue = d;
				// Once this bit is set, a later averageSpeed call fails in checkNotIsSet.
				this.optBits |= OPT_BIT_AVERAGE_SPEED;
				return this;
			}

			private bool averageSpeedIsSet()
			{
				if ((this.optBits & OPT_BIT_AVERAGE_SPEED) != 0L)
				{
					return true;
				}
				return false;
			}
			/// <summary>
			/// <para>Initializes the value for the <tt>connectionTimeEfficiencyFactor</tt> attribute.</para>
			/// </summary>
			/// <returns>
			/// <para>The modified builder to continue modifications.</para>
			/// </returns>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[com.fasterxml.jackson.annotation.JsonProperty("connectionTimeEfficiencyFactor")]
			public Builder connectionTimeEfficiencyFactor(double d)
			{
				// As with averageSpeed, the value is stored as given; the only check is that the
				// attribute has not already been set.
				global::com.draravan.jopt.config.types.Resource.Builder.checkNotIsSet(this.connectionTimeEfficiencyFactorIsSet(), "connectionTimeEfficiencyFactor");
				this.connectionTimeEfficiencyFactorValue = d;
				this.optBits |= OPT_BIT_CONNECTION_TIME_EFFICIENCY_FACTOR;
				return this;
			}

			private bool connectionTimeEfficiencyFactorIsSet()
			{
				if ((this.optBits & OPT_BIT_CONNECTION_TIME_EFFICIENCY_FACTOR) != 0L)
				{
					return true;
				}
				return false;
			}
			/// <summary>
			/// <para>Initializes the value for the <tt>constraints</tt> attribute.</para>
			/// </summary>
			/// <returns>
			/// <para>The modified builder to continue modifications.</para>
			/// </returns>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[com.fasterxml.jackson.annotation.JsonProperty("constraints")]
			public Builder constraints(global::java.util.List l)
			{
				// Unlike the four add-style lists, constraints is a single-valued attribute. The
				// list reference passed in is stored directly and can be assigned only once.
				global::com.draravan.jopt.config.types.Resource.Builder.checkNotIsSet(this.constraintsIsSet(), "constraints");
				this.constraintsValue = (global::java.util.List)(object)global::java.util.Objects.requireNonNull((object)l, "constraints");
				this.optBits |= OPT_BIT_CONSTRAINTS;
				return this;
			}

			private bool constraintsIsSet()
			{
				if ((this.optBits & OPT_BIT_CONSTRAINTS) != 0L)
				{
					return true;
				}
				return false;
			}
			/// <summary>
			/// <para>Sets or replaces value for optional <tt>destinationPosition</tt> attribute.</para>
			/// </summary>
			/// <returns>
			/// <para>{@code this} builder for use in a chained invocation</para>
			/// </returns>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public Builder destinationPosition(global::com.draravan.jopt.config.types.Position p)
			{
				// This attribute uses the literal bit 1 of optBits rather than a named constant.
				// It is separate from id's bit 1, which lives in initBits.
				global::com.draravan.jopt.config.types.Resource.Builder.checkNotIsSet(this.destinationPositionIsSet(), "destinationPosition");
				// The Position overload rejects null; use the Optional overload to record an
				// absent destination.
				this.destinationPositionValue = ((global::com.draravan.jopt.config.types.Position)(object)global::java.util.Objects.requireNonNull((object)p, "destinationPosition"));
				this.optBits |= (long)1;
				return this;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[com.fasterxml.jackson.annotation.JsonProperty("destinationPosition")]
			public Builder destinationPosition(global::java.util.Optional o)
			{
				// Jackson uses this overload for the JSON field. Optional.empty() stores null but
				// still sets bit 1, so an empty value counts as set and a later call throws.
				global::com.draravan.jopt.config.types.Resource.Builder.checkNotIsSet(this.destinationPositionIsSet(), "destinationPosition");
				this.destinationPositionValue = (global::com.draravan.jopt.config.types.Position)(object)o.orElse((object)null);
				this.optBits |= (long)1;
				return this;
			}

			private bool destinationPositionIsSet()
			{
				// Both destinationPosition overloads test and set this same literal bit, so
				// calling one after the other is also rejected.
				if ((this.optBits & (long)1) != 0L)
				{
					return true;
				}
				return false;
			}
			/// <summary>
			/// <para>Initializes the value for the <tt>fixCost</tt> attribute.</para>
			/// </summary>
			/// <returns>
			/// <para>The modified builder to continue modifications.</para>
			/// </returns>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[com.fasterxml.jackson.annotation.JsonProperty("fixCost")]
			public Builder fixCost(double d)
			{
				// The value is stored as given, with no range check; the set-once rule still
				// applies.
				global::com.draravan.jopt.config.types.Resource.Builder.checkNotIsSet(this.fixCostIsSet(), "fixCost");
				this.fixCostValue = d;
				this.optBits |= OPT_BIT_FIX_COST;
				return this;
			}

			private bool fixCostIsSet()
			{
				if ((this.optBits & OPT_BIT_FIX_COST) != 0L)
				{
					return true;
				}
				return false;
			}
			/// <summary>
			/// <para>Initializes the value for the <tt>flexTime</tt> attribute.</para>
			/// </summary>
			/// <returns>
			/// <para>The modified builder to continue modifications.</para>
			/// </returns>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public Builder flexTime(java.time.Duration d)
			{
				// The Duration overload demands a non-null value; to mark flexTime as absent, call
				// the Optional overload instead.
				global::com.draravan.jopt.config.types.Resource.Builder.checkNotIsSet(this.flexTimeIsSet(), "flexTime");
				this.flexTimeValue = (java.time.Duration)(object)global::java.util.Objects.requireNonNull(d, "flexTime");
				this.optBits |= OPT_BIT_FLEX_TIME;
				return this;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[com.fasterxml.jackson.annotation.JsonProperty("flexTime")]
			[com.fasterxml.jackson.annotation.JsonFormat(shape=global::com.fasterxml.jackson.annotation.JsonFormat.Shape.STRING)]
			public Builder flexTime(java.util.Optional o)
			{
				global::com.draravan.jopt.config.types.Resource.Builder.checkNotIsSet(this.flexTimeIsSet(), "flexTime");
				// An empty Optional stores null and still marks flexTime as set, so neither
				// overload can be called again afterwards.
				this.flexTimeValue = (java.time.Duration)(object)o.orElse((object)null);
				this.optBits |= OPT_BIT_FLEX_TIME;
				return this;
			}

			private bool flexTimeIsSet()
			{
				if ((this.optBits & OPT_BIT_FLEX_TIME) != 0L)
				{
					return true;
				}
				return false;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private string formatRequiredAttributesMessage()
			{
				// Names are added in a fixed order (id, type, position, maxTime, maxDistance), not
				// in the order the setters were called.
				global::java.util.ArrayList attributes = new global::java.util.ArrayList();
				if (!this.idIsSet())
				{
					attributes.add((object)"id");
				}
				if (!this.typeIsSet())
				{
					attributes.add((object)"type");
				}
				if (!this.positionIsSet())
				{
					attributes.add((object)"position");
				}
				if (!this.maxTimeIsSet())
				{
					attributes.add((object)"maxTime");
				}
				if (!this.maxDistanceIsSet())
				{
					attributes.add((object)"maxDistance");
				}
				// ArrayList's toString puts the names in brackets. For example, with only id and
				// maxDistance set, the text ends "...are not set [type, position, maxTime]".
				return new global::java.lang.StringBuilder("Cannot build " + "Resource" + ", some of required attributes are not set ").append(attributes).toString();
			}
			/// <summary>
			/// <para>Initializes the value for the <tt>hourCost</tt> attribute.</para>
			/// </summary>
			/// <returns>
			/// <para>The modified builder to continue modifications.</para>
			/// </returns>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[com.fasterxml.jackson.annotation.JsonProperty("hourCost")]
			public Builder hourCost(double d)
			{
				// Stored unchecked like the other cost doubles; only a repeated call is refused.
				global::com.draravan.jopt.config.types.Resource.Builder.checkNotIsSet(this.hourCostIsSet(), "hourCost");
				this.hourCostValue = d;
				this.optBits |= OPT_BIT_HOUR_COST;
				return this;
			}

			private bool hourCostIsSet()
			{
				if ((this.optBits & OPT_BIT_HOUR_COST) != 0L)
				{
					return true;
				}
				return false;
			}
			/// <summary>
			/// <para>Initializes the value for the <tt>id</tt> required attribute.</para>
			/// </summary>
			/// <returns>
			/// <para>{@code this} builder for use in a chained invocation</para>
			/// </returns>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[com.fasterxml.jackson.annotation.JsonProperty("id")]
			public Builder id(string str)
			{
				// A null id is rejected before the bit is cleared, so a failed call leaves id
				// still pending.
				global::com.draravan.jopt.config.types.Resource.Builder.checkNotIsSet(this.idIsSet(), "id");
				this.idValue = (string)(object)global::java.util.Objects.requireNonNull((object)str, "id");
				// -2 is ~1 in two's complement, so this clears only bit 1: 31 & -2 = 30, and the
				// other pending bits stay.
				this.initBits &= -2L;
				return this;
			}

			private bool idIsSet()
			{
				// Required attributes invert the optional convention: the attribute is set when
				// its initBits bit is 0.
				if ((this.initBits & 1L) == 0L)
				{
					return true;
				}
				return false;
			}
			/// <summary>
			/// <para>Initializes the value for the <tt>isReductionTimeIncludedInTotalWorkingTime</tt> attribute.</para>
			/// </summary>
			/// <returns>
			/// <para>The modified builder to continue modifications.</para>
			/// </returns>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[com.fasterxml.jackson.annotation.JsonProperty("isReductionTimeIncludedInTotalWorkingTime")]
			public Builder isReductionTimeIncludedInTotalWorkingTime(bool b)
			{
				// Either boolean value is accepted; the bit records only that the setter ran, not
				// which value was stored.
				global::com.draravan.jopt.config.types.Resource.Builder.checkNotIsSet(this.isReductionTimeIncludedInTotalWorkingTimeIsSet(), "isReductionTimeIncludedInTotalWorkingTime");
				this.isReductionTimeIncludedInTotalWorkingTimeValue = b;
				this.optBits |= OPT_BIT_IS_REDUCTION_TIME_INCLUDED_IN_TOTAL_WORKING_TIME;
				return this;
			}

			private bool isReductionTimeIncludedInTotalWorkingTimeIsSet()
			{
				if ((this.optBits & OPT_BIT_IS_REDUCTION_TIME_INCLUDED_IN_TOTAL_WORKING_TIME) != 0L)
				{
					return true;
				}
				return false;
			}
			/// <summary>
			/// <para>Initializes the value for the <tt>isReductionTimeOnlyUsedForDriving</tt> attribute.</para>
			/// </summary>
			/// <returns>
			/// <para>The modified builder to continue modifications.</para>
			/// </returns>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[com.fasterxml.jackson.annotation.JsonProperty("isReductionTimeOnlyUsedForDriving")]
			public Builder isReductionTimeOnlyUsedForDriving(bool b)
			{
				// The set-once rule makes an explicit false just as final as true.
				global::com.draravan.jopt.config.types.Resource.Builder.checkNotIsSet(this.isReductionTimeOnlyUsedForDrivingIsSet(), "isReductionTimeOnlyUsedForDriving");
				this.isReductionTimeOnlyUsedForDrivingValue = b;
				this.optBits |= OPT_BIT_IS_REDUCTION_TIME_ONLY_USED_FOR_DRIVING;
				return this;
			}

			private bool isReductionTimeOnlyUsedForDrivingIsSet()
			{
				if ((this.optBits & OPT_BIT_IS_REDUCTION_TIME_ONLY_USED_FOR_DRIVING) != 0L)
				{
					return true;
				}
				return false;
			}
			/// <summary>
			/// <para>Initializes the value for the <tt>kilometerCost</tt> attribute.</para>
			/// </summary>
			/// <returns>
			/// <para>The modified builder to continue modifications.</para>
			/// </returns>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[com.fasterxml.jackson.annotation.JsonProperty("kilometerCost")]
			public Builder kilometerCost(double d)
			{
				// Stored as given with no range check; a second call throws IllegalStateException.
				global::com.draravan.jopt.config.types.Resource.Builder.checkNotIsSet(this.kilometerCostIsSet(), "kilometerCost");
				this.kilometerCostValue = d;
				this.optBits |= OPT_BIT_KILOMETER_COST;
				return this;
			}

			private bool kilometerCostIsSet()
			{
				if ((this.optBits & OPT_BIT_KILOMETER_COST) != 0L)
				{
					return true;
				}
				return false;
			}
			/// <summary>
			/// <para>Initializes the value for the <tt>maxDistance</tt> required attribute.</para>
			/// </summary>
			/// <returns>
			/// <para>The modified builder to continue modifications.</para>
			/// </returns>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[com.fasterxml.jackson.annotation.JsonProperty("maxDistance")]
			public Builder maxDistance(javax.measure.Quantity q)
			{
				// The duplicate check comes first, so setting maxDistance again throws even when
				// the new value is null.
				global::com.draravan.jopt.config.types.Resource.Builder.checkNotIsSet(this.maxDistanceIsSet(), "maxDistance");
				this.maxDistanceValue = (javax.measure.Quantity)(object)global::java.util.Objects.requireNonNull(q, "maxDistance");
				// -17 is ~16. After both id and maxDistance are set, initBits is 31 & -2 & -17 =
				// 14, leaving three required bits pending.
				this.initBits &= -17L;
				return this;
			}

			private bool maxDistanceIsSet()
			{
				// Reports true only after maxDistance has cleared bit 16.
				if ((this.initBits & 16L) == 0L)
				{
					return true;
				}
				return false;
			}
			/// <summary>
			/// <para>Sets or replaces value for optional <tt>maxDriveDistanceFirstNode</tt> attribute.</para>
			/// </summary>
			/// <returns>
			/// <para>{@code this} builder for use in a chained invocation</para>
			/// </returns>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[com.fasterxml.jackson.annotation.JsonProperty("maxDriveDistanceFirstNode")]
			public Builder maxDriveDistanceFirstNode(global::java.util.Optional o)
			{
				// This Optional overload is the one bound to the JSON field. An empty Optional
				// stores null but still marks the attribute as set.
				global::com.draravan.jopt.config.types.Resource.Builder.checkNotIsSet(this.maxDriveDistanceFirstNodeIsSet(), "maxDriveDistanceFirstNode");
				this.maxDriveDistanceFirstNodeValue = (javax.measure.Quantity)(object)o.orElse((object)null);
				this.optBits |= OPT_BIT_MAX_DRIVE_DISTANCE_FIRST_NODE;
				return this;
			}

			/// <summary>
			/// <para>Initializes the optional value maxDriveDistanceFirstNode.</para>
			/// </summary>
			/// <returns>
			/// <para>{@code this} builder for use in a chained invocation</para>
			/// </returns>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public Builder maxDriveDistanceFirstNode(javax.measure.Quantity q)
			{
				global::com.draravan.jopt.config.types.Resource.Builder.checkNotIsSet(this.maxDriveDistanceFirstNodeIsSet(), "maxDriveDistanceFirstNode");
				// The Quantity overload rejects null with a NullPointerException; the set-once
				// check has already passed by then, so the bit stays clear.
				this.maxDriveDistanceFirstNodeValue = (javax.measure.Quantity)(object)global::java.util.Objects.requireNonNull(q, "maxDriveDistanceFirstNode");
				this.optBits |= OPT_BIT_MAX_DRIVE_DISTANCE_FIRST_NODE;
				return this;
			}

			private bool maxDriveDistanceFirstNodeIsSet()
			{
				if ((this.optBits & OPT_BIT_MAX_DRIVE_DISTANCE_FIRST_NODE) != 0L)
				{
					return true;
				}
				return false;
			}
			/// <summary>
			/// <para>Sets or replaces value for optional <tt>maxDriveDistanceLastNode</tt> attribute.</para>
			/// </summary>
			/// <returns>
			/// <para>{@code this} builder for use in a chained invocation</para>
			/// </returns>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[com.fasterxml.jackson.annotation.JsonProperty("maxDriveDistanceLastNode")]
			public Builder maxDriveDistanceLastNode(global::java.util.Optional o)
			{
				// As with the first-node distance, an empty Optional records null and blocks any
				// later call to either overload.
				global::com.draravan.jopt.config.types.Resource.Builder.checkNotIsSet(this.maxDriveDistanceLastNodeIsSet(), "maxDriveDistanceLastNode");
				this.maxDriveDistanceLastNodeValue = (javax.measure.Quantity)(object)o.orElse((object)null);
				this.optBits |= OPT_BIT_MAX_DRIVE_DISTANCE_LAST_NODE;
				return this;
			}

			/// <summary>
			/// <para>Initializes the optional value maxDriveDistanceLastNode.</para>
			/// </summary>
			/// <returns>
			/// <para>{@code this} builder for use in a chained invocation</para>
			/// </returns>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public Builder maxDriveDistanceLastNode(javax.measure.Quantity q)
			{
				// Shares its optBits bit with the Optional overload, so the two overloads are
				// mutually exclusive after the first succeeds.
				global::com.draravan.jopt.config.types.Resource.Builder.checkNotIsSet(this.maxDriveDistanceLastNodeIsSet(), "maxDriveDistanceLastNode");
				this.maxDriveDistanceLastNodeValue = (javax.measure.Quantity)(object)global::java.util.Objects.requireNonNull(q, "maxDriveDistanceLastNode");
				this.optBits |= OPT_BIT_MAX_DRIVE_DISTANCE_LAST_NODE;
				return this;
			}

			private bool maxDriveDistanceLastNodeIsSet()
			{
				if ((this.optBits & OPT_BIT_MAX_DRIVE_DISTANCE_LAST_NODE) != 0L)
				{
					return true;
				}
				return false;
			}
			/// <summary>
			/// <para>Sets or replaces value for optional <tt>maxDriveTimeFirstNode</tt> attribute.</para>
			/// </summary>
			/// <returns>
			/// <para>{@code this} builder for use in a chained invocation</para>
			/// </returns>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[com.fasterxml.jackson.annotation.JsonProperty("maxDriveTimeFirstNode")]
			[com.fasterxml.jackson.annotation.JsonFormat(shape=global::com.fasterxml.jackson.annotation.JsonFormat.Shape.STRING)]
			public Builder maxDriveTimeFirstNode(global::java.util.Optional o)
			{
				// The Optional overload carries both the JSON binding and the STRING shape, so
				// Jackson reads this duration as text.
				global::com.draravan.jopt.config.types.Resource.Builder.checkNotIsSet(this.maxDriveTimeFirstNodeIsSet(), "maxDriveTimeFirstNode");
				this.maxDriveTimeFirstNodeValue = (java.time.Duration)(object)o.orElse((object)null);
				this.optBits |= OPT_BIT_MAX_DRIVE_TIME_FIRST_NODE;
				return this;
			}

			/// <summary>
			/// <para>Initializes the optional value maxDriveTimeFirstNode.</para>
			/// </summary>
			/// <returns>
			/// <para>{@code this} builder for use in a chained invocation</para>
			/// </returns>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public Builder maxDriveTimeFirstNode(java.time.Duration d)
			{
				// This overload requires a non-null Duration; there is no way to clear a value
				// once it is set.
				global::com.draravan.jopt.config.types.Resource.Builder.checkNotIsSet(this.maxDriveTimeFirstNodeIsSet(), "maxDriveTimeFirstNode");
				this.maxDriveTimeFirstNodeValue = (java.time.Duration)(object)global::java.util.Objects.requireNonNull(d, "maxDriveTimeFirstNode");
				this.optBits |= OPT_BIT_MAX_DRIVE_TIME_FIRST_NODE;
				return this;
			}

			private bool maxDriveTimeFirstNodeIsSet()
			{
				if ((this.optBits & OPT_BIT_MAX_DRIVE_TIME_FIRST_NODE) != 0L)
				{
					return true;
				}
				return false;
			}
			/// <summary>
			/// <para>Sets or replaces value for optional <tt>maxDriveTimeLastNode</tt> attribute.</para>
			/// </summary>
			/// <returns>
			/// <para>{@code this} builder for use in a chained invocation</para>
			/// </returns>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[com.fasterxml.jackson.annotation.JsonProperty("maxDriveTimeLastNode")]
			[com.fasterxml.jackson.annotation.JsonFormat(shape=global::com.fasterxml.jackson.annotation.JsonFormat.Shape.STRING)]
			public Builder maxDriveTimeLastNode(global::java.util.Optional o)
			{
				// An empty Optional stores null yet still sets the bit, so the value cannot be
				// supplied later.
				global::com.draravan.jopt.config.types.Resource.Builder.checkNotIsSet(this.maxDriveTimeLastNodeIsSet(), "maxDriveTimeLastNode");
				this.maxDriveTimeLastNodeValue = (java.time.Duration)(object)o.orElse((object)null);
				this.optBits |= OPT_BIT_MAX_DRIVE_TIME_LAST_NODE;
				return this;
			}

			/// <summary>
			/// <para>Initializes the optional value maxDriveTimeLastNode.</para>
			/// </summary>
			/// <returns>
			/// <para>{@code this} builder for use in a chained invocation</para>
			/// </returns>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public Builder maxDriveTimeLastNode(java.time.Duration d)
			{
				// Requires a non-null Duration and fails if maxDriveTimeLastNode was already set
				// by either overload.
				global::com.draravan.jopt.config.types.Resource.Builder.checkNotIsSet(this.maxDriveTimeLastNodeIsSet(), "maxDriveTimeLastNode");
				this.maxDriveTimeLastNodeValue = (java.time.Duration)(object)global::java.util.Objects.requireNonNull(d, "maxDriveTimeLastNode");
				this.optBits |= OPT_BIT_MAX_DRIVE_TIME_LAST_NODE;
				return this;
			}

			private bool maxDriveTimeLastNodeIsSet()
			{
				if ((this.optBits & OPT_BIT_MAX_DRIVE_TIME_LAST_NODE) != 0L)
				{
					return true;
				}
				return false;
			}
			/// <summary>
			/// <para>Sets or replaces value for optional <tt>maxPillarAfterHoursTime</tt> attribute.</para>
			/// </summary>
			/// <returns>
			/// <para>{@code this} builder for use in a chained invocation</para>
			/// </returns>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[com.fasterxml.jackson.annotation.JsonProperty("maxPillarAfterHoursTime")]
			[com.fasterxml.jackson.annotation.JsonFormat(shape=global::com.fasterxml.jackson.annotation.JsonFormat.Shape.STRING)]
			public Builder maxPillarAfterHoursTime(global::java.util.Optional o)
			{
				// Jackson binds the JSON field to this overload, and the STRING shape makes the
				// duration text-formatted.
				global::com.draravan.jopt.config.types.Resource.Builder.checkNotIsSet(this.maxPillarAfterHoursTimeIsSet(), "maxPillarAfterHoursTime");
				this.maxPillarAfterHoursTimeValue = (java.time.Duration)(object)o.orElse((object)null);
				this.optBits |= OPT_BIT_MAX_PILLAR_AFTER_HOURS_TIME;
				return this;
			}

			/// <summary>
			/// <para>Initializes the optional value maxPillarAfterHoursTime.</para>
			/// </summary>
			/// <returns>
			/// <para>{@code this} builder for use in a chained invocation</para>
			/// </returns>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public Builder maxPillarAfterHoursTime(java.time.Duration d)
			{
				// Rejects null. If an absent value must be recorded, use the Optional overload
				// instead, which stores null.
				global::com.draravan.jopt.config.types.Resource.Builder.checkNotIsSet(this.maxPillarAfterHoursTimeIsSet(), "maxPillarAfterHoursTime");
				this.maxPillarAfterHoursTimeValue = (java.time.Duration)(object)global::java.util.Objects.requireNonNull(d, "maxPillarAfterHoursTime");
				this.optBits |= OPT_BIT_MAX_PILLAR_AFTER_HOURS_TIME;
				return this;
			}

			private bool maxPillarAfterHoursTimeIsSet()
			{
				// Shared by both maxPillarAfterHoursTime overloads, so whichever runs first is the
				// only one that can succeed.
				if ((this.optBits & OPT_BIT_MAX_PILLAR_AFTER_HOURS_TIME) != 0L)
				{
					return true;
				}
				return false;
			}
		}
	}
}
