// Stand-in for the java.util.concurrent package (a Java library as IKVM shows it): the kinds of its types, our own code.
#pragma warning disable

namespace java.util.concurrent {
    public partial interface Callable { }
    public partial class CompletableFuture { }
    public partial class ConcurrentHashMap { }
    public partial class CopyOnWriteArrayList { }
    public partial class ExecutionException : java.lang.Exception { }
    public partial class ForkJoinPool {
        public partial interface ForkJoinWorkerThreadFactory { }
    }
    public partial class ForkJoinWorkerThread { }
    public partial interface Future { }
    public partial class ThreadLocalRandom { }
    public partial class TimeUnit { }
    public partial class TimeoutException : java.lang.Exception { }
}
