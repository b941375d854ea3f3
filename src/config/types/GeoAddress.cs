/*
 * Defines an immutable street address with seven optional text parts (house number, street name,
 * city, county, state, country, postal code) and an eighth value, street, that the base type
 * derives from them. Instances come from a strict builder, from the positional of factory, from
 * copyOf, or from JSON. For JSON, Jackson first fills an AddressJson holder, and fromJson then
 * feeds only the properties that were present into the builder. Every constructor assigns the
 * seven string fields first and derives street last. Every with method returns either the same
 * instance or a new one, so no instance is ever changed after construction.
 */
namespace com.draravan.jopt.config.types {
    /// <summary>
    /// Immutable address value. A null string field means the part is absent, and the accessors
    /// turn it into an empty Optional. Equality, hashing and toString cover all seven parts plus
    /// the derived street. Build instances through builder(), of or copyOf, because every
    /// constructor is private or internal.
    /// </summary>
    [global::IKVM.Attributes.SourceFile(null)]
    [global::javax.annotation.ParametersAreNonnullByDefault(new object[] { (byte)64, "Ljavax/annotation/ParametersAreNonnullByDefault;" })]
    [global::javax.annotation.CheckReturnValue(new object[] { (byte)64, "Ljavax/annotation/CheckReturnValue;" })]
    public sealed class GeoAddress : OptimizationConfigBase.AddressBase {
        // Each of the seven part fields holds the raw string or null. The accessors wrap the value
        // in Optional.ofNullable on every call, so storing null is how an absent part is
        // represented.
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Private)]
        [global::javax.annotation.Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
        private string housenumberValue;

        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Private)]
        [global::javax.annotation.Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
        private string streetnameValue;

        // Holds the street value derived by the base type and cached at construction. Both
        // constructors reject a null result, so this field is never null afterwards. It is marked
        // non-serialized, and equals, hashCode and toString read it directly.
        [global::System.NonSerialized]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Transient)]
        [global::IKVM.Attributes.Signature("Ljava/util/Optional<Ljava/lang/String;>;")]
        private global::java.util.Optional streetValue;

        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Private)]
        [global::javax.annotation.Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
        private string cityValue;

        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Private)]
        [global::javax.annotation.Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
        private string countyValue;

        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Private)]
        [global::javax.annotation.Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
        private string stateValue;

        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Private)]
        [global::javax.annotation.Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
        private string countryValue;

        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Private)]
        [global::javax.annotation.Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
        private string postalcodeValue;

        // Entry point used by Builder.build and the with methods. It forwards every argument
        // except the tag to the private constructor.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic)]
        internal GeoAddress(com.draravan.jopt.config.types.GeoAddress original, string
 housenumber, string streetname, string city, string county, string state, string country, string postalcode, BindingResourceConstraint.BuilderAccessTag tag
) : this(original, housenumber, streetname, city, county, state, country, postalcode)
        {
        }

        // Stores the seven parts exactly as given, without null checks, and then derives street.
        // The builder and the with methods reach it through the internal overload above.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private GeoAddress(com.draravan.jopt.config.types.GeoAddress
 original, [global::javax.annotation.Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })] string housenumber, [global::javax.annotation.Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })] string streetname, [global::javax.annotation.Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
 string city, [global::javax.annotation.Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
 string county, [global::javax.annotation.Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
 string state, [global::javax.annotation.Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
 string country, [global::javax.annotation.Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
 string postalcode) : base()
        {
            // The assignments come before the street derivation on purpose. If base.street() reads
            // any of the overridden part accessors, those accessors must already return the new
            // values.
            this.housenumberValue = housenumber;
            this.streetnameValue = streetname;
            this.cityValue = city;
            this.countyValue = county;
            this.stateValue = state;
            this.countryValue = country;
            this.postalcodeValue = postalcode;
            // StreetFromBase calls the base type's street() directly, skipping this class's
            // override, which would return the still-unset cached field. requireNonNull throws a
            // NullPointerException with the message "street" if the base returns null.
            this.streetValue = (global::java.util.Optional)global::java.util.Objects.requireNonNull((object)this.StreetFromBase(), "street");
        }

        // Constructor behind the public of factory. It takes one Optional per part, in the same
        // order as the string constructor.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;Ljava/util/Optional<Ljava/lang/String;>;Ljava/util/Optional<Ljava/lang/String;>;Ljava/util/Optional<Ljava/lang/String;>;Ljava/util/Optional<Ljava/lang/String;>;Ljava/util/Optional<Ljava/lang/String;>;Ljava/util/Optional<Ljava/lang/String;>;)V")]
        private GeoAddress(global::java.util.Optional
 housenumber, global::java.util.Optional streetname, global::java.util.Optional city, global::java.util.Optional
 county, global::java.util.Optional state, global::java.util.Optional
 country, global::java.util.Optional postalcode) : base()
        {
            // orElse(null) turns an empty Optional into the null representation. If an argument is
            // itself a null Optional, this line throws before any other field is set.
            this.housenumberValue = (string)housenumber.orElse(null);
            this.streetnameValue = (string)streetname.orElse(null);
            this.cityValue = (string)city.orElse(null);
            this.countyValue = (string)county.orElse(null);
            this.stateValue = (string)state.orElse(null);
            this.countryValue = (string)country.orElse(null);
            this.postalcodeValue = (string)postalcode.orElse(null);
            // Same street derivation as the string constructor, run after all seven parts are
            // assigned.
            this.streetValue = (global::java.util.Optional)global::java.util.Objects.requireNonNull((object)this.StreetFromBase(), "street");
        }

        // Returns a new, empty strict builder. Each call yields an independent builder.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static global::com.draravan.jopt.config.types.GeoAddress.Builder builder()
        {
            // The tag argument only selects the internal Builder constructor, so null is passed.
            return new global::com.draravan.jopt.config.types.GeoAddress.Builder
((BindingResourceConstraint.BuilderAccessTag)null);
        }

        // Field-by-field comparison used by equals after its type check. The caller guarantees
        // that another is a non-null GeoAddress.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool equalTo(com.draravan.jopt.config.types.GeoAddress another)
        {
            // The string parts use Objects.equals, so two null parts count as equal. streetValue
            // can call equals directly because both constructors guarantee it is non-null.
            if (global::java.util.Objects.equals((object)this.housenumberValue, (object)another.housenumberValue) && global::java.util.Objects.equals((object)this.streetnameValue, (object)another.streetnameValue) && this.streetValue.equals((object)another.streetValue) && global::java.util.Objects.equals((object)this.cityValue, (object)another.cityValue) && global::java.util.Objects.equals((object)this.countyValue, (object)another.countyValue) && global::java.util.Objects.equals((object)this.stateValue, (object)another.stateValue) && global::java.util.Objects.equals((object)this.countryValue, (object)another.countryValue) && global::java.util.Objects.equals((object)this.postalcodeValue, (object)another.postalcodeValue)) return true;
            return false;
        }

        // Serialized as the JSON property "housenumber". Optional.ofNullable makes a null field
        // come out as Optional.empty().
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
        [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "housenumber" })]
        public override global::java.util.Optional housenumber()
        {
            return global::java.util.Optional.ofNullable((object)this.housenumberValue);
        }

        // Same wrapping as the other part accessors. A null streetnameValue yields
        // Optional.empty().
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
        [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "streetname" })]
        public override global::java.util.Optional streetname()
        {
            return global::java.util.Optional.ofNullable((object)this.streetnameValue);
        }

        // Returns the Optional cached at construction rather than recomputing it, so repeated
        // calls return the same instance. Serialized as "street".
        [global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
        [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "street" })]
        public override global::java.util.Optional street()
        {
            return this.streetValue;
        }

        // City accessor. An absent city gives Optional.empty(), never null.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
        [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "city" })]
        public override global::java.util.Optional city()
        {
            return global::java.util.Optional.ofNullable((object)this.cityValue);
        }

        // County accessor, wrapped the same way from the nullable field.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
        [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "county" })]
        public override global::java.util.Optional county()
        {
            return global::java.util.Optional.ofNullable((object)this.countyValue);
        }

        // State accessor, wrapped the same way from the nullable field.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
        [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "state" })]
        public override global::java.util.Optional state()
        {
            return global::java.util.Optional.ofNullable((object)this.stateValue);
        }

        // Country accessor, wrapped the same way from the nullable field.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
        [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "country" })]
        public override global::java.util.Optional country()
        {
            return global::java.util.Optional.ofNullable((object)this.countryValue);
        }

        // Postal code accessor, wrapped the same way from the nullable field.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
        [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "postalcode" })]
        public override global::java.util.Optional postalcode()
        {
            return global::java.util.Optional.ofNullable((object)this.postalcodeValue);
        }

        // Copy-on-write setter that cannot clear a value. A null string throws a
        // NullPointerException with the message "housenumber". To clear the part, use the Optional
        // overload with an empty Optional.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public com.draravan.jopt.config.types.GeoAddress withHousenumber(string str)
        {
            string newValue = (string)global::java.util.Objects.requireNonNull((object)str, "housenumber");
            // If the value is unchanged, the current instance is returned. For example,
            // withHousenumber("12") on an address whose house number is already "12" returns this,
            // not a copy.
            if (global::java.util.Objects.equals((object)this.housenumberValue, (object)newValue)) return this;
            // The new instance copies the other six parts and derives its own street from the new
            // set of parts, so street stays consistent with the parts.
            return new global::com.draravan.jopt.config.types.GeoAddress
(this, newValue, this.streetnameValue, this.cityValue, this.countyValue, this.stateValue, this.countryValue, this.postalcodeValue);
        }

        // Optional variant of the setter. An empty Optional sets the part to null, and
        // withHousenumber(Optional.empty()) on an address without a house number returns this.
        // Passing a null Optional throws in orElse.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/GeoAddress;")]
        public com.draravan.jopt.config.types.GeoAddress withHousenumber(global::java.util.Optional o)
        {
            string newValue = (string)o.orElse(null);
            if (global::java.util.Objects.equals((object)this.housenumberValue, (object)newValue)) return this;
            return new global::com.draravan.jopt.config.types.GeoAddress
(this, newValue, this.streetnameValue, this.cityValue, this.countyValue, this.stateValue, this.countryValue, this.postalcodeValue);
        }

        // Sets the street name and rejects null with the message "streetname". An unchanged value
        // returns this.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public com.draravan.jopt.config.types.GeoAddress withStreetname(string str)
        {
            string newValue = (string)global::java.util.Objects.requireNonNull((object)str, "streetname");
            if (global::java.util.Objects.equals((object)this.streetnameValue, (object)newValue)) return this;
            return new global::com.draravan.jopt.config.types.GeoAddress
(this, this.housenumberValue, newValue, this.cityValue, this.countyValue, this.stateValue, this.countryValue, this.postalcodeValue);
        }

        // An empty Optional clears the street name. Because the new instance re-derives street,
        // street() may change as well.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/GeoAddress;")]
        public com.draravan.jopt.config.types.GeoAddress withStreetname(global::java.util.Optional o)
        {
            string newValue = (string)o.orElse(null);
            if (global::java.util.Objects.equals((object)this.streetnameValue, (object)newValue)) return this;
            return new global::com.draravan.jopt.config.types.GeoAddress
(this, this.housenumberValue, newValue, this.cityValue, this.countyValue, this.stateValue, this.countryValue, this.postalcodeValue);
        }

        // Sets the city and rejects null with the message "city". Only the city differs in the new
        // instance.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public com.draravan.jopt.config.types.GeoAddress withCity(string str)
        {
            string newValue = (string)global::java.util.Objects.requireNonNull((object)str, "city");
            if (global::java.util.Objects.equals((object)this.cityValue, (object)newValue)) return this;
            return new global::com.draravan.jopt.config.types.GeoAddress
(this, this.housenumberValue, this.streetnameValue, newValue, this.countyValue, this.stateValue, this.countryValue, this.postalcodeValue);
        }

        // withCity(Optional.empty()) on an address whose city is "Paris" returns a new instance
        // whose city() is empty and whose other parts are unchanged.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/GeoAddress;")]
        public com.draravan.jopt.config.types.GeoAddress withCity(global::java.util.Optional o)
        {
            string newValue = (string)o.orElse(null);
            if (global::java.util.Objects.equals((object)this.cityValue, (object)newValue)) return this;
            return new global::com.draravan.jopt.config.types.GeoAddress
(this, this.housenumberValue, this.streetnameValue, newValue, this.countyValue, this.stateValue, this.countryValue, this.postalcodeValue);
        }

        // Sets the county. A null string throws with the message "county", and an equal value
        // returns this.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public com.draravan.jopt.config.types.GeoAddress withCounty(string str)
        {
            string newValue = (string)global::java.util.Objects.requireNonNull((object)str, "county");
            if (global::java.util.Objects.equals((object)this.countyValue, (object)newValue)) return this;
            return new global::com.draravan.jopt.config.types.GeoAddress
(this, this.housenumberValue, this.streetnameValue, this.cityValue, newValue, this.stateValue, this.countryValue, this.postalcodeValue);
        }

        // Optional form for the county. An empty Optional stores null.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/GeoAddress;")]
        public com.draravan.jopt.config.types.GeoAddress withCounty(global::java.util.Optional o)
        {
            string newValue = (string)o.orElse(null);
            if (global::java.util.Objects.equals((object)this.countyValue, (object)newValue)) return this;
            return new global::com.draravan.jopt.config.types.GeoAddress
(this, this.housenumberValue, this.streetnameValue, this.cityValue, newValue, this.stateValue, this.countryValue, this.postalcodeValue);
        }

        // Sets the state, with the same null rejection and unchanged-value shortcut as the other
        // string setters.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public com.draravan.jopt.config.types.GeoAddress withState(string str)
        {
            string newValue = (string)global::java.util.Objects.requireNonNull((object)str, "state");
            if (global::java.util.Objects.equals((object)this.stateValue, (object)newValue)) return this;
            return new global::com.draravan.jopt.config.types.GeoAddress
(this, this.housenumberValue, this.streetnameValue, this.cityValue, this.countyValue, newValue, this.countryValue, this.postalcodeValue);
        }

        // Optional form for the state. An empty Optional clears it.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/GeoAddress;")]
        public com.draravan.jopt.config.types.GeoAddress withState(global::java.util.Optional o)
        {
            string newValue = (string)o.orElse(null);
            if (global::java.util.Objects.equals((object)this.stateValue, (object)newValue)) return this;
            return new global::com.draravan.jopt.config.types.GeoAddress
(this, this.housenumberValue, this.streetnameValue, this.cityValue, this.countyValue, newValue, this.countryValue, this.postalcodeValue);
        }

        // Sets the country. A null string throws with the message "country".
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public com.draravan.jopt.config.types.GeoAddress withCountry(string str)
        {
            string newValue = (string)global::java.util.Objects.requireNonNull((object)str, "country");
            if (global::java.util.Objects.equals((object)this.countryValue, (object)newValue)) return this;
            return new global::com.draravan.jopt.config.types.GeoAddress
(this, this.housenumberValue, this.streetnameValue, this.cityValue, this.countyValue, this.stateValue, newValue, this.postalcodeValue);
        }

        // Optional form for the country. It returns this when the unwrapped value equals the
        // current one, including when both are null.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/GeoAddress;")]
        public com.draravan.jopt.config.types.GeoAddress withCountry(global::java.util.Optional o)
        {
            string newValue = (string)o.orElse(null);
            if (global::java.util.Objects.equals((object)this.countryValue, (object)newValue)) return this;
            return new global::com.draravan.jopt.config.types.GeoAddress
(this, this.housenumberValue, this.streetnameValue, this.cityValue, this.countyValue, this.stateValue, newValue, this.postalcodeValue);
        }

        // Sets the postal code. A null string throws with the message "postalcode".
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public com.draravan.jopt.config.types.GeoAddress withPostalcode(string str)
        {
            string newValue = (string)global::java.util.Objects.requireNonNull((object)str, "postalcode");
            if (global::java.util.Objects.equals((object)this.postalcodeValue, (object)newValue)) return this;
            return new global::com.draravan.jopt.config.types.GeoAddress
(this, this.housenumberValue, this.streetnameValue, this.cityValue, this.countyValue, this.stateValue, this.countryValue, newValue);
        }

        // Optional form for the postal code. Like every with method, it leaves this instance
        // untouched.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/GeoAddress;")]
        public com.draravan.jopt.config.types.GeoAddress withPostalcode(global::java.util.Optional o)
        {
            string newValue = (string)o.orElse(null);
            if (global::java.util.Objects.equals((object)this.postalcodeValue, (object)newValue)) return this;
            return new global::com.draravan.jopt.config.types.GeoAddress
(this, this.housenumberValue, this.streetnameValue, this.cityValue, this.countyValue, this.stateValue, this.countryValue, newValue);
        }

        // Value equality over all eight fields. A null argument fails the type check and yields
        // false. Any object that is not a GeoAddress is never equal, even another AddressBase with
        // the same parts.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool equals([global::javax.annotation.Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })] object
 obj)
        {
            // Identity shortcut that skips the field comparison when both references are the same
            // object.
            if (global::System.Object.ReferenceEquals((object)this, obj))
                return true;
            // The is check runs before the cast, so the cast cannot fail. equalTo does the field
            // comparison.
            if (obj is global::com.draravan.jopt.config.types.GeoAddress && this.equalTo((global::com.draravan.jopt.config.types.GeoAddress)obj)) return true;
            return false;
        }

        // Combines the same eight fields that equalTo compares, so equal addresses always produce
        // equal hashes. Each step multiplies the running value by 33 and adds the next field's
        // hash. The int arithmetic wraps on overflow in an unchecked context.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override int hashCode()
        {
            // Null parts contribute 0 through Objects.hashCode. For example, a house number of "1"
            // (String hash 49) gives 5381 + 172192 + 49 = 177622.
            int hash = 5381 + (172192 + global::java.util.Objects.hashCode((object)this.housenumberValue));
            // hash << 5 plus hash is hash times 33. Continuing the example with a null street name
            // gives 177622 * 33 + 0 = 5861526.
            hash += (hash << 5) + global::java.util.Objects.hashCode((object)this.streetnameValue);
            // streetValue is hashed directly because both constructors guarantee it is non-null.
            hash += (hash << 5) + this.streetValue.hashCode();
            hash += (hash << 5) + global::java.util.Objects.hashCode((object)this.cityValue);
            hash += (hash << 5) + global::java.util.Objects.hashCode((object)this.countyValue);
            hash += (hash << 5) + global::java.util.Objects.hashCode((object)this.stateValue);
            hash += (hash << 5) + global::java.util.Objects.hashCode((object)this.countryValue);
            hash += (hash << 5) + global::java.util.Objects.hashCode((object)this.postalcodeValue);
            // The result depends only on field values, so it is the same for any two equal
            // instances.
            return hash;
        }

        // Readable form built with Guava's toStringHelper under the name GeoAddress. Parts are
        // listed in the same order as in hashCode.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string toString()
        {
            // omitNullValues drops any part whose field is null. An address with only a city set
            // therefore prints the city plus the street entry, since streetValue is a non-null
            // Optional.
            return global::com.google.common.@base.MoreObjects.toStringHelper("GeoAddress").omitNullValues().add("housenumber", (object)this.housenumberValue).add("streetname", (object)this.streetnameValue).add("street", (object)this.streetValue).add("city", (object)this.cityValue).add("county", (object)this.countyValue).add("state", (object)this.stateValue).add("country", (object)this.countryValue).add("postalcode", (object)this.postalcodeValue).toString();
        }

        // Jackson delegating creator. Jackson first binds the whole JSON object into an
        // AddressJson, then this method converts it. Properties missing from the JSON stay unset
        // in the builder, so their fields end up null.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Obsolete]
        [global::java.lang.Deprecated(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
        [global::com.fasterxml.jackson.annotation.JsonCreator(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonCreator;", "mode", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonCreator+Mode, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "DELEGATING" } })]
        internal static com.draravan.jopt.config.types.GeoAddress fromJson(com.draravan.jopt.config.types.GeoAddress.AddressJson
 json)
        {
            // A fresh strict builder is used for each call, so setting each attribute at most once
            // below cannot trip its duplicate check.
            global::com.draravan.jopt.config.types.GeoAddress.Builder addressBuilder = com.draravan.jopt.config.types.GeoAddress.builder();
            // Only properties whose setter Jackson actually invoked are forwarded. The Optional
            // overload is chosen because the field's static type is Optional, so an empty value
            // still ends up as null. A null Optional here would throw inside the builder's orElse
            // call.
            if (json.hasHousenumber) addressBuilder.housenumber(json.housenumberValue);
            if (json.hasStreetname) addressBuilder.streetname(json.streetnameValue);
            if (json.hasCity) addressBuilder.city(json.cityValue);
            if (json.hasCounty) addressBuilder.county(json.countyValue);
            if (json.hasState) addressBuilder.state(json.stateValue);
            if (json.hasCountry) addressBuilder.country(json.countryValue);
            if (json.hasPostalcode) addressBuilder.postalcode(json.postalcodeValue);
            // build derives street from the parts, so any "street" property in the JSON has no
            // effect on the result.
            return addressBuilder.build();
        }

        // Positional factory. The arguments map in order to house number, street name, city,
        // county, state, country and postal code. Empty Optionals become absent parts, and street
        // is derived rather than passed in.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;Ljava/util/Optional<Ljava/lang/String;>;Ljava/util/Optional<Ljava/lang/String;>;Ljava/util/Optional<Ljava/lang/String;>;Ljava/util/Optional<Ljava/lang/String;>;Ljava/util/Optional<Ljava/lang/String;>;Ljava/util/Optional<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/GeoAddress;")]
        public static com.draravan.jopt.config.types.GeoAddress of(global::java.util.Optional
 o1, global::java.util.Optional o2, global::java.util.Optional
 o3, global::java.util.Optional o4, global::java.util.Optional
 o5, global::java.util.Optional o6, global::java.util.Optional
 o7)
        {
            // No argument is checked here. A null Optional throws inside the constructor when it
            // calls orElse.
            return new global::com.draravan.jopt.config.types.GeoAddress(o1, o2, o3, o4, o5, o6, o7);
        }

        // Converts any AddressBase to a GeoAddress. An existing GeoAddress is returned as is,
        // which is possible because instances are immutable.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static com.draravan.jopt.config.types.GeoAddress copyOf(OptimizationConfigBase.AddressBase instance)
        {
            // The same reference comes back, so copyOf(x) == x holds for any GeoAddress x.
            if (instance is global::com.draravan.jopt.config.types.GeoAddress) return (com.draravan.jopt.config.types.GeoAddress)instance;
            // For other implementations, the seven part accessors are read and passed to the
            // builder's Optional overloads. The source's street is not copied, so the result's
            // street is recomputed from the parts. A null instance fails at the first accessor
            // call.
            return global::com.draravan.jopt.config.types.GeoAddress.builder().housenumber(instance.housenumber()).streetname(instance.streetname()).city(instance.city()).county(instance.county()).state(instance.state()).country(instance.country()).postalcode(instance.postalcode()).build();
        }

        // Exposes the base type's own street() computation, bypassing this class's override. The
        // constructors use it to fill the cache.
        internal global::java.util.Optional StreetFromBase()
        {
            // base.street() is a non-virtual call to the base implementation, so it cannot reach
            // the cached street() override and read the unassigned field.
            return base.street();
        }

        // Mutable, strict, single-use-per-attribute builder. Each attribute may be set once, by
        // either overload. Unset attributes stay null, and build never requires any of them.
        [global::IKVM.Attributes.SourceFile(null)]
        public sealed class Builder : global::java.lang.Object {
            /// <summary>
            /// Bit flags, one per attribute in bits 0 through 6. The IsSet helpers and the setters
            /// use them to record which attributes were assigned.
            /// </summary>
            private const long OPT_BIT_HOUSENUMBER = (long)0x0000000000000001L;

            private const long OPT_BIT_STREETNAME = (long)0x0000000000000002L;

            private const long OPT_BIT_CITY = (long)0x0000000000000004L;

            private const long OPT_BIT_COUNTY = (long)0x0000000000000008L;

            private const long OPT_BIT_STATE = (long)0x0000000000000010L;

            private const long OPT_BIT_COUNTRY = (long)0x0000000000000020L;

            private const long OPT_BIT_POSTALCODE = (long)0x0000000000000040L;

            /// <summary>
            /// Bitmask of attributes that have been set. It starts at 0 and is only ever ORed, so a
            /// set attribute can never be unset on the same builder.
            /// </summary>
            private long optBits;

            /// <summary>
            /// The builder's fields mirror GeoAddress's nullable string fields and are handed to
            /// the constructor unchanged in build.
            /// </summary>
            [global::javax.annotation.Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
            private string housenumberValue;

            [global::javax.annotation.Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
            private string streetnameValue;

            [global::javax.annotation.Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
            private string cityValue;

            [global::javax.annotation.Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
            private string countyValue;

            [global::javax.annotation.Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
            private string stateValue;

            [global::javax.annotation.Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
            private string countryValue;

            [global::javax.annotation.Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
            private string postalcodeValue;

            /// <summary>
            /// Private no-argument constructor. The internal tagged constructor below chains to it,
            /// and builder() uses that one.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private Builder() : base()
            {
            }

            /// <summary>
            /// Enforces strictness. Given a true flag, it throws an IllegalStateException whose
            /// message ends with the attribute name.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private static void checkNotIsSet(bool isSet, string
 name)
            {
                // A repeated call, such as city("A") followed by city("B"), throws here before the
                // second value is stored.
                if (isSet) {
                    string message = global::java.lang.String.instancehelper_concat("Builder of GeoAddress is strict, attribute is already set: ", name);
                    throw new global::java.lang.IllegalStateException(message);
                }
            }

            /// <summary>
            /// Each IsSet helper tests one bit. Some use the named constant and some use the equal
            /// literal value.
            /// </summary>
            private bool cityIsSet()
            {
                // For example, after housenumber and city have been set, optBits is 1 | 4 = 5.
                // Then 5 & 4 = 4, so this returns true, while countyIsSet computes 5 & 8 = 0 and
                // returns false.
                if ((this.optBits & (long)0x0000000000000004L) != (long)0x0000000000000000L) return true;
                return false;
            }

            private bool countryIsSet()
            {
                if ((this.optBits & OPT_BIT_COUNTRY) != (long)0x0000000000000000L) return true;
                return false;
            }

            private bool countyIsSet()
            {
                if ((this.optBits & (long)0x0000000000000008L) != (long)0x0000000000000000L) return true;
                return false;
            }

            /// <summary>
            /// Tests bit 0, which both housenumber overloads set.
            /// </summary>
            private bool housenumberIsSet()
            {
                if ((this.optBits & (long)0x0000000000000001L) != (long)0x0000000000000000L) return true;
                return false;
            }

            private bool postalcodeIsSet()
            {
                if ((this.optBits & OPT_BIT_POSTALCODE) != (long)0x0000000000000000L) return true;
                return false;
            }

            private bool stateIsSet()
            {
                if ((this.optBits & OPT_BIT_STATE) != (long)0x0000000000000000L) return true;
                return false;
            }

            private bool streetnameIsSet()
            {
                if ((this.optBits & (long)0x0000000000000002L) != (long)0x0000000000000000L) return true;
                return false;
            }

            /// <summary>
            /// Sets the house number once and returns this for chaining. A null string is rejected.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public com.draravan.jopt.config.types.GeoAddress.Builder housenumber(string
 str)
            {
                // The duplicate check runs before the null check. A second call therefore throws
                // IllegalStateException even if its argument is null.
                global::com.draravan.jopt.config.types.GeoAddress.Builder.checkNotIsSet(this.housenumberIsSet(), "housenumber");
                // requireNonNull throws before the assignment and before the bit is set. A
                // rejected null leaves the attribute unset, so it can still be set later.
                this.housenumberValue = (string)global::java.util.Objects.requireNonNull((object)str, "housenumber");
                // Marks the house number as set only after the value has been stored successfully.
                this.optBits |= (long)0x0000000000000001L;
                return this;
            }

            /// <summary>
            /// Optional form, which Jackson can bind as the "housenumber" property. An empty
            /// Optional stores null.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/GeoAddress$Builder;")]
            [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "housenumber" })]
            public com.draravan.jopt.config.types.GeoAddress.Builder housenumber(global::java.util.Optional
 o)
            {
                global::com.draravan.jopt.config.types.GeoAddress.Builder.checkNotIsSet(this.housenumberIsSet(), "housenumber");
                this.housenumberValue = (string)o.orElse(null);
                // The bit is set even when the Optional was empty. After
                // housenumber(Optional.empty()), any later housenumber call throws, although the
                // value is still null.
                this.optBits |= (long)0x0000000000000001L;
                return this;
            }

            /// <summary>
            /// Street name setter with the same once-only and non-null rules. It uses bit 1 (value
            /// 2).
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public com.draravan.jopt.config.types.GeoAddress.Builder streetname(string
 str)
            {
                global::com.draravan.jopt.config.types.GeoAddress.Builder.checkNotIsSet(this.streetnameIsSet(), "streetname");
                this.streetnameValue = (string)global::java.util.Objects.requireNonNull((object)str, "streetname");
                this.optBits |= (long)0x0000000000000002L;
                return this;
            }

            /// <summary>
            /// Optional street name setter. An empty value stores null but still uses up the
            /// attribute.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/GeoAddress$Builder;")]
            [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "streetname" })]
            public com.draravan.jopt.config.types.GeoAddress.Builder streetname(global::java.util.Optional
 o)
            {
                global::com.draravan.jopt.config.types.GeoAddress.Builder.checkNotIsSet(this.streetnameIsSet(), "streetname");
                this.streetnameValue = (string)o.orElse(null);
                this.optBits |= (long)0x0000000000000002L;
                return this;
            }

            /// <summary>
            /// City setter. It uses bit 2 (value 4) and rejects null with the message "city".
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public com.draravan.jopt.config.types.GeoAddress.Builder city(string
 str)
            {
                global::com.draravan.jopt.config.types.GeoAddress.Builder.checkNotIsSet(this.cityIsSet(), "city");
                this.cityValue = (string)global::java.util.Objects.requireNonNull((object)str, "city");
                this.optBits |= (long)0x0000000000000004L;
                return this;
            }

            /// <summary>
            /// Optional city setter, bound to the "city" JSON property.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/GeoAddress$Builder;")]
            [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "city" })]
            public com.draravan.jopt.config.types.GeoAddress.Builder city(global::java.util.Optional
 o)
            {
                global::com.draravan.jopt.config.types.GeoAddress.Builder.checkNotIsSet(this.cityIsSet(), "city");
                this.cityValue = (string)o.orElse(null);
                this.optBits |= (long)0x0000000000000004L;
                return this;
            }

            /// <summary>
            /// County setter. It uses bit 3 (value 8).
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public com.draravan.jopt.config.types.GeoAddress.Builder county(string
 str)
            {
                global::com.draravan.jopt.config.types.GeoAddress.Builder.checkNotIsSet(this.countyIsSet(), "county");
                this.countyValue = (string)global::java.util.Objects.requireNonNull((object)str, "county");
                this.optBits |= (long)0x0000000000000008L;
                return this;
            }

            /// <summary>
            /// Optional county setter. A null Optional throws in orElse after the duplicate check
            /// has passed, so no bit is set.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/GeoAddress$Builder;")]
            [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "county" })]
            public com.draravan.jopt.config.types.GeoAddress.Builder county(global::java.util.Optional
 o)
            {
                global::com.draravan.jopt.config.types.GeoAddress.Builder.checkNotIsSet(this.countyIsSet(), "county");
                this.countyValue = (string)o.orElse(null);
                this.optBits |= (long)0x0000000000000008L;
                return this;
            }

            /// <summary>
            /// State setter. It uses bit 4 (value 16).
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public com.draravan.jopt.config.types.GeoAddress.Builder state(string
 str)
            {
                global::com.draravan.jopt.config.types.GeoAddress.Builder.checkNotIsSet(this.stateIsSet(), "state");
                this.stateValue = (string)global::java.util.Objects.requireNonNull((object)str, "state");
                this.optBits |= (long)0x0000000000000010L;
                return this;
            }

            /// <summary>
            /// Optional state setter. An empty Optional still marks the state as set.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/GeoAddress$Builder;")]
            [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "state" })]
            public com.draravan.jopt.config.types.GeoAddress.Builder state(global::java.util.Optional
 o)
            {
                global::com.draravan.jopt.config.types.GeoAddress.Builder.checkNotIsSet(this.stateIsSet(), "state");
                this.stateValue = (string)o.orElse(null);
                this.optBits |= (long)0x0000000000000010L;
                return this;
            }

            /// <summary>
            /// Country setter. It uses bit 5 (value 32).
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public com.draravan.jopt.config.types.GeoAddress.Builder country(string
 str)
            {
                global::com.draravan.jopt.config.types.GeoAddress.Builder.checkNotIsSet(this.countryIsSet(), "country");
                this.countryValue = (string)global::java.util.Objects.requireNonNull((object)str, "country");
                this.optBits |= (long)0x0000000000000020L;
                return this;
            }

            /// <summary>
            /// Optional country setter, bound to the "country" JSON property.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/GeoAddress$Builder;")]
            [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "country" })]
            public com.draravan.jopt.config.types.GeoAddress.Builder country(global::java.util.Optional
 o)
            {
                global::com.draravan.jopt.config.types.GeoAddress.Builder.checkNotIsSet(this.countryIsSet(), "country");
                this.countryValue = (string)o.orElse(null);
                this.optBits |= (long)0x0000000000000020L;
                return this;
            }

            /// <summary>
            /// Postal code setter. It uses bit 6 (value 64).
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public com.draravan.jopt.config.types.GeoAddress.Builder postalcode(string
 str)
            {
                global::com.draravan.jopt.config.types.GeoAddress.Builder.checkNotIsSet(this.postalcodeIsSet(), "postalcode");
                this.postalcodeValue = (string)global::java.util.Objects.requireNonNull((object)str, "postalcode");
                this.optBits |= (long)0x0000000000000040L;
                return this;
            }

            /// <summary>
            /// Optional postal code setter. As with the other setters, only the first call per
            /// attribute is allowed.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/GeoAddress$Builder;")]
            [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "postalcode" })]
            public com.draravan.jopt.config.types.GeoAddress.Builder postalcode(global::java.util.Optional
 o)
            {
                global::com.draravan.jopt.config.types.GeoAddress.Builder.checkNotIsSet(this.postalcodeIsSet(), "postalcode");
                this.postalcodeValue = (string)o.orElse(null);
                this.optBits |= (long)0x0000000000000040L;
                return this;
            }

            /// <summary>
            /// Creates a GeoAddress from whatever has been set. Unset attributes become null, so an
            /// untouched builder yields an address with every part absent. The builder is not
            /// reset, so calling build again gives another equal instance.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public com.draravan.jopt.config.types.GeoAddress build()
            {
                // The internal constructor derives street from these values, so the builder has no
                // street setter.
                return new global::com.draravan.jopt.config.types.GeoAddress
((com.draravan.jopt.config.types.GeoAddress)null, this.housenumberValue, this.streetnameValue, this.cityValue, this.countyValue, this.stateValue, this.countryValue, this.postalcodeValue, (BindingResourceConstraint.BuilderAccessTag)null);
            }

            /// <summary>
            /// Constructor used by builder(). The tag only distinguishes it from the private
            /// no-argument constructor.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic)]
            internal Builder(BindingResourceConstraint.BuilderAccessTag tag) : this()
            {
            }
        }

        // JSON binding holder used only as the input to fromJson. Field auto-detection is turned
        // off, so Jackson fills it solely through the annotated setters. It records, for each
        // part, whether the property appeared at all.
        [global::System.Obsolete]
        [global::IKVM.Attributes.SourceFile(null)]
        [global::java.lang.Deprecated(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
        [global::com.fasterxml.jackson.databind.annotation.JsonDeserialize(new object[] { (byte)64, "Lcom/fasterxml/jackson/databind/annotation/JsonDeserialize;" })]
        [global::com.fasterxml.jackson.annotation.JsonAutoDetect(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonAutoDetect;", "fieldVisibility", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonAutoDetect+Visibility, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "NONE" } })]
        internal sealed class AddressJson : OptimizationConfigBase.AddressBase {
            // Each value field starts as Optional.empty() and is replaced when Jackson calls the
            // matching setter.
            [global::IKVM.Attributes.Signature("Ljava/util/Optional<Ljava/lang/String;>;")]
            [global::javax.annotation.Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
            internal global::java.util.Optional housenumberValue;

            // Each has flag is true only if Jackson called the corresponding setter. This
            // distinguishes an absent property from one that was present, which fromJson relies on
            // to decide which builder calls to make.
            internal bool hasHousenumber;

            [global::IKVM.Attributes.Signature("Ljava/util/Optional<Ljava/lang/String;>;")]
            [global::javax.annotation.Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
            internal global::java.util.Optional streetnameValue;

            internal bool hasStreetname;

            [global::IKVM.Attributes.Signature("Ljava/util/Optional<Ljava/lang/String;>;")]
            [global::javax.annotation.Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
            internal global::java.util.Optional cityValue;

            internal bool hasCity;

            [global::IKVM.Attributes.Signature("Ljava/util/Optional<Ljava/lang/String;>;")]
            [global::javax.annotation.Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
            internal global::java.util.Optional countyValue;

            internal bool hasCounty;

            [global::IKVM.Attributes.Signature("Ljava/util/Optional<Ljava/lang/String;>;")]
            [global::javax.annotation.Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
            internal global::java.util.Optional stateValue;

            internal bool hasState;

            [global::IKVM.Attributes.Signature("Ljava/util/Optional<Ljava/lang/String;>;")]
            [global::javax.annotation.Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
            internal global::java.util.Optional countryValue;

            internal bool hasCountry;

            [global::IKVM.Attributes.Signature("Ljava/util/Optional<Ljava/lang/String;>;")]
            [global::javax.annotation.Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
            internal global::java.util.Optional postalcodeValue;

            internal bool hasPostalcode;

            // Initializes every value to Optional.empty(), so unset properties are empty rather
            // than null. The has flags keep their default false.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal AddressJson() : base()
            {
                // These seven defaults only matter if a flag and its value get out of step,
                // because fromJson reads a value only when its flag is true.
                this.housenumberValue = global::java.util.Optional.empty();
                this.streetnameValue = global::java.util.Optional.empty();
                this.cityValue = global::java.util.Optional.empty();
                this.countyValue = global::java.util.Optional.empty();
                this.stateValue = global::java.util.Optional.empty();
                this.countryValue = global::java.util.Optional.empty();
                this.postalcodeValue = global::java.util.Optional.empty();
            }

            // Jackson calls this for the "housenumber" property. It stores the given Optional as
            // is and marks the property present.
            [global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;)V")]
            [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "housenumber" })]
            private void setHousenumber(global::java.util.Optional value)
            {
                this.housenumberValue = value;
                // The flag is set even if the value is empty, so a present but empty property
                // still reaches the builder.
                this.hasHousenumber = true;
            }

            [global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;)V")]
            [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "streetname" })]
            private void setStreetname(global::java.util.Optional value)
            {
                this.streetnameValue = value;
                this.hasStreetname = true;
            }

            [global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;)V")]
            [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "city" })]
            private void setCity(global::java.util.Optional value)
            {
                this.cityValue = value;
                this.hasCity = true;
            }

            [global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;)V")]
            [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "county" })]
            private void setCounty(global::java.util.Optional value)
            {
                this.countyValue = value;
                this.hasCounty = true;
            }

            [global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;)V")]
            [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "state" })]
            private void setState(global::java.util.Optional value)
            {
                this.stateValue = value;
                this.hasState = true;
            }

            [global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;)V")]
            [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "country" })]
            private void setCountry(global::java.util.Optional value)
            {
                this.countryValue = value;
                this.hasCountry = true;
            }

            [global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;)V")]
            [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "postalcode" })]
            private void setPostalcode(global::java.util.Optional value)
            {
                this.postalcodeValue = value;
                this.hasPostalcode = true;
            }

            // The holder is never read through AddressBase's accessors. Each one throws
            // UnsupportedOperationException, and fromJson reads the fields directly instead.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
            public override global::java.util.Optional housenumber()
            {
                throw new global::java.lang.UnsupportedOperationException();
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
            public override global::java.util.Optional streetname()
            {
                throw new global::java.lang.UnsupportedOperationException();
            }

            // Excluded from JSON handling with JsonIgnore, and throws like the other accessors. No
            // "street" property is bound to this holder.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
            [global::com.fasterxml.jackson.annotation.JsonIgnore(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonIgnore;" })]
            public override global::java.util.Optional street()
            {
                throw new global::java.lang.UnsupportedOperationException();
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
            public override global::java.util.Optional city()
            {
                throw new global::java.lang.UnsupportedOperationException();
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
            public override global::java.util.Optional county()
            {
                throw new global::java.lang.UnsupportedOperationException();
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
            public override global::java.util.Optional state()
            {
                throw new global::java.lang.UnsupportedOperationException();
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
            public override global::java.util.Optional country()
            {
                throw new global::java.lang.UnsupportedOperationException();
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
            public override global::java.util.Optional postalcode()
            {
                // Like every accessor here, this throws if called through AddressBase.
                throw new global::java.lang.UnsupportedOperationException();
            }
        }
    }
}
