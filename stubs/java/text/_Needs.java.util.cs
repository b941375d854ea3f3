// needs: java.util part (members of java.util the java.text stand-in calls; the lead deletes this file at the merge)
namespace java.util {
    public partial class Date {
        private long millis;
        public virtual long getTime() => millis;
    }
}
