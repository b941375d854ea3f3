// Stand-in for io.reactivex (RxJava 2): Observable, Observer, ObservableSource; our own code on .NET.
// Events are delivered synchronously on the caller's thread.
#pragma warning disable
using System.Collections.Generic;

namespace io.reactivex {
    using global::io.reactivex.disposables;
    using global::io.reactivex.functions;

    public partial interface Observer {
        void onSubscribe(Disposable d); void onNext(object t); void onError(System.Exception e); void onComplete();
    }
    public partial interface ObservableSource { void subscribe(Observer observer); }

    public abstract partial class Observable : java.lang.Object, ObservableSource {
        protected abstract void subscribeActual(Observer observer);
        /// <summary>
        /// Unlike RxJava, a null observer isn't rejected with NullPointerException here.
        /// </summary>
        public void subscribe(Observer observer) => subscribeActual(observer);
        public Disposable subscribe() => subscribe(null, null);
        public Disposable subscribe(Consumer onNext) => subscribe(onNext, null);
        public Disposable subscribe(Consumer onNext, Consumer onError) {
            var o = new LambdaObserver(onNext, onError);
            subscribe(o);
            return o;
        }

        public static Observable defer(java.util.concurrent.Callable supplier) => new Op(down => {
            ObservableSource source;
            try { source = (ObservableSource)supplier.call(); } catch (System.Exception e) { down.onSubscribe(new BooleanDisposable()); down.onError(e); return; }
            // A null source throws NullReferenceException to the caller; RxJava instead signals
            // NullPointerException via onError.
            source.subscribe(down);
        });
        public static Observable fromFuture(java.util.concurrent.Future future) => new Op(down => {
            var d = new BooleanDisposable(); down.onSubscribe(d);
            object v;
            try { v = future.get(); } catch (System.Exception e) { if (!d.isDisposed()) down.onError(e); return; }
            if (d.isDisposed()) return;
            if (v == null) { down.onError(new java.lang.NullPointerException("The future returned null")); return; }
            down.onNext(v); down.onComplete();
        });
        // Subscribes to each source in turn, the next one when the previous completes.
        public static Observable concat(java.lang.Iterable sources) => new Op(down => {
            var d = new BooleanDisposable(); down.onSubscribe(d);
            var it = sources.iterator();
            System.Action next = null;
            // Each source subscribes from the previous onComplete, so many synchronous sources
            // deepen the stack; RxJava's loop does not.
            next = () => {
                if (d.isDisposed()) return;
                if (!it.hasNext()) { down.onComplete(); return; }
                ((ObservableSource)it.next()).subscribe(new Relay(down, v => { if (!d.isDisposed()) down.onNext(v); }, () => next(), null, false));
            };
            next();
        });
        // Pairs the n-th items of both sources; completes once a finished source has no buffered items left.
        public static Observable zip(ObservableSource a, ObservableSource b, BiFunction zipper) => new Op(down => {
            var d = new BooleanDisposable(); down.onSubscribe(d);
            var qa = new Queue<object>(); var qb = new Queue<object>(); bool doneA = false, doneB = false, ended = false;
            object gate = new object();
            System.Action drain = () => {
                while (!ended && !d.isDisposed()) {
                    object x, y;
                    lock (gate) {
                        if (qa.Count > 0 && qb.Count > 0) { x = qa.Dequeue(); y = qb.Dequeue(); }
                        else { if ((doneA && qa.Count == 0) || (doneB && qb.Count == 0)) { ended = true; down.onComplete(); } return; }
                    }
                    object r;
                    try { r = zipper.apply(x, y); } catch (System.Exception e) { ended = true; d.dispose(); down.onError(e); return; }
                    down.onNext(r);
                }
            };
            System.Action<System.Exception> fail = e => { if (!ended) { ended = true; d.dispose(); down.onError(e); } };
            a.subscribe(new Relay(down, v => { lock (gate) qa.Enqueue(v); drain(); }, () => { doneA = true; drain(); }, fail, false));
            b.subscribe(new Relay(down, v => { lock (gate) qb.Enqueue(v); drain(); }, () => { doneB = true; drain(); }, fail, false));
        });

        // An operator or source: runs `onSubscribe` for each new subscriber.
        private sealed class Op : Observable {
            private readonly System.Action<Observer> onSubscribe;
            internal Op(System.Action<Observer> onSubscribe) { this.onSubscribe = onSubscribe; }
            protected override void subscribeActual(Observer o) => onSubscribe(o);
        }
        // Forwards to a downstream observer; onNext goes through `next`, errors thrown by it end the sequence.
        private sealed class Relay : Observer {
            private readonly Observer down; private readonly System.Action<object> next; private readonly System.Action complete;
            private readonly System.Action<System.Exception> error; private readonly bool subscribeDown; private Disposable up; private bool done;
            internal Relay(Observer down, System.Action<object> next, System.Action complete = null, System.Action<System.Exception> error = null, bool subscribeDown = true) {
                this.down = down; this.next = next; this.complete = complete ?? down.onComplete; this.error = error ?? down.onError; this.subscribeDown = subscribeDown;
            }
            public void onSubscribe(Disposable d) { up = d; if (subscribeDown) down.onSubscribe(d); }
            public void onNext(object t) {
                if (done) return;
                try { next(t); } catch (System.Exception e) { up?.dispose(); onError(e); }
            }
            public void onError(System.Exception e) { if (done) return; done = true; error(e); }
            public void onComplete() { if (done) return; done = true; complete(); }
        }
    }

    internal sealed class BooleanDisposable : Disposable {
        private volatile bool disposed;
        public void dispose() => disposed = true;
        public bool isDisposed() => disposed;
    }

    // Observer behind subscribe(Consumer[, Consumer]): a failing onNext consumer disposes and reports as an error;
    // errors without an error consumer go to stderr.
    internal sealed class LambdaObserver : java.lang.Object, Observer, Disposable {
        private readonly Consumer next, error; private Disposable upstream; private volatile bool disposed;
        internal LambdaObserver(Consumer next, Consumer error) { this.next = next; this.error = error; }
        public void onSubscribe(Disposable d) { upstream = d; if (disposed) d.dispose(); }
        public void onNext(object t) {
            if (disposed) return;
            try { next?.accept(t); } catch (System.Exception e) { dispose(); Fail(e); }
        }
        public void onError(System.Exception e) { if (disposed) return; disposed = true; Fail(e); }
        private void Fail(System.Exception e) {
            // RxJava routes this to RxJavaPlugins.onError, which by default also reaches the
            // uncaught-exception handler; here it is only printed.
            if (error == null) { System.Console.Error.WriteLine("io.reactivex: undeliverable error: " + e); return; }
            try { error.accept(e); } catch (System.Exception e2) { System.Console.Error.WriteLine("io.reactivex: error consumer failed: " + e2); }
        }
        public void onComplete() { disposed = true; }
        public void dispose() { disposed = true; upstream?.dispose(); }
    }
}
