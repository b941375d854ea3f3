// Stand-in for org.apache.logging.log4j (log4j api): LogManager, Logger, Level, Marker; our own code on .NET.
// Messages at WARN or worse go to stderr as "LEVEL [logger] message"; lower levels are dropped.
#pragma warning disable
using System.Collections.Concurrent;

namespace org.apache.logging.log4j {
    public sealed partial class Level : java.lang.Object {
        public static readonly Level OFF = new Level("OFF", 0), FATAL = new Level("FATAL", 100), ERROR = new Level("ERROR", 200),
            WARN = new Level("WARN", 300), INFO = new Level("INFO", 400), DEBUG = new Level("DEBUG", 500),
            TRACE = new Level("TRACE", 600), ALL = new Level("ALL", int.MaxValue);
        // Shaded names, adjacent in the obfuscated class: the optimizer's default (INFO) and its validation-check level (DEBUG).
        public static readonly Level rsw = INFO, rsx = DEBUG;
        private readonly string levelName;
        internal readonly int intLevel;
        private Level(string name, int intLevel) { levelName = name; this.intLevel = intLevel; }
        public string name() => levelName;
        public override string toString() => levelName;
    }

    public partial interface Marker { }

    // What atLevel(level) returns: log(message) logs at that level.
    public partial interface LogBuilder { void log(string message); }

    public partial interface Logger {
        LogBuilder atLevel(Level level);
        bool isDebugEnabled();
        void trace(string message); void trace(object message);
        void debug(string message); void debug(object message); void debug(string message, System.Exception t); void debug(object message, System.Exception t);
        void info(string message); void info(object message); void info(string message, System.Exception t); void info(object message, System.Exception t);
        void warn(string message); void warn(object message); void warn(string message, System.Exception t); void warn(object message, System.Exception t);
        void error(string message); void error(object message); void error(string message, System.Exception t); void error(object message, System.Exception t);
        void fatal(string message); void fatal(object message); void fatal(string message, System.Exception t); void fatal(object message, System.Exception t);
    }

    public partial class LogManager {
        private static readonly ConcurrentDictionary<string, Logger> loggers = new ConcurrentDictionary<string, Logger>();
        public static Logger getLogger(string name) => loggers.GetOrAdd(name ?? "", n => new StderrLogger(n));
        public static Logger getLogger(java.lang.Class clazz) => getLogger(clazz.getName());
        public static Logger getLogger(System.Type type) => getLogger(type.FullName);

        private sealed class StderrLogger : java.lang.Object, Logger, LogBuilder {
            private static readonly object gate = new object();
            private readonly string name;
            private readonly Level builderLevel;
            internal StderrLogger(string name, Level builderLevel = null) { this.name = name; this.builderLevel = builderLevel; }
            public LogBuilder atLevel(Level level) => new StderrLogger(name, level);
            public void log(string message) => Log(builderLevel, message, null);
            public bool isDebugEnabled() => false;
            private void Log(Level level, object message, System.Exception t) {
                if (level.intLevel > Level.WARN.intLevel || level == Level.OFF) return;
                string text = java.lang.Object.instancehelper_toString(message) ?? "null";
                lock (gate) {
                    System.Console.Error.WriteLine(level.name() + " [" + name + "] " + text);
                    if (t != null) System.Console.Error.WriteLine(t.ToString());
                }
            }
            public void trace(string m) => Log(Level.TRACE, m, null); public void trace(object m) => Log(Level.TRACE, m, null);
            public void debug(string m) => Log(Level.DEBUG, m, null); public void debug(object m) => Log(Level.DEBUG, m, null);
            public void debug(string m, System.Exception t) => Log(Level.DEBUG, m, t); public void debug(object m, System.Exception t) => Log(Level.DEBUG, m, t);
            public void info(string m) => Log(Level.INFO, m, null); public void info(object m) => Log(Level.INFO, m, null);
            public void info(string m, System.Exception t) => Log(Level.INFO, m, t); public void info(object m, System.Exception t) => Log(Level.INFO, m, t);
            public void warn(string m) => Log(Level.WARN, m, null); public void warn(object m) => Log(Level.WARN, m, null);
            public void warn(string m, System.Exception t) => Log(Level.WARN, m, t); public void warn(object m, System.Exception t) => Log(Level.WARN, m, t);
            public void error(string m) => Log(Level.ERROR, m, null); public void error(object m) => Log(Level.ERROR, m, null);
            public void error(string m, System.Exception t) => Log(Level.ERROR, m, t); public void error(object m, System.Exception t) => Log(Level.ERROR, m, t);
            public void fatal(string m) => Log(Level.FATAL, m, null); public void fatal(object m) => Log(Level.FATAL, m, null);
            public void fatal(string m, System.Exception t) => Log(Level.FATAL, m, t); public void fatal(object m, System.Exception t) => Log(Level.FATAL, m, t);
        }
    }
}
