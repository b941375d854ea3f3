// Stand-in for java.util.stream.Collector and java.util.stream.Collectors (Java class library), our own code on .NET.
using System;
using System.Collections.Generic;
using java.util.function;

namespace java.util.stream {
    public partial interface Collector {
        /// <summary>
        /// This Collector has no combiner and no characteristics, while Java's declares both.
        /// </summary>
        Supplier supplier();
        BiConsumer accumulator();
        Function finisher();
    }

    public partial class Collectors {
        public static Collector toList() => new Gather(() => new ArrayList(), (list, e) => ((Collection)list).add(e));
        public static Collector toSet() => new Gather(() => new HashSet(), (set, e) => ((Collection)set).add(e));
        public static Collector toCollection(Supplier factory) => new Gather(factory.get, (c, e) => ((Collection)c).add(e));

        public static Collector joining(java.lang.CharSequence delimiter) {
            string separator = delimiter.ToString();
            return new Gather(() => new List<string>(), (parts, e) => ((List<string>)parts).Add(e == null ? "null" : java.lang.Object.instancehelper_toString(e)),
                parts => string.Join(separator, (List<string>)parts));
        }

        public static Collector mapping(Function mapper, Collector downstream) {
            var add = downstream.accumulator();
            return new Gather(downstream.supplier().get, (box, e) => add.accept(box, mapper.apply(e)), downstream.finisher().apply);
        }

        // Without a merge function a repeated key fails as in Java; values must not be null.
        public static Collector toMap(Function keyMapper, Function valueMapper) => new Gather(() => new HashMap(), (m, e) => {
            var map = (Map)m;
            object key = keyMapper.apply(e), value = NotNull(valueMapper.apply(e)), old = map.get(key);
            if (old != null)
                throw new java.lang.IllegalStateException("Duplicate key " + Text(key) + " (attempted merging values " + Text(old) + " and " + Text(value) + ")");
            map.put(key, value);
        });

        public static Collector toMap(Function keyMapper, Function valueMapper, BinaryOperator merge) =>
            toMap(keyMapper, valueMapper, merge, new Lambda.Sup(() => new HashMap()));

        public static Collector toMap(Function keyMapper, Function valueMapper, BinaryOperator merge, Supplier mapFactory) => new Gather(mapFactory.get, (m, e) => {
            var map = (Map)m;
            object key = keyMapper.apply(e), value = NotNull(valueMapper.apply(e)), old = map.get(key);
            object merged = old == null ? value : merge.apply(old, value);
            if (merged == null) map.remove(key); else map.put(key, merged);
        });

        public static Collector groupingBy(Function classifier) => groupingBy(classifier, toList());

        // The working container keeps the keys in arrival order so the downstream finisher can be applied at the end.
        public static Collector groupingBy(Function classifier, Collector downstream) {
            var make = downstream.supplier();
            var add = downstream.accumulator();
            var finish = downstream.finisher();
            return new Gather(() => (new HashMap(), new List<object>()), (g, e) => {
                var (map, keys) = ((HashMap, List<object>))g;
                object key = classifier.apply(e) ?? throw new java.lang.NullPointerException();
                object box = ((Map)map).get(key);
                if (box == null) { ((Map)map).put(key, box = make.get()); keys.Add(key); }
                add.accept(box, e);
            }, g => {
                var (map, keys) = ((HashMap, List<object>))g;
                foreach (var key in keys) ((Map)map).put(key, finish.apply(((Map)map).get(key)));
                return map;
            });
        }

        static object NotNull(object o) => o ?? throw new java.lang.NullPointerException();
        static string Text(object o) => o == null ? "null" : java.lang.Object.instancehelper_toString(o);
    }

    // A collector over .NET delegates: container factory, accumulator and (optional) finisher.
    internal sealed class Gather(Func<object> make, Action<object, object> add, Func<object, object> finish = null) : Collector {
        public Supplier supplier() => new Lambda.Sup(make);
        public BiConsumer accumulator() => new Lambda.BiCons(add);
        public Function finisher() => finish == null ? Function.identity() : new Lambda.Fun(finish);
    }
}
