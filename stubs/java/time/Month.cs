// Stand-in for java.time.Month and java.time.DayOfWeek (Java class library), our own code on .NET: Java enums numbered from 1.
namespace java.time {
    public sealed partial class Month : java.lang.Enum {
        public static readonly Month JANUARY = new("JANUARY", 0), FEBRUARY = new("FEBRUARY", 1), MARCH = new("MARCH", 2),
            APRIL = new("APRIL", 3), MAY = new("MAY", 4), JUNE = new("JUNE", 5), JULY = new("JULY", 6), AUGUST = new("AUGUST", 7),
            SEPTEMBER = new("SEPTEMBER", 8), OCTOBER = new("OCTOBER", 9), NOVEMBER = new("NOVEMBER", 10), DECEMBER = new("DECEMBER", 11);
        private static readonly Month[] All = { JANUARY, FEBRUARY, MARCH, APRIL, MAY, JUNE, JULY, AUGUST, SEPTEMBER, OCTOBER, NOVEMBER, DECEMBER };

        private Month(string name, int ordinal) : base(name, ordinal) { }
        public static Month of(int month) => month >= 1 && month <= 12 ? All[month - 1] : throw new DateTimeException("Invalid value for MonthOfYear: " + month);
        public int getValue() => ordinal() + 1;
    }

    public sealed partial class DayOfWeek : java.lang.Enum {
        public static readonly DayOfWeek MONDAY = new("MONDAY", 0), TUESDAY = new("TUESDAY", 1), WEDNESDAY = new("WEDNESDAY", 2),
            THURSDAY = new("THURSDAY", 3), FRIDAY = new("FRIDAY", 4), SATURDAY = new("SATURDAY", 5), SUNDAY = new("SUNDAY", 6);
        private static readonly DayOfWeek[] All = { MONDAY, TUESDAY, WEDNESDAY, THURSDAY, FRIDAY, SATURDAY, SUNDAY };

        private DayOfWeek(string name, int ordinal) : base(name, ordinal) { }
        public static DayOfWeek of(int day) => day >= 1 && day <= 7 ? All[day - 1] : throw new DateTimeException("Invalid value for DayOfWeek: " + day);
        public int getValue() => ordinal() + 1;
    }
}
