using System.Collections.Generic;
using System.Linq;
using com.draravan.jopt.framework.body;
using com.draravan.jopt.framework.body.@event;
using com.draravan.jopt.framework.body.scheme;
using com.draravan.jopt.framework.body.setup;
using com.draravan.jopt.framework.codedefinition;
using com.draravan.jopt.framework.outcomewrapper;
using com.draravan.jopt.framework.stream.info.autofilter;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.unit.condition.resource;
using com.draravan.jopt.member.unit.filter.auto.reason;
using com.draravan.jopt.member.unit.hours;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.node.geo;
using java.time;
using java.util.concurrent;
using Xunit;

namespace Core.Tests
{
    // An optimization that records what reaches its own callbacks.
    public class EventRecordingOptimization : Optimization
    {
        public readonly List<string> Calls = new List<string>();
        public readonly List<IStatusEvent> Statuses = new List<IStatusEvent>();
        public readonly List<IWarningEvent> Warnings = new List<IWarningEvent>();
        public readonly List<NodeFilteringEvent> Filterings = new List<NodeFilteringEvent>();
        public IOptimizationResult Result;
        public string ResultThread;

        public EventRecordingOptimization() { }
        public EventRecordingOptimization(IOptimizationSetup setup, OptimizationEvents events) : base(setup, events) { }

        void Note(string call) { lock (Calls) Calls.Add(call); }
        public override void onStatus(IStatusEvent e) { lock (Statuses) Statuses.Add(e); }
        public override void onStatus(int code, string text) => Note("status " + code);
        public override void onWarning(IWarningEvent e) { lock (Warnings) Warnings.Add(e); }
        public override void onWarning(int code, string text) => Note("warning " + code);
        public override void onProgress(IOptimizationProgress p) => Note("progress " + p.getCallerId());
        public override void onNodeFiltering(NodeFilteringEvent e) { lock (Filterings) Filterings.Add(e); }
        public override void onNodeFiltering(int code, string text, java.util.List reasons) => Note("filtering " + code);
        public override void onAsynchronousOptimizationResult(IOptimizationResult r)
        {
            Result = r;
            ResultThread = java.lang.Thread.currentThread().getName();
        }
    }

    // Collects the items a subject hands to a subscriber.
    public sealed class EventCollector : global::io.reactivex.functions.Consumer
    {
        public readonly List<object> Items = new List<object>();
        public void accept(object item) { lock (Items) Items.Add(item); }
        public static EventCollector On(global::io.reactivex.Observable subject)
        {
            var c = new EventCollector();
            subject.subscribe(c);
            return c;
        }
        public IEnumerable<int> Codes => Items.Cast<IInfoEvent>().Select(e => e.getCode().getCode());
    }

    public static class EventsKit
    {
        static readonly ZoneId Zone = ZoneId.of("Europe/Berlin");

        // The example's problem, set to be assessed once (no licence needed).
        public static T Assessment<T>(T opt) where T : Optimization
        {
            Program.AddProblem(opt);
            opt.setOptimizationScheme(new EmptyScheme(opt));
            return opt;
        }

        public static IOptimizationResult Run(IOptimization opt) => opt.startRunSync(60, TimeUnit.SECONDS);

        // A node open only on a day no resource works (9 May 2020).
        public static TimeWindowGeoNode NodeOutsideWorkingHours(string id)
        {
            java.util.List hours = new java.util.ArrayList();
            hours.add(new OpeningHours(ZonedDateTime.of(2020, 5, 9, 8, 0, 0, 0, Zone), ZonedDateTime.of(2020, 5, 9, 17, 0, 0, 0, Zone)));
            return new TimeWindowGeoNode(id, 50.94, 6.96, hours, Duration.ofMinutes(20), 1);
        }

        // A node open only outside every working hour and bound to a resource that does not exist.
        public static TimeWindowGeoNode UnservableNode(string id)
        {
            var node = NodeOutsideWorkingHours(id);
            var mandatory = new MandatoryResourceConstraint();
            mandatory.addResource("Nobody", 1);
            node.addConstraint(mandatory);
            return node;
        }

        // Two assessed entities of different job cost.
        public static readonly System.Lazy<IEntity> EntityA = new System.Lazy<IEntity>(() => Run(Assessment(new Optimization())).getResultEntity());
        public static readonly System.Lazy<IEntity> EntityB = new System.Lazy<IEntity>(() =>
        {
            var opt = Assessment(new Optimization());
            opt.addElement(NodeOutsideWorkingHours("Late"));
            return Run(opt).getResultEntity();
        });

        public static java.util.Properties Props(params (string Key, string Value)[] entries)
        {
            var p = new java.util.Properties();
            foreach (var (k, v) in entries) p.setProperty(k, v);
            return p;
        }

        public static int Code(IInfoEvent e) => e.getCode().getCode();
    }

    public class EventsTests
    {
        // J5/J12: one single assessment streams status, warning, node filtering and result to
        // the hub's subjects and to the optimization's own callbacks alike.
        [Fact]
        public void AssessmentEventsReachSubjectsAndCallbacks()
        {
            var opt = EventsKit.Assessment(new EventRecordingOptimization());
            var hub = opt.getOptimizationEvents();
            var statuses = EventCollector.On(hub.han);
            var warnings = EventCollector.On(hub.ham);
            var filterings = EventCollector.On(hub.nodeFilteringSubject());
            opt.addElement(EventsKit.UnservableNode("Nowhen"));
            var schedule = new java.util.ArrayList();
            schedule.add(java.lang.Double.valueOf(120.0));
            opt.setAutoFilterExecutionSchedule(schedule);

            var result = EventsKit.Run(opt);

            Assert.Same(result, opt.Result);
            Assert.Equal(statuses.Items, opt.Statuses.Cast<object>());
            Assert.Contains(StatusCode.OPTIMIZATION_VERSION.getCode(), statuses.Codes);
            Assert.Contains(StatusCode.SINGLEASSESS_LICENSE_SKIP.getCode(), statuses.Codes);
            Assert.Equal(new[] { WarningCode.AUTOFILTER_USER_EXECUTION_SCEDULE_INVALID.getCode() }, warnings.Codes);
            Assert.Equal(warnings.Items, opt.Warnings.Cast<object>());
            var filtering = Assert.IsType<NodeFilteringEvent>(Assert.Single(filterings.Items));
            Assert.Same(filtering, Assert.Single(opt.Filterings));
            var reason = (INodeFilterReason)Assert.Single(filtering.getFilterReasons().toArray());
            Assert.Equal("Nowhen", reason.getNode().getId());
            Assert.Contains(result.getUnassignedNodes().toArray(), n => ((INode)n).getId() == "Nowhen");
            // The int/string callbacks get the same events, in the order they came.
            var expected = statuses.Codes.Select(c => "status " + c).ToList();
            Assert.Equal(expected, opt.Calls.Where(c => c.StartsWith("status")));
            Assert.Contains("warning 604", opt.Calls);
            Assert.Contains("filtering " + StatusCode.OPTIMIZATION_AUTOFILTER_UNASSIGNED_NODES.getCode(), opt.Calls);
            // The run's end completes the subjects.
            Assert.True(hub.han.hasComplete() && hub.hak.hasComplete());
        }

        // J5/J27: a callback that throws is an error of the run: it goes to the setup's uncaught
        // handler (and its slave), which streams it as an error event, and the run's future fails.
        [Fact]
        public void ThrowingCallbackFailsTheRunAndStreamsAnError()
        {
            var setup = new DefaultOptimizationSetup();
            var slave = new RecordingSlaveHandler();
            setup.setSlaveUncaughtExceptionHandler(slave);
            var opt = EventsKit.Assessment(new ThrowingListenerOptimization(setup));
            var errors = EventCollector.On(opt.getOptimizationEvents().hal);

            var ex = Assert.Throws<ExecutionException>(() => EventsKit.Run(opt));

            Assert.Contains("listener broke", ex.getCause().getMessage());
            var error = (IErrorEvent)Assert.Single(errors.Items);
            Assert.Equal(ErrorCode.UNCAUGHT_EXCEPTION_IN_OPTIMIZATION.getCode(), EventsKit.Code(error));
            Assert.Same(error, opt.Error);
            Assert.Same(ex.getCause(), slave.Caught);
            Assert.Same(opt, slave.getAttachedOptimization().get());
        }

        // J12: the auto filter's execution schedule (it is read in a single assessment too):
        // values are rounded, sorted and made distinct; an empty or out-of-range one is refused
        // with a warning and the default stays.
        [Theory]
        [InlineData("90 40.4 39.6", " User schedule: [40.0, 90.0]", false)]
        [InlineData("98 0", " User schedule: [0.0, 98.0]", false)]
        [InlineData("", " User schedule not valid using default: [40.0, 60.0, 80.0, 90.0, 98.0]", true)]
        [InlineData("50 98.5", " User schedule not valid using default: [40.0, 60.0, 80.0, 90.0, 98.0]", true)]
        public void AutoFilterScheduleIsValidated(string values, string status, bool warned)
        {
            var opt = EventsKit.Assessment(new EventRecordingOptimization());
            var schedule = new java.util.ArrayList();
            foreach (var v in values.Split(' ', System.StringSplitOptions.RemoveEmptyEntries))
                schedule.add(java.lang.Double.valueOf(double.Parse(v, System.Globalization.CultureInfo.InvariantCulture)));
            opt.setAutoFilterExecutionSchedule(schedule);

            EventsKit.Run(opt);

            var reported = Assert.Single(opt.Statuses, e => EventsKit.Code(e) == StatusCode.AUTOFILTER_USER_SCHEDULE.getCode());
            Assert.Equal(status, reported.getDescription());
            Assert.Equal(warned, opt.Warnings.Any(w => EventsKit.Code(w) == WarningCode.AUTOFILTER_USER_EXECUTION_SCEDULE_INVALID.getCode()));
        }

        // J27: a given events hub receives the run's events; the run threads carry the prefix.
        [Fact]
        public void GivenSetupAndHubCarryTheRun()
        {
            var hub = new OptimizationEvents();
            var statuses = EventCollector.On(hub.han);
            var opt = EventsKit.Assessment(new EventRecordingOptimization(new DefaultOptimizationSetup(), hub));
            opt.setThreadPrefix("Probe-");

            var result = EventsKit.Run(opt);

            Assert.Same(hub, opt.getOptimizationEvents());
            Assert.Same(result, hub.resultFuture().get());
            Assert.Contains(StatusCode.SINGLEASSESS_LICENSE_SKIP.getCode(), statuses.Codes);
            Assert.Equal("Probe-main0", opt.ResultThread);
        }

        // J20: the job cost converger counts unchanged job costs of progress events from its
        // algorithms (names matched ignoring case) and reports convergence as a status.
        [Theory]
        [InlineData("SA SA SA", "A B B", 0)]
        [InlineData("SA SA SA SA SA", "A A B B B", 1)]
        [InlineData("GE GE GE", "A A A", 0)]
        [InlineData("sa Sa SA", "A A A", 1)]
        public void JobCostConvergerCountsUnchangedCosts(string callers, string costs, int converged)
        {
            var opt = new EventRecordingOptimization();
            var converger = new com.draravan.jopt.util.costconverger.JobCostConverger(opt);
            converger.addExecutionAlgorithm("SA");
            converger.setConvergenceThreshold(2);
            var statuses = EventCollector.On(opt.getOptimizationEvents().han);
            var callerList = callers.Split(' ');
            var costList = costs.Split(' ');

            for (int i = 0; i < callerList.Length; i++)
            {
                var entity = costList[i] == "A" ? EventsKit.EntityA.Value : EventsKit.EntityB.Value;
                opt.getOptimizationEvents().hak.onNext(new OptimizationProgress(entity, opt, callerList[i], 50.0, "PC 50"));
            }

            Assert.Equal(converged, statuses.Codes.Count(c => c == StatusCode.EXTERNAL_STATUS_EVENT.getCode()));
            Assert.Equal(callerList.Select(c => "progress " + c), opt.Calls.Where(c => c.StartsWith("progress")));
        }

        // A status streamer with a print stream attached writes each event's text there.
        [Fact]
        public void StreamerWritesTheEventToItsPrintStream()
        {
            var text = new System.IO.StringWriter();
            var streamer = new com.draravan.jopt.framework.stream.info.StatusStreamer();
            streamer.addPrintStream(new java.io.PrintStream(text));
            streamer.stream(StatusCode.SINGLEASSESS_LICENSE_SKIP, "Probe text");
            Assert.Contains("Probe text", text.ToString());
        }
    }

    public class ThrowingListenerOptimization : Optimization
    {
        public IErrorEvent Error;
        public ThrowingListenerOptimization(IOptimizationSetup setup) : base(setup) { }
        public override void onStatus(IStatusEvent e)
        {
            if (EventsKit.Code(e) == StatusCode.SINGLEASSESS_LICENSE_SKIP.getCode()) throw new java.lang.IllegalStateException("listener broke");
        }
        public override void onError(IErrorEvent e) => Error = e;
    }

    public sealed class RecordingSlaveHandler : java.lang.Object, com.draravan.jopt.framework.exception.uncaught.IJOptUncaughtExceptionHandler
    {
        public System.Exception Caught;
        IOptimization attached;
        com.draravan.jopt.framework.stream.info.IErrorStreamer streamer;
        public void attachOptimization(IOptimization io) => attached = io;
        public java.util.Optional getAttachedOptimization() => java.util.Optional.ofNullable(attached);
        public com.draravan.jopt.framework.stream.info.IErrorStreamer getErrorStreamer() => streamer;
        public void setErrorStreamer(com.draravan.jopt.framework.stream.info.IErrorStreamer ies) => streamer = ies;
        public void uncaughtException(java.lang.Thread t, System.Exception e) => Caught = e;
    }
}
