namespace com.draravan.jopt.config.types
{
    public partial class WorkingHours
    {
        /// <summary>
        /// Builder stage enforcing attribute initialization order.
        /// </summary>
        public interface BeginBuildStage
        {
            /// <summary>
            /// The first stage of the ordered builder: begin must be given before anything else.
            /// </summary>
            EndBuildStage begin(java.time.Instant i);
        }
    }
}
