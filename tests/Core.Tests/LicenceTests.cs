using System.Linq;
using com.draravan.jopt.framework.body;
using com.draravan.jopt.framework.codedefinition;
using com.draravan.jopt.framework.exception.caught;
using Xunit;

namespace Core.Tests
{
    public class LicenceTests
    {
        // J19: a made-up licence (unreadable, or readable with a key that is not its token) is
        // refused for a run with algorithms; the check's verdict is streamed as a status first.
        [Theory]
        [InlineData("{ this is not json", 1)]
        [InlineData("{\"version\":\"4.2.1\",\"identifier\":\"made-up\",\"description\":\"none\",\"contact\":\"nobody\",\"modules\":[],\"key\":\"not-the-token\"}", 2)]
        public void MadeUpLicenceIsRefused(string licence, int infos)
        {
            var opt = new EventRecordingOptimization();
            Program.AddProblem(opt);
            opt.setLicenseJSON(licence);
            // The collector subscribes before the run, which is when the statuses arrive.
            var statuses = EventCollector.On(opt.getOptimizationEvents().han);

            // The refusal is thrown by the run itself, not by setLicenseJSON.
            Assert.Throws<InvalidLicenceException>(() => EventsKit.Run(opt));

            // A readable licence is streamed before its verdict.
            Assert.Equal(infos, statuses.Codes.Count(c => c == StatusCode.STATUS_INFO.getCode()));
            // A run with algorithms never skips the licence check, unlike a single assessment.
            Assert.DoesNotContain(StatusCode.SINGLEASSESS_LICENSE_SKIP.getCode(), statuses.Codes);
            // The optimization's own record holds the same statuses, in the same order, as the
            // handler received.
            Assert.Equal(statuses.Items, opt.Statuses.Cast<object>());
            // A refused optimization cannot be started again.
            Assert.Throws<java.lang.IllegalStateException>(() => EventsKit.Run(opt));
        }

        // J19: a licence file is read whole (UTF-8) and checked the same way; a made-up legacy
        // key does not pass either.
        [Fact]
        public void MadeUpLicenceFileAndLegacyKeyAreRefused()
        {
            var path = System.IO.Path.GetTempFileName();
            System.IO.File.WriteAllText(path, "{\"version\":\"4.2.1\",\"identifier\":\"made-up \u00e9\",\"description\":\"none\",\"contact\":\"nobody\",\"modules\":[],\"key\":\"not-the-token\"}");
            var opt = new EventRecordingOptimization();
            Program.AddProblem(opt);
            opt.setLicenseJSON(new java.io.File(path));
            // A legacy key set next to the JSON licence does not let the run through.
            opt.setLicenceKey("made-up-key");
            var statuses = EventCollector.On(opt.getOptimizationEvents().han);

            Assert.Throws<InvalidLicenceException>(() => EventsKit.Run(opt));

            System.IO.File.Delete(path);
            // The first STATUS_INFO carries the licence text. The é inside it proves the file was
            // decoded as UTF-8.
            var licence = statuses.Items.Cast<IStatusEvent>().First(e => EventsKit.Code(e) == StatusCode.STATUS_INFO.getCode());
            Assert.Contains("made-up \u00e9", licence.getDescription());
        }

        // J19: the version text comes from the bundled build info, under the jopt.core. prefix,
        // and is streamed at the start of a run.
        [Fact]
        public void VersionComesFromTheBuildInfo()
        {
            var opt = EventsKit.Assessment(new EventRecordingOptimization());

            Assert.Equal("v4.2.1", opt.getCoreVersionProperties().getProperty("jopt.core.git.commit.id.describe-short"));
            // The whole text must match exactly: header, blank line and one bracketed key = value
            // line.
            Assert.Equal("JOpt.Core Build Info:\n\n[\njopt.core.git.commit.id.describe-short = v4.2.1]", opt.getCoreVersion());
            Assert.Equal(opt.getCoreVersion(), opt.getVersion());

            EventsKit.Run(opt);
            var version = opt.Statuses.First(s => EventsKit.Code(s) == StatusCode.OPTIMIZATION_VERSION.getCode());
            Assert.Contains("Git short desc.   : v4.2.1", version.getDescription());
        }
    }
}
