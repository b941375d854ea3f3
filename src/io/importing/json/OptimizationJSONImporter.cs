/*
 * Reads an optimization from an input stream through BZip2JsonOptimizationIO and either returns it
 * or applies it to an existing IOptimization. read wraps decoding in an Optional: it logs a
 * ConvertException, SerializationException or IOException and returns empty instead of throwing.
 * The update overloads either decode straight into the target or take the result of read and copy
 * selected parts across. The nested predicate and function classes pick out and cast IResource and
 * INode elements so that streams can build a list of each kind. The only shared state is the
 * static error logger, which the static constructor sets before any member of the class runs.
 */
namespace com.draravan.jopt.io.importing.json {
    /// <summary>
    /// Each update overload returns true when the stream was decoded and applied, and false when
    /// decoding failed with one of the three caught exception types. Callers should check the
    /// result rather than wait for an exception from bad input.
    /// </summary>
    [global::IKVM.Attributes.Implements(new string[] { "com.draravan.jopt.io.importing.IOptimizationImporter" })]
    [global::IKVM.Attributes.SourceFile(null)]
    public class OptimizationJSONImporter : global::java.lang.Object, global::com.draravan.jopt.io.importing.IOptimizationImporter, global::com.draravan.jopt.io.importing.IImporter {
        
        // Every method that catches a decode failure uses this logger: it logs the exception
        // object, then returns an empty Optional or false.
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
        private static global::org.apache.logging.log4j.Logger errorlogger;
        
        // Does nothing; the logger is set in the static constructor at the end of the class.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public static void InitializeStatics() {
        }
        
        // True when the element is an IResource. A null element gives false, because the is test
        // fails on null. ResourceFilter uses this test.
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static bool IsResource(global::com.draravan.jopt.member.unit.IOptimizationElement a) {
            return a is global::com.draravan.jopt.member.unit.resource.IResource;
        }
        
        // Casts without a check, so it must only receive elements that passed IsResource; any
        // other element throws InvalidCastException, while null casts to null.
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static global::com.draravan.jopt.member.unit.resource.IResource ToResource(global::com.draravan.jopt.member.unit.IOptimizationElement a) {
            return (global::com.draravan.jopt.member.unit.resource.IResource)a;
        }
        
        // The same kind of test as IsResource, but for INode; NodeFilter uses it.
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static bool IsNode(global::com.draravan.jopt.member.unit.IOptimizationElement a) {
            return a is global::com.draravan.jopt.member.unit.node.INode;
        }
        
        // An unchecked INode cast paired with IsNode and used by NodeMapper.
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static global::com.draravan.jopt.member.unit.node.INode ToNode(global::com.draravan.jopt.member.unit.IOptimizationElement a) {
            return (global::com.draravan.jopt.member.unit.node.INode)a;
        }
        
        // Makes the same IResource test as IsResource; this copy backs ResourceEntryFilter in the
        // six-argument update.
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static bool IsResourceEntry(global::com.draravan.jopt.member.unit.IOptimizationElement a) {
            return a is global::com.draravan.jopt.member.unit.resource.IResource;
        }
        
        // An unchecked IResource cast backing ResourceEntryMapper; the pipeline filters with
        // IsResourceEntry first.
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static global::com.draravan.jopt.member.unit.resource.IResource ToResourceEntry(global::com.draravan.jopt.member.unit.IOptimizationElement a) {
            return (global::com.draravan.jopt.member.unit.resource.IResource)a;
        }
        
        // An INode test backing NodeEntryFilter.
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static bool IsNodeEntry(global::com.draravan.jopt.member.unit.IOptimizationElement a) {
            return a is global::com.draravan.jopt.member.unit.node.INode;
        }
        
        // An unchecked INode cast backing NodeEntryMapper.
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static global::com.draravan.jopt.member.unit.node.INode ToNodeEntry(global::com.draravan.jopt.member.unit.IOptimizationElement a) {
            return (global::com.draravan.jopt.member.unit.node.INode)a;
        }
        
        // Creates a fresh BZip2JsonOptimizationIO for each call, decodes a whole optimization from
        // the stream and wraps it in an Optional. A ConvertException, SerializationException or
        // IOException is logged and gives Optional.empty(), so the caller sees these failures only
        // as an empty result. Exceptions of other types are not caught and reach the caller.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("(Ljava/io/InputStream;)Ljava/util/Optional<Lcom/draravan/jopt/framework/body/IOptimization;>;" +
            "")]
        public virtual global::java.util.Optional read(global::java.io.InputStream @is) {
            BZip2JsonOptimizationIO jsonIO = new BZip2JsonOptimizationIO();
            try {
                // Decodes into a new IOptimization rather than into an existing one. This lets the
                // update overload with properties decide afterwards which parts to copy.
                global::com.draravan.jopt.framework.body.IOptimization optimization = ((IOptimizationIO)jsonIO).read(@is);
                // The stream is closed once decoding returns, so callers must not reuse it after
                // read gives a value.
                @is.close();
                return global::java.util.Optional.of((object)optimization);
            } catch (global::com.draravan.jopt.config.convert.ConvertException ex) {
                // The three catch blocks share one shape: log the exception, then return empty.
                errorlogger.error((object)ex);
                return global::java.util.Optional.empty();
            } catch (global::com.draravan.jopt.config.serialize.SerializationException ex) {
                errorlogger.error((object)ex);
                return global::java.util.Optional.empty();
            } catch (global::java.io.IOException ex) {
                errorlogger.error((object)ex);
                return global::java.util.Optional.empty();
            }
        }
        
        // Calls read and, if it returns an optimization, copies parts of it into io. If read gives
        // an empty Optional, the method returns false and leaves io untouched. b1 turns on
        // property merging. b2 chooses between adding nodes and resources and handing over the
        // work entity. On success the connector and properties are always written.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature(@"(Ljava/io/InputStream;Lcom/draravan/jopt/framework/body/IOptimization;Ljava/util/Optional<Lcom/draravan/jopt/member/unit/nodeedge/INodeEdgeConnector;>;Ljava/util/Properties;ZZ)Z")]
        public virtual bool update(global::java.io.InputStream @is, global::com.draravan.jopt.framework.body.IOptimization io, global::java.util.Optional o, global::java.util.Properties p, bool b1, bool b2) {
            bool addElements = b2;
            bool mergeProperties = b1;
            global::java.util.Optional optional;
            // read has already closed the stream and logged any decode failure, so this branch
            // needs no error handling of its own.
            if ((optional = this.read(@is)).isPresent()) {
                global::com.draravan.jopt.framework.body.IOptimization optimization;
                optimization = (global::com.draravan.jopt.framework.body.IOptimization)optional.get();
                // Without element adding, the imported work entity goes to
                // setInitialEntityRenewAutoFilterControllers, and nodes and resources are not
                // copied one by one.
                if (!addElements) {
                    io.setInitialEntityRenewAutoFilterControllers(optimization.getWorkEntity());
                } else {
                    global::java.util.List allElements;
                    global::java.util.List element;
                    // Builds the resource list: it keeps elements that are IResource, casts them,
                    // and uses distinct to drop duplicates by equals, keeping the first occurrence
                    // in list order. For example, elements [r1, n1, r1, r2] give [r1, r2]. The
                    // next line streams the same list again, because a stream can be used only
                    // once but the list can be streamed again.
                    element = (global::java.util.List)((global::java.util.Collection)(allElements = optimization.getAllElements())).stream().filter(new ResourceEntryFilter()).map(new ResourceEntryMapper()).distinct().collect(global::java.util.stream.Collectors.toList());
                    // Reuses the allElements variable to hold the deduplicated INode list, so
                    // after this line it no longer holds all elements. With [r1, n1, r1, r2] it
                    // becomes [n1].
                    allElements = (global::java.util.List)((global::java.util.Collection)allElements).stream().filter(new NodeEntryFilter()).map(new NodeEntryMapper()).distinct().collect(global::java.util.stream.Collectors.toList());
                    // Nodes go to io before resources.
                    io.addNodes(allElements);
                    io.addResources(element);
                }
                // A connector passed by the caller wins; otherwise the connector stored in the
                // imported optimization is carried over.
                if (o.isPresent()) {
                    io.setNodeConnector((global::com.draravan.jopt.member.unit.nodeedge.INodeEdgeConnector)o.get());
                } else {
                    io.setNodeConnector(optimization.getNodeConnector());
                }
                // In merge mode, the method starts from the imported optimization's validated
                // properties and lays the caller's p over them with putAll, so on a shared key the
                // caller's value wins. For example, imported {a=1, b=2} and p {b=3} give {a=1,
                // b=3}. The object passed to addElement is the one returned by
                // getValidatedPropertiesAsProps, changed in place.
                if (mergeProperties) {
                    global::java.util.Properties properties;
                    properties = optimization.getPropertyProvider().getValidatedPropertiesAsProps();
                    ((global::java.util.Hashtable)properties).putAll((global::java.util.Map)p);
                    io.addElement(properties);
                } else {
                    // Without merging, only p is added, and the imported optimization's properties
                    // are not carried over.
                    io.addElement(p);
                }
                return true;
            }
            return false;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public OptimizationJSONImporter() {
        }
        
        // Decodes straight into the existing io rather than building a new optimization, so
        // BZip2JsonOptimizationIO decides what io keeps or replaces. Returns true once decoding
        // finishes and the stream is closed. Returns false after logging any of the three caught
        // exception types.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual bool update(global::java.io.InputStream @is, global::com.draravan.jopt.framework.body.IOptimization io) {
            BZip2JsonOptimizationIO jsonIO = new BZip2JsonOptimizationIO();
            try {
                ((IOptimizationIO)jsonIO).read(@is, io);
                // The stream is closed only when decoding returns normally.
                @is.close();
                return true;
            } catch (global::com.draravan.jopt.config.convert.ConvertException ex) {
                errorlogger.error((object)ex);
                return false;
            } catch (global::com.draravan.jopt.config.serialize.SerializationException ex) {
                errorlogger.error((object)ex);
                return false;
            } catch (global::java.io.IOException ex) {
                errorlogger.error((object)ex);
                return false;
            }
        }
        
        // Decodes into io like the two-argument overload. When b is true, it then gathers the
        // resources and nodes now present in io, removes duplicates, hands them back to io through
        // addNodes and addResources, and calls resetInitialEntity. Because all of this sits inside
        // the try, a ConvertException, SerializationException or IOException from these later
        // calls is also logged and returns false.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual bool update(global::java.io.InputStream @is, global::com.draravan.jopt.framework.body.IOptimization io, bool b) {
            bool addElements = b;
            BZip2JsonOptimizationIO jsonIO = new BZip2JsonOptimizationIO();
            try {
                ((IOptimizationIO)jsonIO).read(@is, io);
                @is.close();
                if (addElements) {
                    global::java.util.List allElements;
                    global::java.util.List element;
                    // Unlike the six-argument overload, the elements come from io itself after
                    // decoding, not from a separately imported optimization. Filtering and
                    // deduplication work the same way, through ResourceFilter and ResourceMapper.
                    element = (global::java.util.List)((global::java.util.Collection)(allElements = io.getAllElements())).stream().filter(new ResourceFilter()).map(new ResourceMapper()).distinct().collect(global::java.util.stream.Collectors.toList());
                    // The node list reuses allElements in the same way as the six-argument
                    // overload, through NodeFilter and NodeMapper.
                    allElements = (global::java.util.List)((global::java.util.Collection)allElements).stream().filter(new NodeFilter()).map(new NodeMapper()).distinct().collect(global::java.util.stream.Collectors.toList());
                    io.addNodes(allElements);
                    io.addResources(element);
                    // resetInitialEntity runs only in this branch, after both lists have been
                    // added.
                    io.resetInitialEntity();
                }
                // With b false, only the direct decode into io takes place before true is
                // returned.
                return true;
            } catch (global::com.draravan.jopt.config.convert.ConvertException ex) {
                errorlogger.error((object)ex);
                return false;
            } catch (global::com.draravan.jopt.config.serialize.SerializationException ex) {
                errorlogger.error((object)ex);
                return false;
            } catch (global::java.io.IOException ex) {
                errorlogger.error((object)ex);
                return false;
            }
        }
        
        // A shorthand for the six-argument update with element adding off. The imported work
        // entity is therefore always handed over through
        // setInitialEntityRenewAutoFilterControllers, and b still turns on property merging.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature(@"(Ljava/io/InputStream;Lcom/draravan/jopt/framework/body/IOptimization;Ljava/util/Optional<Lcom/draravan/jopt/member/unit/nodeedge/INodeEdgeConnector;>;Ljava/util/Properties;Z)Z")]
        public virtual bool update(global::java.io.InputStream @is, global::com.draravan.jopt.framework.body.IOptimization io, global::java.util.Optional o, global::java.util.Properties p, bool b) {
            bool mergeProperties = b;
            return this.update(@is, io, o, p, mergeProperties, false);
        }
        
        // A Predicate for Stream.filter that keeps IResource elements. test casts its argument to
        // IOptimizationElement first, so a stream item of any other type throws
        // InvalidCastException.
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
        private sealed class ResourceFilter : global::java.util.function.Predicate {
            
            internal ResourceFilter() {}
            
            public bool test(object o) {
                return IsResource((global::com.draravan.jopt.member.unit.IOptimizationElement)o);
            }
            
            /// <summary>
            /// and, negate and or forward to the Predicate default implementations so the class
            /// fills the whole interface.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate and(global::java.util.function.Predicate o) {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, o);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate negate() {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate or(global::java.util.function.Predicate o) {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, o);
            }
        }
        
        // A Function for Stream.map that casts to IResource; it relies on ResourceFilter coming
        // earlier in the pipeline.
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
        private sealed class ResourceMapper : global::java.util.function.Function {
            
            internal ResourceMapper() {}
            
            public object apply(object o) {
                return ToResource((global::com.draravan.jopt.member.unit.IOptimizationElement)o);
            }
            
            /// <summary>
            /// compose and andThen forward to the Function default implementations.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function o) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, o);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function o) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, o);
            }
        }
        
        // Keeps INode elements for the node list in the three-argument update.
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
        private sealed class NodeFilter : global::java.util.function.Predicate {
            
            internal NodeFilter() {}
            
            public bool test(object o) {
                return IsNode((global::com.draravan.jopt.member.unit.IOptimizationElement)o);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate and(global::java.util.function.Predicate o) {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, o);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate negate() {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate or(global::java.util.function.Predicate o) {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, o);
            }
        }
        
        // Casts to INode once NodeFilter has run earlier in the pipeline.
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
        private sealed class NodeMapper : global::java.util.function.Function {
            
            internal NodeMapper() {}
            
            public object apply(object o) {
                return ToNode((global::com.draravan.jopt.member.unit.IOptimizationElement)o);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function o) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, o);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function o) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, o);
            }
        }
        
        // Makes the same test as ResourceFilter and is used on the imported optimization's
        // elements in the six-argument update.
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
        private sealed class ResourceEntryFilter : global::java.util.function.Predicate {
            
            internal ResourceEntryFilter() {}
            
            public bool test(object o) {
                return IsResourceEntry((global::com.draravan.jopt.member.unit.IOptimizationElement)o);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate and(global::java.util.function.Predicate o) {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, o);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate negate() {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate or(global::java.util.function.Predicate o) {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, o);
            }
        }
        
        // Casts to IResource after ResourceEntryFilter in the six-argument update.
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
        private sealed class ResourceEntryMapper : global::java.util.function.Function {
            
            internal ResourceEntryMapper() {}
            
            public object apply(object o) {
                return ToResourceEntry((global::com.draravan.jopt.member.unit.IOptimizationElement)o);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function o) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, o);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function o) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, o);
            }
        }
        
        // Keeps INode elements from the imported optimization in the six-argument update.
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
        private sealed class NodeEntryFilter : global::java.util.function.Predicate {
            
            internal NodeEntryFilter() {}
            
            public bool test(object o) {
                return IsNodeEntry((global::com.draravan.jopt.member.unit.IOptimizationElement)o);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate and(global::java.util.function.Predicate o) {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, o);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate negate() {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate or(global::java.util.function.Predicate o) {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, o);
            }
        }
        
        // Casts to INode after NodeEntryFilter in the six-argument update.
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
        private sealed class NodeEntryMapper : global::java.util.function.Function {
            
            internal NodeEntryMapper() {}
            
            public object apply(object o) {
                return ToNodeEntry((global::com.draravan.jopt.member.unit.IOptimizationElement)o);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function o) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, o);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function o) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, o);
            }
        }

        // Runs once before the class is first used. It creates the log4j logger named after this
        // class, so every catch block above has a logger to write to.
        static OptimizationJSONImporter() {
            errorlogger = global::org.apache.logging.log4j.LogManager.getLogger(global::ikvm.@internal.ClassLiteral<OptimizationJSONImporter>.Value);
        }
    }
}
