/*
 * Holds an edge connection value made of a required length quantity, an optional Duration and an
 * optional ConnectionByTime, all read through getters that return Optional for the two optional
 * parts. Instances come from three routes: of, the nested Builder, or Jackson. Jackson fills a
 * JsonModel through its annotated setters and hands it to fromJson, which replays the present
 * values into a Builder. The Builder tracks its one required attribute in initBits, and build
 * throws IllegalStateException until distance has been set. The with methods return this when
 * given the same reference; otherwise they copy the other two fields into a new instance.
 */
using com.draravan.jopt.config.types;
using com.fasterxml.jackson.annotation;
using com.fasterxml.jackson.databind.annotation;
using com.google.common.@base;
using IKVM.Attributes;
using javax.annotation;
using java.lang;
using java.time;
using java.util;
using javax.measure;
using System.Runtime.CompilerServices;
using Object = System.Object;

namespace com.draravan.jopt.config.types
{
[SourceFile(null)]
[ParametersAreNonnullByDefault]
[CheckReturnValue]
public sealed partial class EdgeElementConnection : OptimizationConfigBase.EdgeConnectionBase
{
    /// <summary>
    /// Nullable ConnectionByTime, where null means absent; connectionByTime() wraps it back into an
    /// Optional, so callers never see the null.
    /// </summary>
    internal global::com.draravan.jopt.config.types.ConnectionByTime fad;

    /// <summary>
    /// Required length. The of constructor and the with methods reject null, and Builder.build only
    /// reaches a constructor after distance() has accepted a non-null value, so distance() returns
    /// it unwrapped.
    /// </summary>
    [Signature("Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;")]
    [Modifiers(Modifiers.Private | Modifiers.Final)]
    private Quantity fab;
    /// <summary>
    /// Optional duration stored as null when absent; equalTo, hashCode and toString all treat null
    /// as the absent state.
    /// </summary>
    [Modifiers(Modifiers.Private | Modifiers.Final)]
    [Nullable]
    private Duration fac;

    [MethodImpl(MethodImplOptions.NoInlining)]
    [Signature("()Ljava/util/Optional<Lcom/draravan/jopt/config/types/ConnectionByTime;>;")]
    [JsonProperty("connectionByTime")]
    public override Optional connectionByTime()
    {
        return Optional.ofNullable(fad);
    }

    [Signature("()Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;")]
    [JsonProperty("distance")]
    public override Quantity distance()
    {
        return fab;
    }

    /// <summary>
    /// The STRING shape makes Jackson write the duration as text rather than as a number.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [Signature("()Ljava/util/Optional<Ljava/time/Duration;>;")]
    [JsonFormat(shape = JsonFormat.Shape.STRING)]
    [JsonProperty("time")]
    public override Optional time()
    {
        return Optional.ofNullable(fac);
    }

    /// <summary>
    /// Both Optionals must be non-null objects. An empty one leaves the matching field null, while
    /// a null distance throws from requireNonNull with the message distance.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [Signature("(Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;Ljava/util/Optional<+Ljava/time/Duration;>;Ljava/util/Optional<+Lcom/draravan/jopt/config/types/ConnectionByTime;>;)Lcom/draravan/jopt/config/types/EdgeElementConnection;")]
    public static EdgeElementConnection of(Quantity q, Optional o1, Optional o2)
    {
        return new EdgeElementConnection(q, o1, o2);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [Signature("(Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;Ljava/util/Optional<+Ljava/time/Duration;>;Ljava/util/Optional<+Lcom/draravan/jopt/config/types/ConnectionByTime;>;)V")]
    private EdgeElementConnection(Quantity quantity, Optional o1, Optional o2)
    {
        fab = (Quantity)(Object)Objects.requireNonNull(quantity, "distance");
        fac = (Duration)o1.orElse(null);
        fad = (ConnectionByTime)o2.orElse(null);
    }

    /// <summary>
    /// Called only by Builder.build, which passes the access tag as null; the tag carries no data
    /// and the call just forwards to the four-value constructor.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [Modifiers(Modifiers.Synthetic)]
    internal EdgeElementConnection(EdgeElementConnection EdgeElementConnection1, Quantity quantity, Duration duration, ConnectionByTime cbt, BindingResourceConstraint.BuilderAccessTag accessTag)
        : this(EdgeElementConnection1, quantity, duration, cbt)
    {
    }

    /// <summary>
    /// Stores the values as given without null checks, so callers must already have validated
    /// distance; withDistance and the with-time and connection methods pass on a fab that is
    /// already non-null.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [Signature("(Lcom/draravan/jopt/config/types/EdgeElementConnection;Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;Ljava/time/Duration;Lcom/draravan/jopt/config/types/ConnectionByTime;)V")]
    private EdgeElementConnection(EdgeElementConnection EdgeElementConnection1, Quantity quantity, [Nullable] Duration duration, [Nullable] ConnectionByTime cbt)
    {
        fab = quantity;
        fac = duration;
        fad = cbt;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static Builder builder()
    {
        // The null tag selects the internal Builder constructor, which chains to the private one
        // that sets the distance bit in initBits.
        return new Builder((BindingResourceConstraint.BuilderAccessTag)null);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private bool equalTo(EdgeElementConnection EdgeElementConnection1)
    {
        // distance is compared with its own equals because it is never null, while the nullable
        // fields go through Objects.equals so that two absent values count as equal.
        if (java.lang.Object.instancehelper_equals(fab, EdgeElementConnection1.fab) && Objects.equals(fac, EdgeElementConnection1.fac) && Objects.equals(fad, EdgeElementConnection1.fad))
        {
            return true;
        }

        return false;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [Signature("(Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;)Lcom/draravan/jopt/config/types/EdgeElementConnection;")]
    public EdgeElementConnection withDistance(Quantity q)
    {
        // The reference check comes before the null check, so passing the current distance object
        // returns this. Any other value, including null, goes through requireNonNull and null
        // throws.
        if (fab == q)
        {
            return this;
        }

        q = (Quantity)Objects.requireNonNull(q, "distance");
        return new EdgeElementConnection(this, q, fac, fad);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public EdgeElementConnection withTime(Duration d)
    {
        // Unlike the Optional overload, a null duration throws here. The == test compares
        // references, so an equal but distinct Duration still produces a new instance.
        d = (Duration)Objects.requireNonNull(d, "time");
        if (fac == d)
        {
            return this;
        }
        else
        {
            return new EdgeElementConnection(this, fab, d, fad);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [Signature("(Ljava/util/Optional<+Ljava/time/Duration;>;)Lcom/draravan/jopt/config/types/EdgeElementConnection;")]
    public EdgeElementConnection withTime(Optional o)
    {
        // An empty Optional clears the time: the new instance stores null, and if time was already
        // absent this is returned unchanged.
        Duration duration = (Duration)o.orElse(null);
        if (fac == duration)
        {
            return this;
        }
        else
        {
            return new EdgeElementConnection(this, fab, duration, fad);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public EdgeElementConnection withConnectionByTime(ConnectionByTime cbt)
    {
        // Null throws; passing the stored reference returns this without allocating.
        cbt = (ConnectionByTime)Objects.requireNonNull(cbt, "connectionByTime");
        if (fad == cbt)
        {
            return this;
        }
        else
        {
            return new EdgeElementConnection(this, fab, fac, cbt);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [Signature("(Ljava/util/Optional<+Lcom/draravan/jopt/config/types/ConnectionByTime;>;)Lcom/draravan/jopt/config/types/EdgeElementConnection;")]
    public EdgeElementConnection withConnectionByTime(Optional o)
    {
        // An empty Optional clears connectionByTime; if it was already null, this is returned.
        ConnectionByTime cbt = (ConnectionByTime)o.orElse(null);
        if (fad == cbt)
        {
            return this;
        }
        else
        {
            return new EdgeElementConnection(this, fab, fac, cbt);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override bool equals([Nullable] Object obj)
    {
        if (this == obj)
        {
            return true;
        }
        // The type test also fails for null, so equals(null) returns false.
        if (obj is EdgeElementConnection && equalTo((EdgeElementConnection)obj))
        {
            return true;
        }

        return false;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override int hashCode()
    {
        // Each step computes h * 33 + fieldHash as h + (h << 5) + fieldHash, starting from 5381;
        // 172192 is 5381 << 5 already folded in. For example, with a distance hash of 1 and both
        // optionals null (hash 0), the steps give 177574, then 5859942, then 193378086. Int
        // arithmetic wraps on overflow.
        int i1 = 5381 + (172192 + java.lang.Object.instancehelper_hashCode(fab));
        int i2 = i1;
        int i3;
        int i4 = i3 = i1 + ((i2 << 5) + Objects.hashCode(fac));
        i2 = i3;
        return i4 + ((i2 << 5) + Objects.hashCode(fad));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override string toString()
    {
        // omitNullValues drops an absent time or connectionByTime from the text, while distance
        // always appears.
        return MoreObjects.toStringHelper("EdgeElementConnection").omitNullValues().@add("distance", fab).@add("time",
            fac).@add("connectionByTime", fad).toString();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [System.Obsolete]
    [JsonCreator(mode = JsonCreator.Mode.DELEGATING)]
    [Deprecated]
    internal static EdgeElementConnection fromJson(JsonModel model)
    {
        // Jackson has already filled the JsonModel through its setters. A JSON object without
        // distance leaves the builder's distance bit set, so build throws IllegalStateException.
        Builder builder = EdgeElementConnection.builder();
        if (model.Distance != null)
        {
            builder.distance(model.Distance);
        }

        // Time is an Optional, so this calls the Optional overload of time; an empty Optional left
        // by the JsonModel constructor keeps faf null.
        if (model.Time != null)
        {
            builder.time(model.Time);
        }

        if (model.ConnectionByTime != null)
        {
            builder.connectionByTime(model.ConnectionByTime);
        }

        return builder.build();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static EdgeElementConnection copyOf(OptimizationConfigBase.EdgeConnectionBase source)
    {
        // An instance that is already this type is returned as is without copying. Other
        // implementations are read through their getters into a Builder.
        if (source is EdgeElementConnection)
        {
            return (EdgeElementConnection)source;
        }

        return EdgeElementConnection.builder().from(source).build();
    }

    [SourceFile(null)]
    public sealed partial class Builder : java.lang.Object
    {
        /// <summary>
        /// Pending connectionByTime, null until set; build passes it through as is.
        /// </summary>
        internal global::com.draravan.jopt.config.types.ConnectionByTime fag;

        /// <summary>
        /// Bit for the single required attribute: initBits starts with it set and distance() clears
        /// it.
        /// </summary>
        private const long INIT_BIT_DISTANCE = 1L;
        private long initBits;
        [Signature("Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;")]
        [Nullable]
        private Quantity fae;
        [Nullable]
        private Duration faf;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Builder()
        {
            initBits = 1L;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/util/Optional<+Lcom/draravan/jopt/config/types/ConnectionByTime;>;)Lcom/draravan/jopt/config/types/EdgeElementConnection$Builder;")]
        [JsonProperty("connectionByTime")]
        public Builder connectionByTime(Optional o)
        {
            fag = (ConnectionByTime)o.orElse(null);
            return this;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;)Lcom/draravan/jopt/config/types/EdgeElementConnection$Builder;")]
        [JsonProperty("distance")]
        public Builder distance(Quantity q)
        {
            fae = (Quantity)Objects.requireNonNull(q, "distance");
            // -2 has every bit set except bit 0, so this clears only the distance bit. Calling
            // distance again leaves the bit cleared and replaces fae.
            initBits &= -2L;
            return this;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string formatRequiredAttributesMessage()
        {
            ArrayList arraylist = new ArrayList();
            // Each bit still set adds its attribute name; with distance missing, the message ends
            // with [distance].
            if ((initBits & 1L) != 0L)
            {
                ((List)arraylist).add("distance");
            }

            return new StringBuilder("Cannot build EdgeElementConnection, some of required attributes are not set ").append(arraylist).toString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Builder from(OptimizationConfigBase.EdgeConnectionBase source)
        {
            // distance is copied unconditionally and throws if the source returns null. time and
            // connectionByTime are copied only when present, so values already on the builder
            // survive an empty source.
            Objects.requireNonNull(source, "instance");
            distance(source.distance());

            Optional l;
            if ((l = source.time()).isPresent())
            {
                time(l);
            }

            Optional l1;
            if ((l1 = source.connectionByTime()).isPresent())
            {
                connectionByTime(l1);
            }

            return this;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/util/Optional<+Ljava/time/Duration;>;)Lcom/draravan/jopt/config/types/EdgeElementConnection$Builder;")]
        [JsonFormat(shape = JsonFormat.Shape.STRING)]
        [JsonProperty("time")]
        public Builder time(Optional o)
        {
            // An empty Optional resets faf to null, undoing an earlier time call.
            faf = (Duration)o.orElse(null);
            return this;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Builder from(EdgeElementConnection eec)
        {
            return from((OptimizationConfigBase.EdgeConnectionBase)eec);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Builder time(Duration d)
        {
            // Null is rejected here; use the Optional overload to clear the time.
            faf = (Duration)Objects.requireNonNull(d, "time");
            return this;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Builder connectionByTime(ConnectionByTime cbt)
        {
            fag = (ConnectionByTime)Objects.requireNonNull(cbt, "connectionByTime");
            return this;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public EdgeElementConnection build()
        {
            // Any remaining bit means a required attribute was never set.
            if (initBits != 0L)
            {
                string s = formatRequiredAttributesMessage();
                throw new IllegalStateException(s);
            }

            // fae is non-null here because the bit could only be cleared after distance() accepted
            // a non-null value.
            return new EdgeElementConnection((EdgeElementConnection)null, fae, faf, fag,
                (BindingResourceConstraint.BuilderAccessTag)null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Synthetic)]
        internal Builder(BindingResourceConstraint.BuilderAccessTag accessTag)
            : this()
        {
        }
    }
    /// <summary>
    /// Holder that Jackson deserializes into. Field visibility NONE makes Jackson use the annotated
    /// private setters, and fromJson reads the fields directly.
    /// </summary>
    [SourceFile(null)]
    [Deprecated]
    [System.Obsolete]
    [JsonTypeInfo(use = JsonTypeInfo.Id.NONE)]
    [JsonDeserialize]
    [JsonAutoDetect(fieldVisibility = JsonAutoDetect.Visibility.NONE)]
    internal sealed class JsonModel : OptimizationConfigBase.EdgeConnectionBase
    {
        [Signature("Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;")]
        [Nullable]
        internal Quantity Distance;
        [Signature("Ljava/util/Optional<Ljava/time/Duration;>;")]
        [Nullable]
        internal Optional Time;
        [Signature("Ljava/util/Optional<Lcom/draravan/jopt/config/types/ConnectionByTime;>;")]
        [Nullable]
        internal Optional ConnectionByTime;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal JsonModel()
        {
            // Properties missing from the JSON therefore leave empty Optionals rather than null,
            // and fromJson passes these on, where they become null fields.
            Time = Optional.empty();
            ConnectionByTime = Optional.empty();
        }

        [Signature("(Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;)V")]
        [JsonProperty("distance")]
        private void setDistance(Quantity q)
        {
            Distance = q;
        }

        [Signature("(Ljava/util/Optional<Ljava/time/Duration;>;)V")]
        [JsonFormat(shape = JsonFormat.Shape.STRING)]
        [JsonProperty("time")]
        private void setTime(Optional l)
        {
            Time = l;
        }

        [Signature("(Ljava/util/Optional<Lcom/draravan/jopt/config/types/ConnectionByTime;>;)V")]
        [JsonProperty("connectionByTime")]
        private void setConnectionByTime(Optional l)
        {
            this.ConnectionByTime = l;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("()Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;")]
        public override Quantity distance()
        {
            // Only the fields are meant to be read, so calling any of the inherited getters on a
            // JsonModel fails here.
            throw new UnsupportedOperationException();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("()Ljava/util/Optional<Ljava/time/Duration;>;")]
        public override Optional time()
        {
            throw new UnsupportedOperationException();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("()Ljava/util/Optional<Lcom/draravan/jopt/config/types/ConnectionByTime;>;")]
        public override Optional connectionByTime()
        {
            throw new UnsupportedOperationException();
        }
    }
}
}
