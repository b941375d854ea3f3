// Stand-in for java.util.concurrent.CompletableFuture, Future, Callable and the concurrent exceptions (Java class
// library), our own code on .NET: a future over a TaskCompletionSource; dependent stages run on the thread that
// completes their source, or at once when it is already complete, as in Java.
#pragma warning disable
// Files importing both System and java.util.concurrent write TimeoutException meaning Java's.
global using TimeoutException = global::java.util.concurrent.TimeoutException;
using java.util.function;
using Tasks = global::System.Threading.Tasks;

namespace java.util.concurrent {
    public partial interface Future {
        object get();
    }

    public partial interface Callable { object call(); }

    public partial class ExecutionException {
        public ExecutionException(global::System.Exception cause) : base(cause?.ToString(), cause) { }
    }

    public partial class TimeoutException {
        public TimeoutException() { }
    }

    public partial class CompletionException : java.lang.RuntimeException {
        public CompletionException(global::System.Exception cause) : base(cause?.ToString(), cause) { }
    }

    public partial class CompletableFuture : java.lang.Object, Future {
        private readonly Tasks.TaskCompletionSource<object> tcs = new Tasks.TaskCompletionSource<object>();
        public CompletableFuture() { }

        public static CompletableFuture supplyAsync(Supplier supplier) {
            var f = new CompletableFuture();
            Tasks.Task.Run(() => { try { f.complete(supplier.get()); } catch (global::System.Exception e) { f.completeExceptionally(Wrap(e)); } });
            return f;
        }
        public static CompletableFuture allOf(params CompletableFuture[] futures) {
            var f = new CompletableFuture();
            Tasks.Task.WhenAll(global::System.Linq.Enumerable.Select(futures, x => (Tasks.Task)x.tcs.Task)).ContinueWith(_ => {
                foreach (var x in futures) if (x.Failure is global::System.Exception e) { f.completeExceptionally(Wrap(e)); return; }
                f.complete(null);
            }, Tasks.TaskContinuationOptions.ExecuteSynchronously);
            return f;
        }

        public virtual bool complete(object value) => tcs.TrySetResult(value);
        public virtual bool completeExceptionally(global::System.Exception ex) => tcs.TrySetException(ex ?? throw new java.lang.NullPointerException());
        public virtual bool isDone() => tcs.Task.IsCompleted;

        public virtual object get() { Wait(-1); return Report(); }
        public virtual object get(long timeout, TimeUnit unit) {
            // A negative timeout waits without limit here, while Java's get throws
            // TimeoutException at once.
            if (!Wait(unit.toMillis(timeout))) throw new TimeoutException();
            return Report();
        }
        public virtual object join() {
            Wait(-1);
            var e = Failure;
            if (e == null) return tcs.Task.Result;
            throw e is CompletionException ? e : new CompletionException(e);
        }

        public virtual CompletableFuture thenApply(Function fn) =>
            Then((f, v, e) => { if (e != null) f.completeExceptionally(Wrap(e)); else f.complete(fn.apply(v)); });
        public virtual CompletableFuture thenCombine(CompletableFuture other, BiFunction fn) =>
            Then((f, v, e) => {
                if (e != null) { f.completeExceptionally(Wrap(e)); return; }
                other.OnDone((w, e2) => {
                    try { if (e2 != null) f.completeExceptionally(Wrap(e2)); else f.complete(fn.apply(v, w)); }
                    catch (global::System.Exception x) { f.completeExceptionally(Wrap(x)); }
                });
            });
        public virtual CompletableFuture whenComplete(BiConsumer action) =>
            Then((f, v, e) => {
                // When both the source and the action fail, the action's exception is dropped;
                // Java adds it to the source's exception as a suppressed one.
                try { action.accept(v, e); }
                catch (global::System.Exception x) { if (e == null) { f.completeExceptionally(Wrap(x)); return; } }
                if (e != null) f.completeExceptionally(Wrap(e)); else f.complete(v);
            });

        /// <summary>
        /// An incomplete future shows "[Incomplete]" here, where Java shows "[Not completed]".
        /// </summary>
        public override string toString() => base.toString() + (!isDone() ? "[Incomplete]" : Failure != null ? "[Completed exceptionally]" : "[Completed normally]");

        private global::System.Exception Failure => tcs.Task.IsFaulted ? tcs.Task.Exception.InnerException : null;
        private static global::System.Exception Wrap(global::System.Exception e) => e is CompletionException ? e : new CompletionException(e);
        private void OnDone(global::System.Action<object, global::System.Exception> action) =>
            tcs.Task.ContinueWith(t => action(t.IsFaulted ? null : t.Result, Failure), Tasks.TaskContinuationOptions.ExecuteSynchronously);
        private CompletableFuture Then(global::System.Action<CompletableFuture, object, global::System.Exception> step) {
            var f = new CompletableFuture();
            OnDone((v, e) => { try { step(f, v, e); } catch (global::System.Exception x) { f.completeExceptionally(Wrap(x)); } });
            return f;
        }
        // Waits up to `millis` (negative: without limit); an interrupted wait throws Java's InterruptedException.
        private bool Wait(long millis) {
            try {
                if (millis < 0 || millis >= int.MaxValue) { ((global::System.IAsyncResult)tcs.Task).AsyncWaitHandle.WaitOne(); return true; }
                return ((global::System.IAsyncResult)tcs.Task).AsyncWaitHandle.WaitOne((int)millis);
            }
            catch (global::System.Threading.ThreadInterruptedException) { throw new java.lang.InterruptedException(); }
        }
        private object Report() {
            var e = Failure;
            if (e == null) return tcs.Task.Result;
            throw new ExecutionException(e is CompletionException && e.InnerException != null ? e.InnerException : e);
        }
    }
}
