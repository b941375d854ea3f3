/*
 * Holds an immutable license record of five required strings (version, identifier, description,
 * contact, key) plus an immutable list of modules, and maps it to and from JSON through the
 * Jackson property names on its accessors. Instances come from the strict Builder2, from the Of
 * factories or from CopyOf. Builder2 tracks the five strings in a bit mask, refuses to set any of
 * them twice and refuses Build until all five are set. Deserialization goes through
 * JsonLicenseData: Jackson fills that holder's nullable fields through its annotated setters, then
 * FromJsonData copies the non-null ones into a builder and builds. The With* methods return this
 * when the value is unchanged and otherwise a new instance, so no instance is ever mutated.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using com.fasterxml.jackson.annotation;
using com.fasterxml.jackson.databind.annotation;
using com.google.common.collect;
using IKVM.Attributes;
using java.lang;
using java.util;
using javax.annotation;

namespace com.draravan.jopt.framework.Checks
{
	[SourceFile(null)]
	[ParametersAreNonnullByDefault]
	[CheckReturnValue]
	public sealed partial class JsonLicense : LicenseInfo
	{
		/// <summary>
		/// The first parameter is never read; Build passes null there, and this forwards the other
		/// six values unchanged to the constructor that takes an ImmutableList.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Synthetic)]
		internal JsonLicense(JsonLicense i, string j, string k, string l, string m, ImmutableList n, string o)
			: this(j, k, l, m, n, o)
		{
		}


		/// <summary>
		/// Assigns the six values as given, with no null checks and no copying. Its callers pass
		/// either fields of an existing instance, values already checked by requireNonNull, or a
		/// list from ImmutableList.copyOf or builder.build().
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/framework/b/a/h;>;Ljava/lang/String;)V")]
		private JsonLicense(string i, string j, string k, string l, ImmutableList m, string n)
		{
			version = i;
			identifier = j;
			description = k;
			contact = l;
			modules = m;
			key = n;
		}

		/// <summary>
		/// Each string goes through requireNonNull, whose message names the field, so a null fails
		/// at construction. The modules are copied into an ImmutableList, so later changes to the
		/// caller's iterable cannot reach this instance.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Iterable<+Lcom/draravan/jopt/framework/b/a/h;>;Ljava/lang/String;)V")]
		private JsonLicense(string i, string j, string k, string l, Iterable m, string n)
		{
			version = (string)Objects.requireNonNull((object)i, "version");
			identifier = (string)Objects.requireNonNull((object)j, "identifier");
			description = (string)Objects.requireNonNull((object)k, "description");
			contact = (string)Objects.requireNonNull((object)l, "contact");
			modules = ImmutableList.copyOf(m);
			key = (string)Objects.requireNonNull((object)n, "key");
		}

		/// <summary>
		/// The byte argument only selects Builder2's internal constructor and its value is ignored.
		/// The new builder starts with all five required bits set and an empty module list.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		private static Builder2 CreateBuilder()
		{
			return new Builder2((byte)0);
		}

		/// <summary>
		/// Each accessor returns the field fixed at construction; the JsonProperty value is the
		/// name the property has in JSON.
		/// </summary>
		[JsonProperty(value = "version")]
		public override sealed string Version()
		{
			return version;
		}

		[JsonProperty(value = "identifier")]
		public override sealed string Identifier()
		{
			return identifier;
		}

		[JsonProperty(value = "description")]
		public override sealed string Description()
		{
			return description;
		}

		[JsonProperty(value = "contact")]
		public override sealed string Contact()
		{
			return contact;
		}

		/// <summary>
		/// Serialized under "modules" even though the accessor is named Components.
		/// </summary>
		[Signature("()Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/framework/b/a/h;>;")]
		[JsonProperty(value = "modules")]
		public override sealed ImmutableList Components()
		{
			return modules;
		}

		/// <summary>
		/// Serialized under "key" even though the accessor is named Name.
		/// </summary>
		[JsonProperty(value = "key")]
		public override sealed string Name()
		{
			return key;
		}

		/// <summary>
		/// Null is rejected before the comparison. An equal version returns this instance rather
		/// than a copy; otherwise a new instance carries every other field over unchanged.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		private JsonLicense WithVersion(string i)
		{
			i = (string)Objects.requireNonNull((object)i, "version");
			if (java.lang.String.instancehelper_equals(version, (object)i))
			{
				return this;
			}
			return new JsonLicense(i, identifier, description, contact, modules, key);
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		private JsonLicense WithIdentifier(string i)
		{
			// Same pattern as WithVersion: null check, return this on an equal value, else a new
			// instance.
			i = (string)Objects.requireNonNull((object)i, "identifier");
			if (java.lang.String.instancehelper_equals(identifier, (object)i))
			{
				return this;
			}
			return new JsonLicense(version, i, description, contact, modules, key);
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		private JsonLicense WithDescription(string i)
		{
			i = (string)Objects.requireNonNull((object)i, "description");
			if (java.lang.String.instancehelper_equals(description, (object)i))
			{
				return this;
			}
			return new JsonLicense(version, identifier, i, contact, modules, key);
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		private JsonLicense WithContact(string i)
		{
			i = (string)Objects.requireNonNull((object)i, "contact");
			if (java.lang.String.instancehelper_equals(contact, (object)i))
			{
				return this;
			}
			return new JsonLicense(version, identifier, description, i, modules, key);
		}

		/// <summary>
		/// Unlike the other With* methods, this overload has no equality shortcut and always
		/// returns a new instance holding a copy of the array.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		private JsonLicense WithModules(params IOptimizationMapper[] i)
		{
			ImmutableList j = ImmutableList.copyOf((object[])i);
			return new JsonLicense(version, identifier, description, contact, j, key);
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/framework/b/a/h;>;)Lcom/draravan/jopt/framework/b/a/c;")]
		private JsonLicense WithModules(Iterable i)
		{
			// Compares references only: passing the current modules list returns this, while an
			// equal but distinct list still produces a new instance.
			if ((object)modules == (object)i)
			{
				return this;
			}
			ImmutableList j = ImmutableList.copyOf(i);
			return new JsonLicense(version, identifier, description, contact, j, key);
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		public JsonLicense WithKey(string str)
		{
			// Null check, then this on an equal key; otherwise a new instance with only the key
			// replaced.
			str = (string)Objects.requireNonNull((object)str, "key");
			if (java.lang.String.instancehelper_equals(key, (object)str))
			{
				return this;
			}
			return new JsonLicense(version, identifier, description, contact, modules, str);
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		public override sealed bool equals([javax.annotation.Nullable] object obj)
		{
			// A reference-identical argument returns true at once. Otherwise only another
			// JsonLicense can be equal, and all six fields must match, with modules compared by
			// the list's own equals, so element order matters.
			if ((object)this == obj)
			{
				return true;
			}
			if (obj is JsonLicense)
			{
				JsonLicense other = (JsonLicense)obj;
				if (java.lang.String.instancehelper_equals(version, (object)other.version) && java.lang.String.instancehelper_equals(identifier, (object)other.identifier) && java.lang.String.instancehelper_equals(description, (object)other.description) && java.lang.String.instancehelper_equals(contact, (object)other.contact) && modules.equals((object)other.modules) && java.lang.String.instancehelper_equals(key, (object)other.key))
				{
					return true;
				}
			}
			return false;
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		private bool EqualTo(JsonLicense i)
		{
			// Runs the same six-field comparison as equals but without the type or identity
			// checks, so the argument must be a non-null JsonLicense.
			if (java.lang.String.instancehelper_equals(version, (object)i.version) && java.lang.String.instancehelper_equals(identifier, (object)i.identifier) && java.lang.String.instancehelper_equals(description, (object)i.description) && java.lang.String.instancehelper_equals(contact, (object)i.contact) && modules.equals((object)i.modules) && java.lang.String.instancehelper_equals(key, (object)i.key))
			{
				return true;
			}
			return false;
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		public override sealed int hashCode()
		{
			// Uses the same six fields as equals and starts a chain at 5381. Since 5381 << 5 is
			// 172192, this first step gives 177573 + hash(version). Each later step computes h +
			// (h << 5) + hash, which is h * 33 + hash, in field order, so reordering the steps
			// changes every result.
			int j = 5381 + (172192 + java.lang.String.instancehelper_hashCode(version));
			int i = j;
			int k = j + ((i << 5) + java.lang.String.instancehelper_hashCode(identifier));
			i = k;
			int l = k + ((i << 5) + java.lang.String.instancehelper_hashCode(description));
			i = l;
			int m = l + ((i << 5) + java.lang.String.instancehelper_hashCode(contact));
			i = m;
			int n = m + ((i << 5) + modules.hashCode());
			i = n;
			return n + ((i << 5) + java.lang.String.instancehelper_hashCode(key));
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		[Obsolete]
		[Deprecated]
		[JsonCreator(mode = JsonCreator.Mode.DELEGATING)]
		private static JsonLicense FromJsonData(JsonLicenseData i)
		{
			// Jackson first builds a JsonLicenseData (delegating mode) and hands it here. Null
			// fields are skipped instead of passed on, so a missing property is reported by Build,
			// which names every missing required field in one message.
			Builder2 j = CreateBuilder();
			if (i.version != null)
			{
				j.SetVersion(i.version);
			}
			if (i.identifier != null)
			{
				j.SetIdentifier(i.identifier);
			}
			if (i.description != null)
			{
				j.SetDescription(i.description);
			}
			if (i.contact != null)
			{
				j.SetContact(i.contact);
			}
			// Null modules, from an explicit JSON null, are skipped, which leaves the builder's
			// list empty, the same as when the property is absent.
			if (i.modules != null)
			{
				j.AppendModules((Iterable)i.modules);
			}
			if (i.key != null)
			{
				j.SetKey(i.key);
			}
			return j.Build();
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/framework/b/a/h;>;Ljava/lang/String;)Lcom/draravan/jopt/framework/b/a/c;")]
		private static JsonLicense Of(string i, string j, string k, string l, ImmutableList m, string n)
		{
			// The cast to Iterable routes this call to the checking constructor rather than the
			// unchecked ImmutableList one, so this factory still rejects null strings.
			return new JsonLicense(i, j, k, l, (Iterable)m, n);
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Iterable<+Lcom/draravan/jopt/framework/b/a/h;>;Ljava/lang/String;)Lcom/draravan/jopt/framework/b/a/c;")]
		private static JsonLicense Of(string i, string j, string k, string l, Iterable m, string n)
		{
			return new JsonLicense(i, j, k, l, m, n);
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		private static JsonLicense CopyOf(LicenseInfo i)
		{
			// An existing JsonLicense is returned as is, since it cannot change. Any other
			// LicenseInfo is read through its six accessors and rebuilt, so a null from any
			// accessor throws from requireNonNull, and a JsonLicenseData throws
			// UnsupportedOperationException from its first accessor.
			if (i is JsonLicense)
			{
				return (JsonLicense)i;
			}
			return CreateBuilder().SetVersion(i.Version()).SetIdentifier(i.Identifier()).SetDescription(i.Description()).SetContact(i.Contact()).AppendModules((Iterable)i.Components()).SetKey(i.Name())
				.Build();
		}

		[SourceFile(null)]
		[ImplementsAttribute(new string[]
		{
			"com.draravan.jopt.framework.b.a.c$a",
			"com.draravan.jopt.framework.b.a.c$c",
			"com.draravan.jopt.framework.b.a.c$d",
			"com.draravan.jopt.framework.b.a.c$e",
			"com.draravan.jopt.framework.b.a.c$g",
			"com.draravan.jopt.framework.b.a.c$h"
		})]
		[InnerClass(null, Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public partial class Builder2 : java.lang.Object, IModulesStep, IContactStep, IDescriptionStep, IIdentifierStep, IKeyStep, IVersionStep
		{
			// One bit per required attribute: version 1, identifier 2, description 4, contact 8,
			// key 16. A bit still set in initBits means that attribute has not been given yet.
			private const long InitBitVersion = 1L;

			private const long InitBitIdentifier = 2L;

			private const long InitBitDescription = 4L;

			private const long InitBitContact = 8L;

			private const long InitBitKey = 16L;

			// Starts at 31, which is all five bits; each setter clears its own bit, and Build
			// requires the value to reach 0.
			private long initBits;

			[javax.annotation.Nullable]
			private string version;

			[javax.annotation.Nullable]
			private string identifier;

			[javax.annotation.Nullable]
			private string description;

			[javax.annotation.Nullable]
			private string contact;

			[javax.annotation.Nullable]
			private string key;

			// Collects modules across every Append and Add call; modules have no bit, are
			// optional, and may be added any number of times.
			private com.google.common.collect.ImmutableList.Builder k;

			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
			private Builder2()
			{
				initBits = 31L;
				k = ImmutableList.builder();
			}

			[JsonProperty(value = "version")]
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
			public Builder2 SetVersion(string str)
			{
				// The builder is strict: a second SetVersion throws IllegalStateException before
				// the new value is checked or stored.
				CheckNotIsSet(VersionIsSet(), "version");
				version = (string)Objects.requireNonNull((object)str, "version");
				// -2 is the complement of 1, so only the version bit is cleared; for example, 31
				// becomes 30.
				initBits &= -2L;
				return this;
			}

			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
			private static void CheckNotIsSet(bool isSet, string name)
			{
				if (isSet)
				{
					string str = java.lang.String.instancehelper_concat("Builder of JOptJsonLicense is strict, attribute is already set: ", name);
					throw new IllegalStateException(str);
				}
			}

			private bool VersionIsSet()
			{
				// A cleared bit means the attribute is set: with initBits at 30, 30 & 1 is 0, so
				// version counts as set.
				if ((initBits & 1L) == 0L)
				{
					return true;
				}
				return false;
			}

			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/framework/b/a/h;>;)Lcom/draravan/jopt/framework/b/a/c$b;")]
			public Builder2 AppendModules(Iterable i)
			{
				// Appends the elements in iteration order to whatever is already collected; it
				// never replaces earlier modules.
				k.addAll(i);
				return this;
			}

			[JsonProperty(value = "identifier")]
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
			public Builder2 SetIdentifier(string str)
			{
				CheckNotIsSet(IdentifierIsSet(), "identifier");
				identifier = (string)Objects.requireNonNull((object)str, "identifier");
				// -3 is the complement of 2 and clears only the identifier bit.
				initBits &= -3L;
				return this;
			}

			private bool IdentifierIsSet()
			{
				if ((initBits & 2L) == 0L)
				{
					return true;
				}
				return false;
			}

			[JsonProperty(value = "description")]
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
			public Builder2 SetDescription(string str)
			{
				CheckNotIsSet(DescriptionIsSet(), "description");
				description = (string)Objects.requireNonNull((object)str, "description");
				// -5 is the complement of 4 and clears only the description bit.
				initBits &= -5L;
				return this;
			}

			private bool DescriptionIsSet()
			{
				if ((initBits & 4L) == 0L)
				{
					return true;
				}
				return false;
			}

			[JsonProperty(value = "contact")]
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
			public Builder2 SetContact(string str)
			{
				CheckNotIsSet(ContactIsSet(), "contact");
				contact = (string)Objects.requireNonNull((object)str, "contact");
				// -9 is the complement of 8 and clears only the contact bit.
				initBits &= -9L;
				return this;
			}

			private bool ContactIsSet()
			{
				if ((initBits & 8L) == 0L)
				{
					return true;
				}
				return false;
			}

			[JsonProperty(value = "key")]
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
			public Builder2 SetKey(string str)
			{
				CheckNotIsSet(KeyIsSet(), "key");
				key = (string)Objects.requireNonNull((object)str, "key");
				// -17 is the complement of 16 and clears only the key bit.
				initBits &= -17L;
				return this;
			}

			private bool KeyIsSet()
			{
				if ((initBits & 16L) == 0L)
				{
					return true;
				}
				return false;
			}

			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
			private string FormatRequiredAttributesNotSet()
			{
				// Lists, in field order, each attribute whose bit is still set. For example, with
				// only version and key set, initBits is 31 - 1 - 16 = 14 and the message ends with
				// [identifier, description, contact].
				ArrayList attributes = new ArrayList();
				if (!VersionIsSet())
				{
					attributes.add("version");
				}
				if (!IdentifierIsSet())
				{
					attributes.add("identifier");
				}
				if (!DescriptionIsSet())
				{
					attributes.add("description");
				}
				if (!ContactIsSet())
				{
					attributes.add("contact");
				}
				if (!KeyIsSet())
				{
					attributes.add("key");
				}
				return new java.lang.StringBuilder("Cannot build JOptJsonLicense, some of required attributes are not set ").append((object)attributes).toString();
			}

			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
			private Builder2 AppendModule(IOptimizationMapper m)
			{
				k.add((object)m);
				return this;
			}

			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
			private Builder2 AppendModuleArray(params IOptimizationMapper[] m)
			{
				// The array is passed as varargs, so each element is added separately rather than
				// the array becoming one element.
				k.add((object[])m);
				return this;
			}

			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
			public JsonLicense Build()
			{
				// Any nonzero bit means at least one required attribute is missing; the message
				// names all of them rather than only the first.
				if (initBits != 0L)
				{
					throw new IllegalStateException(FormatRequiredAttributesNotSet());
				}
				// k.build() freezes the modules collected so far. The builder keeps its state
				// afterwards, so another Build returns an equal instance, while calling a setter
				// again still throws.
				return new JsonLicense(null, version, identifier, description, contact, k.build(), key);
			}

			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
			private void CheckRequiredAttributes()
			{
				// Repeats the check at the start of Build but throws without building anything.
				if (initBits != 0L)
				{
					string str = FormatRequiredAttributesNotSet();
					throw new IllegalStateException(str);
				}
			}

			[JsonProperty(value = "version")]
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public IIdentifierStep SpecifyVersion(string str)
			{
				// Each Specify* method calls the strict setter and returns this same builder,
				// typed as the next step interface. Following the interfaces forces the order
				// version, identifier, description, contact, key, then modules and Build.
				return SetVersion(str);
			}

			[JsonProperty(value = "identifier")]
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public IDescriptionStep SpecifyIdentifier(string str)
			{
				return SetIdentifier(str);
			}

			[JsonProperty(value = "description")]
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public IContactStep SpecifyDescription(string str)
			{
				return SetDescription(str);
			}

			[JsonProperty(value = "contact")]
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public IKeyStep SpecifyContact(string str)
			{
				return SetContact(str);
			}

			[JsonProperty(value = "key")]
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public IModulesStep SpecifyKey(string str)
			{
				return SetKey(str);
			}

			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public IModulesStep AddModules(Iterable i)
			{
				return AppendModules(i);
			}

			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public IModulesStep AddModuleArray(IOptimizationMapper[] m)
			{
				// Same as AppendModuleArray: the elements are added one by one to the shared
				// module builder.
				k.add((object[])m);
				return this;
			}

			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public IModulesStep AddModule(IOptimizationMapper m)
			{
				k.add((object)m);
				return this;
			}

			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(Modifiers.Synthetic)]
			internal Builder2(byte m)
				: this()
			{
			}
		}

		/// <summary>
		/// Mutable holder that Jackson fills during deserialization. With fieldVisibility NONE,
		/// only the JsonProperty setters bind. A field stays null when its property is absent,
		/// except modules, which starts empty.
		/// </summary>
		[Deprecated]
		[SourceFile(null)]
		[Obsolete]
		[JsonDeserialize]
		[JsonAutoDetect(fieldVisibility = JsonAutoDetect.Visibility.NONE)]
		internal sealed class JsonLicenseData : LicenseInfo
		{
			[javax.annotation.Nullable]
			internal string version;

			[javax.annotation.Nullable]
			internal string identifier;

			[javax.annotation.Nullable]
			internal string description;

			[javax.annotation.Nullable]
			internal string contact;

			[Signature("Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/framework/b/a/h;>;")]
			[javax.annotation.Nullable]
			internal ImmutableList modules;

			[javax.annotation.Nullable]
			internal string key;

			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
			internal JsonLicenseData()
			{
				// An absent "modules" property leaves this empty list. An explicit JSON null
				// replaces it with null through SetModules.
				modules = ImmutableList.of();
			}

			[JsonProperty(value = "version")]
			private void SetVersion(string i)
			{
				version = i;
			}

			[JsonProperty(value = "identifier")]
			private void SetIdentifier(string i)
			{
				identifier = i;
			}

			[JsonProperty(value = "description")]
			private void SetDescription(string i)
			{
				description = i;
			}

			[JsonProperty(value = "contact")]
			private void SetContact(string i)
			{
				contact = i;
			}

			[Signature("(Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/framework/b/a/h;>;)V")]
			[JsonProperty(value = "modules")]
			private void SetModules(ImmutableList i)
			{
				modules = i;
			}

			[JsonProperty(value = "key")]
			private void SetKey(string i)
			{
				key = i;
			}

			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
			public override sealed string Version()
			{
				// Each LicenseInfo accessor of this holder throws; FromJsonData reads the fields
				// directly instead of calling these.
				throw new UnsupportedOperationException();
			}

			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
			public override sealed string Identifier()
			{
				throw new UnsupportedOperationException();
			}

			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
			public override sealed string Description()
			{
				throw new UnsupportedOperationException();
			}

			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
			public override sealed string Contact()
			{
				throw new UnsupportedOperationException();
			}

			[Signature("()Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/framework/b/a/h;>;")]
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
			public override sealed ImmutableList Components()
			{
				throw new UnsupportedOperationException();
			}

			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
			public override sealed string Name()
			{
				throw new UnsupportedOperationException();
			}
		}

		[SourceFile(null)]
		public interface IModulesStep
		{
			/// <summary>
			/// Final stage: modules can be added repeatedly as single items, arrays or iterables,
			/// and Build ends the chain.
			/// </summary>
			IModulesStep AddModule(IOptimizationMapper p0);

			IModulesStep AddModuleArray(params IOptimizationMapper[] arr);

			[Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/framework/b/a/h;>;)Lcom/draravan/jopt/framework/b/a/c$a;")]
			IModulesStep AddModules(Iterable i);

			JsonLicense Build();
		}

		[SourceFile(null)]
		public interface IContactStep
		{
			/// <summary>
			/// Each step interface exposes one method, which returns the next step; this one leads
			/// from contact to key.
			/// </summary>
			IKeyStep SpecifyContact(string str);
		}

		[SourceFile(null)]
		public interface IDescriptionStep
		{
			IContactStep SpecifyDescription(string str);
		}

		[SourceFile(null)]
		public interface IIdentifierStep
		{
			IDescriptionStep SpecifyIdentifier(string str);
		}

		[SourceFile(null)]
		public interface IKeyStep
		{
			IModulesStep SpecifyKey(string str);
		}

		[SourceFile(null)]
		public interface IVersionStep
		{
			/// <summary>
			/// Entry step of the staged chain: the version must be given first.
			/// </summary>
			IIdentifierStep SpecifyVersion(string str);
		}

		/// <summary>
		/// Each field is assigned once in a constructor and never reassigned, which is why the
		/// With* methods and CopyOf can return an existing instance.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string version;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string identifier;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string description;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string contact;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Signature("Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/framework/b/a/h;>;")]
		private ImmutableList modules;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string key;
	}
}
