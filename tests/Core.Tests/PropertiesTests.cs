using System.Linq;
using Xunit;

namespace Core.Tests
{
    public class PropertiesTests
    {
        // J9: a wrong name or value is corrected by the property check and reported as a warning
        // to the hub and to the optimization's callbacks.
        [Theory]
        [InlineData("JOpt.AutoFiltr", "TRUE", 600, "JOpt.AutoFilter", "TRUE")]
        [InlineData("JOpt.AutoFilter", "maybe", 601, "JOpt.AutoFilter", "FALSE")]
        [InlineData("JOpt.AutoFilter", "1", 601, "JOpt.AutoFilter", "TRUE")]
        [InlineData("JOpt.NumCPUCores", "abc", 601, "JOpt.NumCPUCores", "4")]
        [InlineData("JOpt.NumCPUCores", "0", 602, "JOpt.NumCPUCores", "1")]
        [InlineData("JOptWeight.TimeWindow.AfterEndPillarAnchor", "20000", 602, "JOptWeight.TimeWindow.AfterEndPillarAnchor", "10000.0")]
        [InlineData("JOpt.CO.AutoWakeUp", "TRUE", 605, "JOpt.CO.AutoWakeUp", "TRUE")]
        public void WrongPropertyIsCorrectedWithAWarning(string key, string value, int warning, string name, string applied)
        {
            var opt = new EventRecordingOptimization();
            // The collector is attached before addElement because the check warns while the
            // property is being added.
            var warnings = EventCollector.On(opt.getOptimizationEvents().ham);

            opt.addElement(EventsKit.Props((key, value)));

            // Exactly one warning is raised per wrong property. Values outside the range are
            // brought into it, e.g. 0 cores become 1 and 20000 becomes 10000.0.
            Assert.Equal(new[] { warning }, warnings.Codes);
            // The callbacks get the same warnings, in the same order, as the hub.
            Assert.Equal(warnings.Items, opt.Warnings.Cast<object>());
            Assert.Equal(applied, opt.getPropertyProvider().getPropertyItem(name).getActualValue());
        }

        // J9: valid properties (full names, aliases, any letter case) pass without warnings, are read back as
        // given and take effect.
        [Fact]
        public void ValidPropertiesTakeEffect()
        {
            var opt = new EventRecordingOptimization();
            var props = EventsKit.Props(("JOpt.AutoFilter", "true"), ("NumCPUCores", "2"));

            opt.addElement(props);

            Assert.Empty(opt.Warnings);
            // The user's Properties object itself is kept, not a copy.
            Assert.Same(props, opt.getUserProperties().get());
            Assert.True(opt.getPropertyProvider().getPropertyProviderHelper().isUseAutoFilter());
            // The alias NumCPUCores sets the same value as JOpt.NumCPUCores.
            Assert.Equal(2, opt.getPropertyProvider().getPropertyProviderHelper().getjOptNumCPUCores());
        }
    }
}
