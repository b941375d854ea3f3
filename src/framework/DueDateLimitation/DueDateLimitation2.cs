/*
 * Holds an immutable pair of creation and due dates and creates it through a strict builder. The
 * builder rejects a second assignment of either date and will not build until both dates are set.
 * Jackson deserialization first binds the JSON into DueDateLimitationValues through that class's
 * private setters. FromJson then copies each non-null date into a fresh builder, so a missing date
 * surfaces as the builder's missing-attribute exception rather than as a null field. The staged
 * interfaces make chained callers call SetCreation, then SetDue, then Build, in that order.
 * Equality, hashing and the string form all use both dates.
 */
using com.fasterxml.jackson.annotation;
using com.fasterxml.jackson.databind.annotation;
using com.google.common.@base;
using java.lang;
using java.time;
using java.util;
using javax.annotation;

namespace com.draravan.jopt.framework.DueDateLimitation
{
    [ParametersAreNonnullByDefault]
    [CheckReturnValue]
    public sealed class DueDateLimitation2 : DueDateLimitationBase
    {
        /// <summary>
        /// Both dates are non-null in any built instance, because Build only runs once
        /// requireNonNull has accepted each of them in the builder.
        /// </summary>
        private readonly LocalDate creation;
        private readonly LocalDate due;

        private DueDateLimitation2(LocalDate creation, LocalDate due)
        {
            this.creation = creation;
            this.due = due;
        }

        /// <summary>
        /// Returns the builder typed as the first stage, so chained calls must set creation before
        /// due; FromJson casts it back to reach the Assign methods directly.
        /// </summary>
        private static IDueDateLimitationCreation Builder()
        {
            return new DueDateLimitationBuilder();
        }

        [JsonProperty("creation")]
        public sealed override LocalDate Creation()
        {
            return creation;
        }

        [JsonProperty("due")]
        public sealed override LocalDate Due()
        {
            return due;
        }

        public sealed override bool equals([Nullable] object obj)
        {
            if ((object)this == obj)
            {
                return true;
            }
            // The type test returns false for null and for other DueDateLimitationBase subclasses
            // such as DueDateLimitationValues.
            return obj is DueDateLimitation2 && EqualTo((DueDateLimitation2)obj);
        }

        private bool EqualTo(DueDateLimitation2 another)
        {
            return creation.equals(another.creation) && due.equals(another.due);
        }

        public sealed override int hashCode()
        {
            // Each step adds h shifted left by 5 (h*32) to h, giving 33*h plus the next hash; the
            // first step yields 5381 + 172192 + creation's hash = 177573 + that hash, and in C#'s
            // default unchecked context overflow wraps.
            int h = 5381;
            h += (h << 5) + creation.hashCode();
            h += (h << 5) + due.hashCode();
            return h;
        }

        public sealed override string toString()
        {
            return MoreObjects.toStringHelper("DueDateLimitationLicenseModule").omitNullValues().add("creation", creation).add("due", due).toString();
        }

        [System.Obsolete]
        [Deprecated]
        [JsonCreator(mode = JsonCreator.Mode.DELEGATING)]
        private static DueDateLimitation2 FromJson(DueDateLimitationValues json)
        {
            // The cast is needed because Builder exposes only the staged interface, while FromJson
            // must set each date conditionally.
            DueDateLimitationBuilder builder = (DueDateLimitationBuilder)Builder();
            // A date absent from the JSON stays null here and is left unassigned, so Build throws
            // IllegalStateException naming that attribute.
            if (json.CreationDate != null)
            {
                builder.AssignCreation(json.CreationDate);
            }
            if (json.DueDate != null)
            {
                builder.AssignDue(json.DueDate);
            }
            return builder.Build();
        }

        public class DueDateLimitationBuilder : java.lang.Object, IDueDateLimitationBuild, IDueDateLimitationCreation, IDueDateLimitationDue
        {
            /// <summary>
            /// Each required attribute owns one bit, and a set bit means that attribute is still
            /// missing.
            /// </summary>
            private const long InitBitCreation = 1L;
            private const long InitBitDue = 2L;
            private long initBits;
            [Nullable]
            private LocalDate creation;
            [Nullable]
            private LocalDate due;

            internal DueDateLimitationBuilder()
            {
                // Starts at 3 with both bits set; each Assign clears its own bit, and Build
                // requires initBits to reach 0.
                initBits = InitBitCreation | InitBitDue;
            }

            [JsonProperty("creation")]
            public DueDateLimitationBuilder AssignCreation(LocalDate value)
            {
                // The duplicate check runs first, so a repeated call throws before the stored
                // value is replaced; a null value then throws NullPointerException and leaves the
                // bit set.
                CheckNotIsSet(CreationIsSet(), "creation");
                creation = (LocalDate)Objects.requireNonNull(value, "creation");
                // Clearing bit 1 takes initBits from 3 to 2, or from 1 to 0 if due was already
                // assigned.
                initBits &= ~InitBitCreation;
                return this;
            }

            private static void CheckNotIsSet(bool isSet, string name)
            {
                if (isSet)
                {
                    throw new IllegalStateException("Builder of DueDateLimitationLicenseModule is strict, attribute is already set: " + name);
                }
            }

            /// <summary>
            /// Set means the bit has been cleared, the inverse of the bit's own meaning in
            /// initBits.
            /// </summary>
            private bool CreationIsSet()
            {
                return (initBits & InitBitCreation) == 0L;
            }

            [JsonProperty("due")]
            public DueDateLimitationBuilder AssignDue(LocalDate value)
            {
                CheckNotIsSet(DueIsSet(), "due");
                due = (LocalDate)Objects.requireNonNull(value, "due");
                initBits &= ~InitBitDue;
                return this;
            }

            private bool DueIsSet()
            {
                return (initBits & InitBitDue) == 0L;
            }

            private string FormatRequiredAttributesMessage()
            {
                // Collects each attribute whose bit is still set; for example, it gives [due] when
                // only creation was assigned, and ArrayList's string form supplies the brackets.
                ArrayList attributes = new ArrayList();
                if (!CreationIsSet())
                {
                    attributes.add("creation");
                }
                if (!DueIsSet())
                {
                    attributes.add("due");
                }
                return new StringBuilder("Cannot build DueDateLimitationLicenseModule, some of required attributes are not set ").append(attributes).toString();
            }

            /// <summary>
            /// Build does not change initBits, so calling it again returns a new, equal instance.
            /// </summary>
            public DueDateLimitation2 Build()
            {
                CheckRequiredAttributes();
                return new DueDateLimitation2(creation, due);
            }

            private void CheckRequiredAttributes()
            {
                if (initBits != 0L)
                {
                    throw new IllegalStateException(FormatRequiredAttributesMessage());
                }
            }

            /// <summary>
            /// These staged entry points forward to the Assign methods and narrow the returned type
            /// to the next stage.
            /// </summary>
            [JsonProperty("creation")]
            public IDueDateLimitationDue SetCreation(LocalDate value)
            {
                return AssignCreation(value);
            }

            [JsonProperty("due")]
            public IDueDateLimitationBuild SetDue(LocalDate value)
            {
                return AssignDue(value);
            }
        }

        [System.Obsolete]
        [Deprecated]
        [JsonDeserialize]
        [JsonTypeInfo(use = JsonTypeInfo.Id.NONE)]
        [JsonAutoDetect(fieldVisibility = JsonAutoDetect.Visibility.NONE)]
        internal sealed class DueDateLimitationValues : DueDateLimitationBase
        {
            [Nullable]
            internal LocalDate CreationDate;
            [Nullable]
            internal LocalDate DueDate;

            [JsonProperty("creation")]
            private void SetCreation(LocalDate value)
            {
                CreationDate = value;
            }

            [JsonProperty("due")]
            private void SetDue(LocalDate value)
            {
                DueDate = value;
            }

            public sealed override LocalDate Creation()
            {
                throw new UnsupportedOperationException();
            }

            public sealed override LocalDate Due()
            {
                throw new UnsupportedOperationException();
            }
        }

        public interface IDueDateLimitationBuild
        {
            DueDateLimitation2 Build();
        }

        public interface IDueDateLimitationCreation
        {
            IDueDateLimitationDue SetCreation(LocalDate creation);
        }

        public interface IDueDateLimitationDue
        {
            IDueDateLimitationBuild SetDue(LocalDate due);
        }
    }
}
