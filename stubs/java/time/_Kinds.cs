// Stand-in for the java.time package (a Java library as IKVM shows it): the kinds of its types, our own code.
#pragma warning disable

namespace java.time {
    public partial class DayOfWeek { }
    public partial class Duration { }
    public partial class Instant { }
    public partial class LocalDate { }
    public partial class LocalDateTime { }
    public partial class LocalTime { }
    public partial class Month { }
    public partial class ZoneId { }
    public partial class ZonedDateTime { }
}
