// needs: java.time part. ZoneId.of, which TimeZone.toZoneId calls.
#pragma warning disable

namespace java.time {
    public partial class ZoneId { public static ZoneId of(string id) => null; }
}
