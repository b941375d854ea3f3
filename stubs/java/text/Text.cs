// Stand-in for java.text.DateFormat, SimpleDateFormat and StringCharacterIterator (Java class library), our own code on
// .NET: dates are formatted in the system time zone with the pattern letters of java.time.format.DateTimeFormatter.
namespace java.text {
    public abstract partial class DateFormat : java.lang.Object {
        public string format(java.util.Date date) => Format(date);
        private protected abstract string Format(java.util.Date date);
    }

    public partial class SimpleDateFormat : DateFormat {
        private readonly string pattern;
        /// <summary>
        /// A bad pattern fails only in format; Java's constructor rejects it.
        /// </summary>
        public SimpleDateFormat(string pattern) { this.pattern = pattern; }
        private protected override string Format(java.util.Date date) =>
            java.time.format.DateTimeFormatter.ofPattern(pattern).format(
                java.time.LocalDateTime.ofInstant(java.time.Instant.ofEpochMilli(date.getTime()), java.time.ZoneId.systemDefault()));
    }

    public partial class StringCharacterIterator : java.lang.Object {
        public const char DONE = '\uffff';
        private readonly string text;
        private int pos;

        public StringCharacterIterator(string text) { this.text = text ?? throw new java.lang.NullPointerException(); }
        public char current() => pos < text.Length ? text[pos] : DONE;
        public char next() { if (pos < text.Length) pos++; return current(); }
    }
}
