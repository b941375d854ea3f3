/*
 * Holds an immutable time window of a begin instant, an end instant and a zone, plus three
 * optional attributes: a preferred flag, a list of service-hour offsets and a solo-access flag,
 * whose defaults come from OpeningHoursBase. Instances come from a staged strict Builder, the of
 * factory, the with* copy methods, copyOf, or JSON through the JsonHours holder and fromJson.
 * Every newly created instance passes through validate before it is returned. During construction
 * an AttributeInitializer sits in initShim, so each base default is computed once and a loop
 * between defaults is reported as a cycle. The shim is then cleared, and from then on the
 * accessors return plain fields.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using static com.draravan.jopt.config.types.OptimizationConfigBase;
using com.fasterxml.jackson.annotation;
using com.fasterxml.jackson.databind.annotation;
using com.google.common.@base;
using ikvm.@internal;
using IKVM.Runtime;
using java.lang;
using java.time;
using java.util;
using javax.annotation;

namespace com.draravan.jopt.config.types
{
/// <summary>
/// Value type: after construction every accessor returns a field written once in a constructor, and
/// the with* methods return new instances instead of changing this one.
/// </summary>
[javax.annotation.ParametersAreNonnullByDefault]
[CheckReturnValue]
public sealed class OpeningHours : OpeningHoursBase
{
	/// <summary>
	/// The four stage interfaces chain by return type, so a caller starting from builder() must
	/// call begin, then end, then zoneId before the optional setters and build become reachable.
	/// </summary>
	public interface EndBuildStage
	{
		OpeningHours.ZoneIdBuildStage end(Instant i);
	}
	
	public interface ZoneIdBuildStage
	{
		OpeningHours.BuildFinal zoneId(ZoneId zi);
	}
	
	public interface BeginBuildStage
	{
		OpeningHours.EndBuildStage begin(Instant i);
	}
	
	public interface BuildFinal
	{
		/// <summary>
		/// After zoneId the optional setters may come in any order, but each may be called at most
		/// once.
		/// </summary>
		OpeningHours.BuildFinal serviceHoursOffsets(List l);
		
		OpeningHours.BuildFinal isPreffered(bool b);
		
		OpeningHours.BuildFinal isSoloAccessHours(bool b);
		
		OpeningHours build();
	}
	
	/// <summary>
	/// One mutable object serves every stage. Required attributes are tracked as cleared bits in
	/// initBits and optional ones as set bits in optBits, and build refuses to run until all
	/// required bits are cleared.
	/// </summary>
	public sealed class Builder : java.lang.Object, OpeningHours.EndBuildStage, OpeningHours.ZoneIdBuildStage, OpeningHours.BeginBuildStage, OpeningHours.BuildFinal
	{
		/// <summary>
		/// Required-attribute bits. The constructor sets initBits to 7, the sum of all three, and
		/// each required setter clears its own bit.
		/// </summary>
		private const long INIT_BIT_BEGIN = 1L;
		
		private const long INIT_BIT_END = 2L;
		
		private const long INIT_BIT_ZONE_ID = 4L;
		
		/// <summary>
		/// Optional-attribute bits in optBits, which starts at zero and gains a bit when the
		/// matching setter runs.
		/// </summary>
		private const long OPT_BIT_IS_PREFFERED = 1L;
		
		private const long OPT_BIT_SERVICE_HOURS_OFFSETS = 2L;
		
		private const long OPT_BIT_IS_SOLO_ACCESS_HOURS = 4L;
		
		/// <summary>
		/// Stays null until begin is called; build is blocked while begin is unset, so a built
		/// instance never receives null here from this builder.
		/// </summary>
		[javax.annotation.Nullable]
		private Instant beginValue;
		
		[javax.annotation.Nullable]
		private Instant endValue;
		
		[javax.annotation.Nullable]
		private ZoneId zoneIdValue;
		
		private bool isPrefferedValue;
		
		[javax.annotation.Nullable]
		private List serviceHoursOffsetsValue;
		
		private bool isSoloAccessHoursValue;
		
		private long initBits;
		
		private long optBits;
		
		/// <summary>
		/// These forwarders are what the explicit interface implementations below call, so the
		/// staged view and the Builder view both end in the same strict setters.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[JsonProperty(value = nameof(begin))]
		public OpeningHours.EndBuildStage BeginForBuildStage(Instant i)
		{
			return begin(i);
		}
		
		[EditorBrowsable(EditorBrowsableState.Never)]
		[JsonProperty(value = nameof(end))]
		public OpeningHours.ZoneIdBuildStage EndForBuildStage(Instant i)
		{
			return end(i);
		}
		
		[EditorBrowsable(EditorBrowsableState.Never)]
		[JsonProperty(value = nameof(zoneId))]
		public OpeningHours.BuildFinal ZoneIdForBuildStage(ZoneId zi)
		{
			return zoneId(zi);
		}
		
		[EditorBrowsable(EditorBrowsableState.Never)]
		[JsonProperty(value = nameof(serviceHoursOffsets))]
		public OpeningHours.BuildFinal ServiceHoursForBuildStage(List l)
		{
			return serviceHoursOffsets(l);
		}
		
		[EditorBrowsable(EditorBrowsableState.Never)]
		[JsonProperty(value = nameof(isPreffered))]
		public OpeningHours.BuildFinal PreferredForBuildStage(bool b)
		{
			return isPreffered(b);
		}
		
		[EditorBrowsable(EditorBrowsableState.Never)]
		[JsonProperty(value = nameof(isSoloAccessHours))]
		public OpeningHours.BuildFinal SoloAccessForBuildStage(bool b)
		{
			return isSoloAccessHours(b);
		}
		
		/// <summary>
		/// Explicit implementations let the stage interfaces expose begin, end and zoneId with
		/// narrower return types, while the public methods return Builder.
		/// </summary>
		OpeningHours.EndBuildStage OpeningHours.BeginBuildStage.begin(Instant i)
		{
			return BeginForBuildStage(i);
		}
		
		OpeningHours.ZoneIdBuildStage OpeningHours.EndBuildStage.end(Instant i)
		{
			return EndForBuildStage(i);
		}
		
		OpeningHours.BuildFinal OpeningHours.ZoneIdBuildStage.zoneId(ZoneId zi)
		{
			return ZoneIdForBuildStage(zi);
		}
		
		OpeningHours.BuildFinal OpeningHours.BuildFinal.serviceHoursOffsets(List l)
		{
			return ServiceHoursForBuildStage(l);
		}
		
		OpeningHours.BuildFinal OpeningHours.BuildFinal.isPreffered(bool b)
		{
			return PreferredForBuildStage(b);
		}
		
		OpeningHours.BuildFinal OpeningHours.BuildFinal.isSoloAccessHours(bool b)
		{
			return SoloAccessForBuildStage(b);
		}
		
		[JsonProperty(value = nameof(begin))]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public OpeningHours.Builder begin(Instant i)
		{
			// A second begin throws IllegalStateException before the stored value is touched, so
			// the first value stays in place.
			checkNotIsSet(beginIsSet(), "begin");
			beginValue = (Instant)Objects.requireNonNull(i, "begin");
			// -2L has every bit except 1, so this clears only the begin bit; for example 7 becomes
			// 6.
			initBits &= -2L;
			return this;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public OpeningHours build()
		{
			// Throws with the list of missing required attributes; only after this passes is the
			// instance built, its optional defaults resolved in the constructor, and validate run
			// on it.
			checkRequiredAttributes();
			// The null access tag only selects the internal constructor overload.
			return OpeningHours.ValidateInstance(new OpeningHours(this, (BindingResourceConstraint.BuilderAccessTag)null));
		}
		
		[JsonProperty(value = nameof(end))]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public OpeningHours.Builder end(Instant i)
		{
			checkNotIsSet(endIsSet(), "end");
			endValue = (Instant)Objects.requireNonNull(i, "end");
			// -3L clears only bit 2; from 6 this leaves 4, meaning only zoneId is still missing.
			initBits &= -3L;
			return this;
		}
		
		[JsonProperty(value = nameof(isPreffered))]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public OpeningHours.Builder isPreffered(bool b)
		{
			// For optional attributes "set" means the bit is present in optBits, the reverse of
			// the required bits.
			checkNotIsSet(isPrefferedIsSet(), "isPreffered");
			isPrefferedValue = b;
			optBits |= 1L;
			return this;
		}
		
		[JsonProperty(value = nameof(isSoloAccessHours))]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public OpeningHours.Builder isSoloAccessHours(bool b)
		{
			checkNotIsSet(isSoloAccessHoursIsSet(), "isSoloAccessHours");
			isSoloAccessHoursValue = b;
			optBits |= 4L;
			return this;
		}
		
		[JsonProperty(value = nameof(serviceHoursOffsets))]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public OpeningHours.Builder serviceHoursOffsets(List l)
		{
			checkNotIsSet(serviceHoursOffsetsIsSet(), "serviceHoursOffsets");
			// A null list is rejected here even though the field is marked nullable, so a
			// service-hours value taken from the builder is never null.
			serviceHoursOffsetsValue = (List)Objects.requireNonNull(l, "serviceHoursOffsets");
			optBits |= 2L;
			return this;
		}
		
		[JsonProperty(value = nameof(zoneId))]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public OpeningHours.Builder zoneId(ZoneId zi)
		{
			checkNotIsSet(zoneIdIsSet(), "zoneId");
			zoneIdValue = (ZoneId)Objects.requireNonNull(zi, "zoneId");
			// -5L clears bit 4; once begin, end and zoneId have all run, initBits is 0 and build
			// can proceed.
			initBits &= -5L;
			return this;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal Builder(BindingResourceConstraint.BuilderAccessTag tag) : this()
		{
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private Builder()
		{
			// All three required bits start set: 1 for begin, 2 for end, 4 for zoneId.
			initBits = 7L;
		}
		
		private bool beginIsSet()
		{
			// A required attribute counts as set once its bit has been cleared.
			if ((initBits & 1L) == 0L)
			{
				return true;
			}
			return false;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void checkNotIsSet(bool state, string name)
		{
			if (state)
			{
				string text = java.lang.String.instancehelper_concat("Builder of OpeningHours is strict, attribute is already set: ", name);
				throw new IllegalStateException(text);
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void checkRequiredAttributes()
		{
			// Any remaining bit means a required attribute is missing; for example, initBits 2
			// means only end was never called.
			if (initBits != 0L)
			{
				string text = formatRequiredAttributesMessage();
				throw new IllegalStateException(text);
			}
		}
		
		private bool endIsSet()
		{
			if ((initBits & 2L) == 0L)
			{
				return true;
			}
			return false;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string formatRequiredAttributesMessage()
		{
			// Names are collected in fixed order begin, end, zoneId; with initBits 5 the message
			// ends with [begin, zoneId].
			ArrayList arrayList = new ArrayList();
			if (!beginIsSet())
			{
				((List)arrayList).add("begin");
			}
			if (!endIsSet())
			{
				((List)arrayList).add("end");
			}
			if (!zoneIdIsSet())
			{
				((List)arrayList).add("zoneId");
			}
			return new StringBuilder("Cannot build OpeningHours, some of required attributes are not set ").append((object)arrayList).toString();
		}
		
		private bool isPrefferedIsSet()
		{
			if ((optBits & 1L) != 0L)
			{
				return true;
			}
			return false;
		}
		
		private bool isSoloAccessHoursIsSet()
		{
			if ((optBits & 4L) != 0L)
			{
				return true;
			}
			return false;
		}
		
		private bool serviceHoursOffsetsIsSet()
		{
			if ((optBits & 2L) != 0L)
			{
				return true;
			}
			return false;
		}
		
		private bool zoneIdIsSet()
		{
			if ((initBits & 4L) == 0L)
			{
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// Static readers that the OpeningHours constructor uses to copy builder state. The
		/// Read*Set ones tell it whether an optional value was supplied or the base default should
		/// be used.
		/// </summary>
		internal static Instant GetBeginValue(OpeningHours.Builder builder)
		{
			return builder.beginValue;
		}
		
		internal static Instant GetEndValue(OpeningHours.Builder builder)
		{
			return builder.endValue;
		}
		
		internal static ZoneId GetZoneIdValue(OpeningHours.Builder builder)
		{
			return builder.zoneIdValue;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ReadPrefferedSet(OpeningHours.Builder builder)
		{
			return builder.isPrefferedIsSet();
		}
		
		internal static bool GetPreferredValue(OpeningHours.Builder builder)
		{
			return builder.isPrefferedValue;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ReadServiceHoursSet(OpeningHours.Builder builder)
		{
			return builder.serviceHoursOffsetsIsSet();
		}
		
		internal static List GetServiceHoursValue(OpeningHours.Builder builder)
		{
			return builder.serviceHoursOffsetsValue;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ReadSoloAccessSet(OpeningHours.Builder builder)
		{
			return builder.isSoloAccessHoursIsSet();
		}
		
		internal static bool GetSoloAccessValue(OpeningHours.Builder builder)
		{
			return builder.isSoloAccessHoursValue;
		}
	}
	
	/// <summary>
	/// Resolves each optional attribute once per construction. A value from the builder is marked
	/// initialized directly; otherwise Resolve* asks the base class for its default. A Resolve*
	/// re-entered for the same attribute while its default is still being computed throws instead
	/// of recursing.
	/// </summary>
	internal sealed class AttributeInitializer : java.lang.Object
	{
		private OpeningHours owner;
		
		/// <summary>
		/// Each stage byte holds STAGE_UNINITIALIZED (0), STAGE_INITIALIZING (255) or
		/// STAGE_INITIALIZED (1).
		/// </summary>
		private byte isPrefferedStage;
		
		private bool isPrefferedValue;
		
		private byte serviceHoursOffsetsStage;
		
		private List serviceHoursOffsetsValue;
		
		private byte isSoloAccessHoursStage;
		
		private bool isSoloAccessHoursValue;
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal AttributeInitializer(OpeningHours owner, byte marker) : this(owner)
		{
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool ResolvePreferred()
		{
			// Seeing INITIALIZING means the base default for isPreffered asked for isPreffered
			// again while initShim was still installed, either directly or through other
			// accessors.
			if (isPrefferedStage == STAGE_INITIALIZING)
			{
				string text = formatInitCycleMessage();
				throw new IllegalStateException(text);
			}
			if (isPrefferedStage == STAGE_UNINITIALIZED)
			{
				isPrefferedStage = STAGE_INITIALIZING;
				isPrefferedValue = OpeningHours.ReadIsPreffered(owner);
				isPrefferedStage = STAGE_INITIALIZED;
			}
			return isPrefferedValue;
		}
		
		/// <summary>
		/// A value supplied here bypasses the base default entirely, since a later Resolve call
		/// sees INITIALIZED and returns it.
		/// </summary>
		internal void SetServiceHours(List l)
		{
			serviceHoursOffsetsValue = l;
			serviceHoursOffsetsStage = STAGE_INITIALIZED;
		}
		
		internal void SetPreferred(bool b)
		{
			isPrefferedValue = b;
			isPrefferedStage = STAGE_INITIALIZED;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal List ResolveServiceHours()
		{
			if (serviceHoursOffsetsStage == STAGE_INITIALIZING)
			{
				string text = formatInitCycleMessage();
				throw new IllegalStateException(text);
			}
			if (serviceHoursOffsetsStage == STAGE_UNINITIALIZED)
			{
				serviceHoursOffsetsStage = STAGE_INITIALIZING;
				// The base default for the list must not be null; a null result throws
				// NullPointerException naming serviceHoursOffsets.
				serviceHoursOffsetsValue = (List)Objects.requireNonNull(OpeningHours.ReadServiceHoursOffsets(owner), "serviceHoursOffsets");
				serviceHoursOffsetsStage = STAGE_INITIALIZED;
			}
			return serviceHoursOffsetsValue;
		}
		
		internal void SetSoloAccess(bool b)
		{
			isSoloAccessHoursValue = b;
			isSoloAccessHoursStage = STAGE_INITIALIZED;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool ResolveSoloAccess()
		{
			if (isSoloAccessHoursStage == STAGE_INITIALIZING)
			{
				string text = formatInitCycleMessage();
				throw new IllegalStateException(text);
			}
			if (isSoloAccessHoursStage == STAGE_UNINITIALIZED)
			{
				isSoloAccessHoursStage = STAGE_INITIALIZING;
				isSoloAccessHoursValue = OpeningHours.ReadIsSoloAccessHours(owner);
				isSoloAccessHoursStage = STAGE_INITIALIZED;
			}
			return isSoloAccessHoursValue;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private AttributeInitializer(OpeningHours owner)
		{
			this.owner = owner;
			isPrefferedStage = STAGE_UNINITIALIZED;
			serviceHoursOffsetsStage = STAGE_UNINITIALIZED;
			isSoloAccessHoursStage = STAGE_UNINITIALIZED;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string formatInitCycleMessage()
		{
			// Lists, in fixed order, every attribute currently mid-resolution, which is the chain
			// that formed the cycle.
			ArrayList arrayList = new ArrayList();
			if (isPrefferedStage == STAGE_INITIALIZING)
			{
				((List)arrayList).add("isPreffered");
			}
			if (serviceHoursOffsetsStage == STAGE_INITIALIZING)
			{
				((List)arrayList).add("serviceHoursOffsets");
			}
			if (isSoloAccessHoursStage == STAGE_INITIALIZING)
			{
				((List)arrayList).add("isSoloAccessHours");
			}
			return new StringBuilder("Cannot build OpeningHours, attribute initializers form cycle ").append((object)arrayList).toString();
		}
	}
	
	/// <summary>
	/// Mutable holder that Jackson fills from JSON through the annotated private setters, with
	/// field auto-detection turned off. fromJson then copies it into a Builder. Its accessors all
	/// throw, so it serves only as a data carrier.
	/// </summary>
	[Deprecated]
	[JsonAutoDetect(fieldVisibility = JsonAutoDetect.Visibility.__Enum.NONE)]
	[Obsolete]
	[JsonDeserialize]
	internal sealed class JsonHours : OpeningHoursBase
	{
		[javax.annotation.Nullable]
		internal List ServiceHoursValue;
		
		[javax.annotation.Nullable]
		internal Instant BeginValue;
		
		[javax.annotation.Nullable]
		internal Instant EndValue;
		
		[javax.annotation.Nullable]
		internal ZoneId ZoneIdValue;
		
		internal bool PreferredValue;
		
		/// <summary>
		/// The *Set flags record whether the JSON named an optional attribute at all, because a
		/// boolean value alone cannot tell an absent key from false.
		/// </summary>
		internal bool PreferredSet;
		
		internal bool ServiceHoursSet;
		
		internal bool SoloAccessValue;
		
		internal bool SoloAccessSet;
		
		[JsonProperty(value = nameof(begin))]
		private void setBegin(Instant i)
		{
			BeginValue = i;
		}
		
		[JsonProperty(value = nameof(end))]
		private void setEnd(Instant i)
		{
			EndValue = i;
		}
		
		[JsonProperty(value = nameof(zoneId))]
		private void setZoneId(ZoneId zi)
		{
			ZoneIdValue = zi;
		}
		
		[JsonProperty(value = nameof(isPreffered))]
		private void setIsPreffered(bool b)
		{
			PreferredValue = b;
			PreferredSet = true;
		}
		
		[JsonProperty(value = nameof(serviceHoursOffsets))]
		private void setServiceHoursOffsets(List l)
		{
			// A JSON null still marks the list as set; fromJson then passes null to the builder,
			// which throws NullPointerException.
			ServiceHoursValue = l;
			ServiceHoursSet = true;
		}
		
		[JsonProperty(value = nameof(isSoloAccessHours))]
		private void setIsSoloAccessHours(bool b)
		{
			SoloAccessValue = b;
			SoloAccessSet = true;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override Instant begin()
		{
			throw new UnsupportedOperationException();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override Instant end()
		{
			throw new UnsupportedOperationException();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override ZoneId zoneId()
		{
			throw new UnsupportedOperationException();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override bool isPreffered()
		{
			throw new UnsupportedOperationException();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override List serviceHoursOffsets()
		{
			throw new UnsupportedOperationException();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override bool isSoloAccessHours()
		{
			throw new UnsupportedOperationException();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal JsonHours()
		{
		}
	}
	
	/// <summary>
	/// Its instance is passed as the caller identity to the dynamic member lookup in HashBoolean.
	/// </summary>
	private sealed class CallerMarker : CallerID
	{
		internal CallerMarker()
		{
		}
	}
	
	/// <summary>
	/// Stage markers read and written by AttributeInitializer.
	/// </summary>
	private const byte STAGE_INITIALIZING = 255;
	
	private const byte STAGE_UNINITIALIZED = 0;
	
	private const byte STAGE_INITIALIZED = 1;
	
	/// <summary>
	/// Non-null only while a constructor runs; during that time the optional accessors route
	/// through it, so base defaults that read them get cycle-checked values. Marked volatile and
	/// paired with explicit memory barriers in the constructors.
	/// </summary>
	[NonSerialized]
	private volatile OpeningHours.AttributeInitializer initShim;
	
	private Instant beginValue;
	
	private Instant endValue;
	
	private ZoneId zoneIdValue;
	
	private bool isPrefferedValue;
	
	private List serviceHoursOffsetsValue;
	
	private bool isSoloAccessHoursValue;
	
	/// <summary>
	/// Cached handle to Guava's Booleans.hashCode, looked up lazily by HashBoolean.
	/// </summary>
	internal static MH<bool, int> BooleanHashCodeHandle;
	
	private static CallerID callerId;
	
	[JsonProperty(value = nameof(begin))]
	public sealed override Instant begin()
	{
		return beginValue;
	}
	
	[JsonProperty(value = nameof(end))]
	public sealed override Instant end()
	{
		return endValue;
	}
	
	[MethodImpl(MethodImplOptions.NoInlining)]
	[JsonProperty(value = nameof(isPreffered))]
	public sealed override bool isPreffered()
	{
		// Reads initShim once into a local, so the null check and the call use the same reference.
		OpeningHours.AttributeInitializer shim;
		if ((object)(shim = initShim) != null)
		{
			return shim.ResolvePreferred();
		}
		return isPrefferedValue;
	}
	
	[JsonProperty(value = nameof(isSoloAccessHours))]
	[MethodImpl(MethodImplOptions.NoInlining)]
	public sealed override bool isSoloAccessHours()
	{
		OpeningHours.AttributeInitializer shim;
		if ((object)(shim = initShim) != null)
		{
			return shim.ResolveSoloAccess();
		}
		return isSoloAccessHoursValue;
	}
	
	[JsonProperty(value = nameof(serviceHoursOffsets))]
	[MethodImpl(MethodImplOptions.NoInlining)]
	public sealed override List serviceHoursOffsets()
	{
		OpeningHours.AttributeInitializer shim;
		if ((object)(shim = initShim) != null)
		{
			return shim.ResolveServiceHours();
		}
		return serviceHoursOffsetsValue;
	}
	
	[JsonProperty(value = nameof(zoneId))]
	public sealed override ZoneId zoneId()
	{
		return zoneIdValue;
	}
	
	/// <summary>
	/// The static return type hides the optional setters and build until begin, end and zoneId have
	/// been given.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static OpeningHours.BeginBuildStage builder()
	{
		return new OpeningHours.Builder((BindingResourceConstraint.BuilderAccessTag)null);
	}
	
	[MethodImpl(MethodImplOptions.NoInlining)]
	private OpeningHours(OpeningHours.Builder builder)
	{
		// The shim is installed before any field is written, so base defaults called below see it
		// and resolve through it.
		initShim = new OpeningHours.AttributeInitializer(this, (byte)0);
		System.Threading.Thread.MemoryBarrier();
		beginValue = OpeningHours.Builder.GetBeginValue(builder);
		endValue = OpeningHours.Builder.GetEndValue(builder);
		zoneIdValue = OpeningHours.Builder.GetZoneIdValue(builder);
		// Only optional values the builder actually received are pushed into the shim; the rest
		// fall back to base defaults in the Resolve calls below.
		if (OpeningHours.Builder.ReadPrefferedSet(builder))
		{
			initShim.SetPreferred(OpeningHours.Builder.GetPreferredValue(builder));
		}
		if (OpeningHours.Builder.ReadServiceHoursSet(builder))
		{
			initShim.SetServiceHours(OpeningHours.Builder.GetServiceHoursValue(builder));
		}
		if (OpeningHours.Builder.ReadSoloAccessSet(builder))
		{
			initShim.SetSoloAccess(OpeningHours.Builder.GetSoloAccessValue(builder));
		}
		// Resolution runs isPreffered, then serviceHoursOffsets, then isSoloAccessHours; a default
		// that reads a later attribute triggers that attribute's resolution early through its
		// accessor and the shim.
		isPrefferedValue = initShim.ResolvePreferred();
		serviceHoursOffsetsValue = initShim.ResolveServiceHours();
		isSoloAccessHoursValue = initShim.ResolveSoloAccess();
		// Clearing the shim switches the accessors to the plain fields for the rest of the
		// object's life.
		initShim = null;
		System.Threading.Thread.MemoryBarrier();
	}
	
	/// <summary>
	/// Used by of: the three required values are null-checked and every optional attribute takes
	/// its base default.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private OpeningHours(Instant begin, Instant end, ZoneId zoneId)
	{
		initShim = new OpeningHours.AttributeInitializer(this, (byte)0);
		System.Threading.Thread.MemoryBarrier();
		beginValue = (Instant)Objects.requireNonNull(begin, "begin");
		endValue = (Instant)Objects.requireNonNull(end, "end");
		zoneIdValue = (ZoneId)Objects.requireNonNull(zoneId, "zoneId");
		isPrefferedValue = initShim.ResolvePreferred();
		serviceHoursOffsetsValue = initShim.ResolveServiceHours();
		isSoloAccessHoursValue = initShim.ResolveSoloAccess();
		initShim = null;
		System.Threading.Thread.MemoryBarrier();
	}
	
	/// <summary>
	/// Used by the with* methods: every value is copied as given from an existing instance, so base
	/// defaults are not consulted again.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private OpeningHours(Instant begin, Instant end, ZoneId zoneId, bool isPreffered, List serviceHoursOffsets, bool isSoloAccessHours)
	{
		initShim = new OpeningHours.AttributeInitializer(this, (byte)0);
		beginValue = begin;
		endValue = end;
		zoneIdValue = zoneId;
		isPrefferedValue = isPreffered;
		serviceHoursOffsetsValue = serviceHoursOffsets;
		isSoloAccessHoursValue = isSoloAccessHours;
		initShim = null;
		System.Threading.Thread.MemoryBarrier();
	}
	
	/// <summary>
	/// Compares field by field: reference fields with equals, booleans with ==.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private bool equalTo(OpeningHours other)
	{
		if (beginValue.equals(other.beginValue) && endValue.equals(other.endValue) && zoneIdValue.equals(other.zoneIdValue) && isPrefferedValue == other.isPrefferedValue && serviceHoursOffsetsValue.equals(other.serviceHoursOffsetsValue) && isSoloAccessHoursValue == other.isSoloAccessHoursValue)
		{
			return true;
		}
		return false;
	}
	
	[MethodImpl(MethodImplOptions.NoInlining)]
	private static OpeningHours validate(OpeningHours instance)
	{
		// Any exception from the base class check propagates, so no factory or with* method
		// returns an instance that failed it.
		instance.check();
		return instance;
	}
	
	[MethodImpl(MethodImplOptions.NoInlining)]
	public OpeningHours withBegin(Instant i)
	{
		// The same reference returns this unchanged; otherwise the argument is null-checked and a
		// new validated copy differing only in begin is returned.
		if ((object)beginValue == (object)i)
		{
			return this;
		}
		Instant instant = (Instant)Objects.requireNonNull(i, "begin");
		return OpeningHours.validate(new OpeningHours(instant, endValue, zoneIdValue, isPrefferedValue, serviceHoursOffsetsValue, isSoloAccessHoursValue));
	}
	
	[MethodImpl(MethodImplOptions.NoInlining)]
	public OpeningHours withEnd(Instant i)
	{
		if ((object)endValue == (object)i)
		{
			return this;
		}
		Instant instant = (Instant)Objects.requireNonNull(i, "end");
		return OpeningHours.validate(new OpeningHours(beginValue, instant, zoneIdValue, isPrefferedValue, serviceHoursOffsetsValue, isSoloAccessHoursValue));
	}
	
	[MethodImpl(MethodImplOptions.NoInlining)]
	public OpeningHours withZoneId(ZoneId zi)
	{
		if ((object)zoneIdValue == (object)zi)
		{
			return this;
		}
		ZoneId zoneId = (ZoneId)Objects.requireNonNull(zi, "zoneId");
		return OpeningHours.validate(new OpeningHours(beginValue, endValue, zoneId, isPrefferedValue, serviceHoursOffsetsValue, isSoloAccessHoursValue));
	}
	
	[MethodImpl(MethodImplOptions.NoInlining)]
	public OpeningHours withIsPreffered(bool b)
	{
		// Booleans compare by value, so passing the current value returns this without building or
		// validating anything.
		if (isPrefferedValue == b)
		{
			return this;
		}
		return OpeningHours.validate(new OpeningHours(beginValue, endValue, zoneIdValue, b, serviceHoursOffsetsValue, isSoloAccessHoursValue));
	}
	
	[MethodImpl(MethodImplOptions.NoInlining)]
	public OpeningHours withServiceHoursOffsets(List l)
	{
		if ((object)serviceHoursOffsetsValue == (object)l)
		{
			return this;
		}
		List list = (List)Objects.requireNonNull(l, "serviceHoursOffsets");
		return OpeningHours.validate(new OpeningHours(beginValue, endValue, zoneIdValue, isPrefferedValue, list, isSoloAccessHoursValue));
	}
	
	[MethodImpl(MethodImplOptions.NoInlining)]
	public OpeningHours withIsSoloAccessHours(bool b)
	{
		if (isSoloAccessHoursValue == b)
		{
			return this;
		}
		return OpeningHours.validate(new OpeningHours(beginValue, endValue, zoneIdValue, isPrefferedValue, serviceHoursOffsetsValue, b));
	}
	
	[MethodImpl(MethodImplOptions.NoInlining)]
	public sealed override bool equals([javax.annotation.Nullable] object obj)
	{
		// Identity shortcut first, then a type check, so null or another type gives false before
		// equalTo reads any fields.
		if ((object)this == obj)
		{
			return true;
		}
		if (obj is OpeningHours && equalTo((OpeningHours)obj))
		{
			return true;
		}
		return false;
	}
	
	[MethodImpl(MethodImplOptions.NoInlining)]
	public sealed override int hashCode()
	{
		// Multiply-by-33 hash seeded with 5381: each step computes h + (h << 5) + fieldHash, which
		// is 33·h + fieldHash. The first step folds in 5381 << 5 = 172192 directly, so a begin
		// hash of 0 gives 177573.
		int num = 5381 + (172192 + beginValue.hashCode());
		int num2 = num;
		int num3 = num + ((num2 << 5) + endValue.hashCode());
		num2 = num3;
		int num4 = num3 + ((num2 << 5) + zoneIdValue.hashCode());
		num2 = num4;
		int num5 = num4 + ((num2 << 5) + HashBoolean(isPrefferedValue));
		num2 = num5;
		int num6 = num5 + ((num2 << 5) + serviceHoursOffsetsValue.hashCode());
		num2 = num6;
		return num6 + ((num2 << 5) + HashBoolean(isSoloAccessHoursValue));
	}
	
	[MethodImpl(MethodImplOptions.NoInlining)]
	public sealed override string toString()
	{
		// omitNullValues drops null reference fields from the output, while the two booleans are
		// always printed.
		return MoreObjects.toStringHelper("OpeningHours").omitNullValues().@add("begin", (object)beginValue).@add("end", (object)endValue).@add("zoneId", (object)zoneIdValue).@add("isPreffered", isPrefferedValue)
			.@add("serviceHoursOffsets", (object)serviceHoursOffsetsValue)
			.@add("isSoloAccessHours", isSoloAccessHoursValue)
			.toString();
	}
	
	[MethodImpl(MethodImplOptions.NoInlining)]
	[Deprecated]
	[Obsolete]
	[JsonCreator(mode = JsonCreator.Mode.__Enum.DELEGATING)]
	internal static OpeningHours fromJson(JsonHours json)
	{
		// The cast reaches the full Builder, so setters can be called conditionally without
		// following the stage order.
		OpeningHours.Builder builder = (OpeningHours.Builder)OpeningHours.builder();
		// Required attributes missing from the JSON are simply not set, so build throws listing
		// them. Optional ones are set only when the JSON named them; otherwise the base defaults
		// apply.
		if (json.BeginValue != null)
		{
			builder.begin(json.BeginValue);
		}
		if (json.EndValue != null)
		{
			builder.end(json.EndValue);
		}
		if (json.ZoneIdValue != null)
		{
			builder.zoneId(json.ZoneIdValue);
		}
		if (json.PreferredSet)
		{
			builder.isPreffered(json.PreferredValue);
		}
		if (json.ServiceHoursSet)
		{
			builder.serviceHoursOffsets(json.ServiceHoursValue);
		}
		if (json.SoloAccessSet)
		{
			builder.isSoloAccessHours(json.SoloAccessValue);
		}
		return builder.build();
	}
	
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static OpeningHours of(Instant i1, Instant i2, ZoneId zi)
	{
		return OpeningHours.validate(new OpeningHours(i1, i2, zi));
	}
	
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static OpeningHours copyOf(OpeningHoursBase al)
	{
		// An existing OpeningHours is returned as is. Any other OpeningHoursBase has all six
		// accessors read and passed through the strict builder, so a null from any reference
		// accessor throws.
		if (al is OpeningHours)
		{
			return (OpeningHours)al;
		}
		return ((OpeningHours.Builder)OpeningHours.builder()).begin(al.begin()).end(al.end()).zoneId(al.zoneId()).isPreffered(al.isPreffered()).serviceHoursOffsets(al.serviceHoursOffsets())
			.isSoloAccessHours(al.isSoloAccessHours())
			.build();
	}
	
	/// <summary>
	/// These bridges let AttributeInitializer reach the base-class implementations, which this
	/// class overrides and so cannot reach by a normal call.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static bool ReadIsPreffered(OpeningHours instance)
	{
		return instance.GetBaseIsPreffered();
	}
	
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static List ReadServiceHoursOffsets(OpeningHours instance)
	{
		return instance.GetBaseServiceHoursOffsets();
	}
	
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static bool ReadIsSoloAccessHours(OpeningHours instance)
	{
		return instance.GetBaseIsSoloAccessHours();
	}
	
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static OpeningHours ValidateInstance(OpeningHours instance)
	{
		return OpeningHours.validate(instance);
	}
	
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal OpeningHours(OpeningHours.Builder builder, BindingResourceConstraint.BuilderAccessTag tag) : this(builder)
	{
	}
	
	internal static int HashBoolean(bool b)
	{
		// The handle is resolved through the dynamic binder on first use and kept in the static
		// field; later calls invoke the cached handle.
		if (BooleanHashCodeHandle == null)
		{
			BooleanHashCodeHandle = ByteCodeHelper.DynamicBinderMemberLookup<MH<bool, int>>(6, "com.google.common.primitives.Booleans", "hashCode", "(Z)I", GetCallerId());
		}
		return BooleanHashCodeHandle.Invoke(b);
	}
	
	internal static CallerID GetCallerId()
	{
		// Created on first request and reused afterwards.
		return callerId ?? (callerId = new OpeningHours.CallerMarker());
	}
	
	/// <summary>
	/// A base. call reaches OpeningHoursBase's own version rather than the override above, which is
	/// what makes these usable as defaults.
	/// </summary>
	internal bool GetBaseIsPreffered()
	{
		return base.isPreffered();
	}
	
	internal List GetBaseServiceHoursOffsets()
	{
		return base.serviceHoursOffsets();
	}
	
	internal bool GetBaseIsSoloAccessHours()
	{
		return base.isSoloAccessHours();
	}
}
}
