/*
 * Prints one day of the node hours table to standard output, as the day followed by its list of
 * node entries.
 */
using java.time;
using java.util.function;
namespace com.draravan.jopt.util.Support
{
    internal sealed class DayPrinter : Consumer
    {
        private readonly DayTableBuilder builder;
        internal DayPrinter(DayTableBuilder builder) { this.builder = builder; }
        public new void accept(object s)
        {
            builder.PrintDay((ZonedDateTime)s);
        }
    }
}
