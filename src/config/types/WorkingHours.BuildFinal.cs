/*
 * Declares the last stage of the staged WorkingHours builder, reached only after begin, end and
 * zoneId have been given. Each optional attribute has one setter taking the raw value and one
 * taking an Optional, and every setter returns this same stage so calls chain in any order before
 * build. Builder implements these members explicitly and forwards each one to its own strict
 * setter, so an attribute can be given only once per builder.
 */
namespace com.draravan.jopt.config.types
{
    public partial class WorkingHours
    {
        public interface BuildFinal
        {
            /// <summary>
            /// build() is the only way out of the chain: it throws IllegalStateException when a
            /// required attribute is missing and otherwise returns a validated, immutable instance.
            /// </summary>
            WorkingHours build();

            /// <summary>
            /// The Optional overloads accept Optional.empty() to record an attribute as
            /// deliberately absent, and that still counts as set, so a second call for the same
            /// attribute throws.
            /// </summary>
            BuildFinal maxTime(java.util.Optional o);
            BuildFinal maxDistance(java.util.Optional o);
            BuildFinal stayOutCycleDefinition(java.util.Optional o);
            BuildFinal startReductionTimeDefinition(java.util.Optional o);
            BuildFinal startReductionTimePillarDefinition(java.util.Optional o);
            BuildFinal startReductionTimeIncludeDefinition(java.util.Optional o);
            BuildFinal localFlexTime(java.util.Optional o);
            BuildFinal localPostFlexTime(java.util.Optional o);
            BuildFinal maxLocalPillarAfterHoursTime(java.util.Optional o);
            BuildFinal nodeColorCapacities(java.util.Optional o);
            BuildFinal workingHoursConstraints(java.util.Optional o);
            BuildFinal multiWorkingHoursConstraints(java.util.Optional o);
            BuildFinal maxTime(java.time.Duration d);
            BuildFinal maxDistance(javax.measure.Quantity q);
            BuildFinal stayOutCycleDefinition(StayOutCycleDefinition socd);
            BuildFinal startReductionTimeDefinition(StartReductionTimeDefinition srtd);
            BuildFinal startReductionTimePillarDefinition(StartReductionTimePillarDefinition srtpd);
            BuildFinal startReductionTimeIncludeDefinition(StartReductionTimeIncludeDefinition srtid);
            BuildFinal localFlexTime(java.time.Duration d);
            BuildFinal localPostFlexTime(java.time.Duration d);
            BuildFinal maxLocalPillarAfterHoursTime(java.time.Duration d);
            BuildFinal nodeColorCapacities(java.util.List l);
            BuildFinal workingHoursConstraints(java.util.List l);
            BuildFinal multiWorkingHoursConstraints(java.util.List l);
            BuildFinal qualifications(java.util.List l);
            BuildFinal qualifications(java.util.Optional o);
            BuildFinal isAvailableForStay(bool b);
            BuildFinal isClosedRoute(bool b);
        }
    }
}
