/*
 * Compares the subclass's due date with today's date and returns a ValidationResult. A null
 * optimization argument gives code 4 with no message. A past due date gives code 4, and a due date
 * fewer than WarningDays away gives code 2; both carry a message and the due date passed through
 * Codec.ShuffleEncode. Any other due date gives an empty result with code 1.
 */
using com.draravan.jopt.framework.body;
using com.draravan.jopt.framework.Checks;
using com.fasterxml.jackson.annotation;
using java.time;
using java.time.temporal;
using java.util;

namespace com.draravan.jopt.framework.DueDateLimitation
{
    [JsonTypeInfo(use = JsonTypeInfo.Id.CLASS, include = JsonTypeInfo.As.WRAPPER_ARRAY)]
    public abstract class DueDateLimitationBase : java.lang.Object, IOptimizationMapper
    {
        private const int WarningDays = 30;

        public abstract LocalDate Due();

        public abstract LocalDate Creation();

        public ValidationResult MapOptimization(IOptimization io)
        {
            if (io == null)
            {
                return new ValidationResult(Optional.empty(), 4);
            }
            // Takes the current date in the system default zone, so the result can change at
            // midnight in that zone.
            LocalDate today = ZonedDateTime.now().toLocalDate();
            // Positive when Due is later than today; for example, a due date 10 days ahead gives
            // 10 and takes the second branch. On a DueDateLimitationValues instance, Due throws
            // UnsupportedOperationException.
            long daysLeft = ChronoUnit.DAYS.between(today, Due());
            if (daysLeft < 0L)
            {
                return new ValidationResult(Optional.of("aSBlZTpkY2VpIExvIHJlcHN4bm4="), Optional.of(Codec.ShuffleEncode(Due().toString())), 4);
            }
            // Values from 0 to 29 reach this branch, so a due date of today counts here and not as
            // past.
            if (daysLeft < WarningDays)
            {
                return new ValidationResult(Optional.of("THNlY3Q6aSBvaSBlICBuZW95bGlzZXJwYyB4cw=="), Optional.of(Codec.ShuffleEncode(Due().toString())), 2);
            }
            return new ValidationResult(Optional.empty(), 1);
        }
    }
}
