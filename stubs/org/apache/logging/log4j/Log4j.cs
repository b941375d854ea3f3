// Stand-in for org.apache.logging.log4j (log4j api): LogManager, Logger, Level, Marker; our own code on .NET.
// Messages at WARN or worse go to stderr as "LEVEL [logger] message"; lower levels are dropped.
#pragma warning disable
using System.Collections.Concurrent;

namespace org.apache.logging.log4j {
    public sealed partial class Level : java.lang.Object {
        public static readonly Level OFF = new Level("OFF", 0), FATAL = new Level("FATAL", 100), ERROR = new Level("ERROR", 200),
            WARN = new Level("WARN", 300), INFO = new Level("INFO", 400), DEBUG = new Level("DEBUG", 500);
        private readonly string levelName;
        internal readonly int intLevel;
        private Level(string name, int intLevel) { levelName = name; this.intLevel = intLevel; }
        public string name() => levelName;
        public override string toString() => levelName;
    }

    public partial interface Marker { }

    // What atLevel(level) returns.
    public partial interface LogBuilder { }

    public partial interface Logger {
        LogBuilder atLevel(Level level);
        void debug(string message); void debug(object message);
        void info(string message);
        void warn(string message); void warn(object message);
        void error(string message); void error(object message); void error(string message, System.Exception t); void error(object message, System.Exception t);
        void fatal(string message, System.Exception t);
    }

    public partial class LogManager {
        private static readonly ConcurrentDictionary<string, Logger> loggers = new ConcurrentDictionary<string, Logger>();
        /// <summary>
        /// A null name gives the logger named "" here. log4j names it after the calling class.
        /// </summary>
        public static Logger getLogger(string name) => loggers.GetOrAdd(name ?? "", n => new StderrLogger(n));
        /// <summary>
        /// The logger is named by getName(), so a nested class gives Outer$Inner. log4j uses the
        /// canonical name, Outer.Inner, when one exists.
        /// </summary>
        public static Logger getLogger(java.lang.Class clazz) => getLogger(clazz.getName());
        public static Logger getLogger(System.Type type) => getLogger(type.FullName);

        private sealed class StderrLogger : java.lang.Object, Logger, LogBuilder {
            private static readonly object gate = new object();
            private readonly string name;
            internal StderrLogger(string name) { this.name = name; }
            public LogBuilder atLevel(Level level) => this;
            private void Log(Level level, object message, System.Exception t) {
                if (level.intLevel > Level.WARN.intLevel || level == Level.OFF) return;
                string text = message == null ? "null" : java.lang.Object.instancehelper_toString(message);
                lock (gate) {
                    System.Console.Error.WriteLine(level.name() + " [" + name + "] " + text);
                    if (t != null) System.Console.Error.WriteLine(t.ToString());
                }
            }
            public void debug(string m) => Log(Level.DEBUG, m, null); public void debug(object m) => Log(Level.DEBUG, m, null);
            public void info(string m) => Log(Level.INFO, m, null);
            public void warn(string m) => Log(Level.WARN, m, null); public void warn(object m) => Log(Level.WARN, m, null);
            public void error(string m) => Log(Level.ERROR, m, null); public void error(object m) => Log(Level.ERROR, m, null);
            public void error(string m, System.Exception t) => Log(Level.ERROR, m, t); public void error(object m, System.Exception t) => Log(Level.ERROR, m, t);
            public void fatal(string m, System.Exception t) => Log(Level.FATAL, m, t);
        }
    }
}
