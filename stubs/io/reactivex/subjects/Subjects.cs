// Stand-in for io.reactivex.subjects (RxJava 2): Publish/Replay subjects delivering synchronously; our own code on .NET.
#pragma warning disable
using System.Collections.Generic;

namespace io.reactivex.subjects {
    using global::io.reactivex.disposables;

    // Delivers each event synchronously to every current subscriber; after onError/onComplete it only replays the end.
    public abstract partial class Subject : global::io.reactivex.Observable, global::io.reactivex.Observer {
        private readonly List<Subscription> subscribers = new List<Subscription>();
        protected readonly object gate = new object();
        private System.Exception error; private bool completed;
        public bool hasComplete() { lock (gate) return completed; }
        public bool hasThrowable() { lock (gate) return error != null; }
        public void onSubscribe(Disposable d) { if (hasComplete() || hasThrowable()) d.dispose(); }
        protected virtual void Remember(object value) { }
        protected virtual void Replay(global::io.reactivex.Observer o) { }
        public void onNext(object t) {
            if (t == null) { onError(new java.lang.NullPointerException("onNext called with null.")); return; }
            Subscription[] current;
            lock (gate) { if (completed || error != null) return; Remember(t); current = subscribers.ToArray(); }
            foreach (var s in current) if (!s.isDisposed()) s.observer.onNext(t);
        }
        public void onError(System.Exception e) => End(e ?? new java.lang.NullPointerException("onError called with null."));
        public void onComplete() => End(null);
        private void End(System.Exception e) {
            Subscription[] current;
            lock (gate) {
                if (completed || error != null) return;
                if (e == null) completed = true; else error = e;
                current = subscribers.ToArray(); subscribers.Clear();
            }
            foreach (var s in current) if (!s.isDisposed()) { if (e == null) s.observer.onComplete(); else s.observer.onError(e); }
        }
        protected override void subscribeActual(global::io.reactivex.Observer o) {
            var s = new Subscription(this, o);
            o.onSubscribe(s);
            System.Exception e; bool done;
            lock (gate) { Replay(o); e = error; done = completed; if (!done && e == null) subscribers.Add(s); }
            if (e != null) o.onError(e); else if (done) o.onComplete();
        }
        internal sealed class Subscription : Disposable {
            private readonly Subject owner; internal readonly global::io.reactivex.Observer observer; private volatile bool disposed;
            internal Subscription(Subject owner, global::io.reactivex.Observer observer) { this.owner = owner; this.observer = observer; }
            public void dispose() { disposed = true; lock (owner.gate) owner.subscribers.Remove(this); }
            public bool isDisposed() => disposed;
        }
    }

    public sealed partial class PublishSubject : Subject {
        public static PublishSubject create() => new PublishSubject();
    }

    // Replays every value received so far to a new subscriber (under the subject's lock), then goes live.
    public sealed partial class ReplaySubject : Subject {
        private readonly List<object> values = new List<object>();
        public static ReplaySubject create() => new ReplaySubject();
        protected override void Remember(object value) => values.Add(value);
        protected override void Replay(global::io.reactivex.Observer o) { foreach (var v in values) o.onNext(v); }
    }
}
