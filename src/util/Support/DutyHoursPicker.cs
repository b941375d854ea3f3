/*
 * Picks the first or last duty hours of an optimization element in list order, returning null when
 * the element has none.
 */
using java.lang;
using com.google.common.collect;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.hours;
namespace com.draravan.jopt.util.Support
{
    internal class DutyHoursPicker : java.lang.Object
    {
        private EntityAssessmentCollector owner;

        internal DutyHoursPicker(EntityAssessmentCollector owner)
        {
            this.owner = owner;
        }

        internal static IDutyHours First(IOptimizationElement element)
        {
            return (IDutyHours)Iterables.getFirst(element.getDutyHours(), null);
        }

        /// <summary>
        /// Takes the list's last item as given; nothing here sorts the hours by time.
        /// </summary>
        internal static IDutyHours Last(IOptimizationElement element)
        {
            return (IDutyHours)Iterables.getLast((Iterable)element.getDutyHours(), null);
        }
    }
}
