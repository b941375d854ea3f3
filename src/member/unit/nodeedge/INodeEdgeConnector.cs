/*
 * Declares a serializable store of INodeConnectorItem connections between optimization elements.
 * Items are looked up either by an element pair plus an IResource or by a pair of string keys.
 * They are added singly or in lists, either overwriting existing entries or only when absent, and
 * removed per element. setNodeConnections takes a Guava Table keyed by two strings, which matches
 * the two-string lookup. Optional fallback sources can be attached: an IBackupElementConnector, an
 * IExternalConnectionProvider and an ISeparatedTestConnectionProvider, which is attached and
 * dropped separately.
 */
using com.draravan.jopt.member.unit.nodeedge.backupconnector;
using com.draravan.jopt.member.unit.nodeedge.externalprovider;
using com.draravan.jopt.member.unit.nodeedge.externalprovider.separatedprovider;
using com.draravan.jopt.member.unit.resource;
using com.fasterxml.jackson.annotation;
using com.google.common.collect;
using ikvm.@internal;
using java.util;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Signature = IKVM.Attributes.SignatureAttribute;
using SourceFile = IKVM.Attributes.SourceFileAttribute;
using Implements = IKVM.Attributes.ImplementsAttribute;

namespace com.draravan.jopt.member.unit.nodeedge
{
    [SourceFile(default)]
    [Implements(new string[] { "java.io.Serializable" })]
    public interface INodeEdgeConnector : java.io.Serializable.__Interface
    {
        INodeConnectorItem getNodeConnection(IOptimizationElement ioe1, IOptimizationElement ioe2, IResource ir);

        // Per its Signature attribute, cleanUp takes a list of IOptimizationElement and a list of
        // strings and returns a set of strings.
        [Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;Ljava/util/List<Ljava/lang/String;>;)Ljava/util/Set<Ljava/lang/String;>;")]
        Set cleanUp(List l1, List l2);

        void putNodeConnection(INodeConnectorItem inci);

        [Signature("()Ljava/util/Optional<Lcom/draravan/jopt/member/unit/nodeedge/externalprovider/IExternalConnectionProvider;>;")]
        Optional getExternalConnectionProvider();

        [Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/nodeedge/INodeConnectorItem;>;")]
        List getNodeConnections();

        // A Guava Table maps a row key and a column key to one value, here String by String to
        // INodeConnectorItem. Each ordered pair of keys therefore holds at most one item.
        [Signature("(Lcom/google/common/collect/Table<Ljava/lang/String;Ljava/lang/String;Lcom/draravan/jopt/member/unit/nodeedge/INodeConnectorItem;>;)V")]
        void setNodeConnections(Table t);

        [Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/nodeedge/INodeConnectorItem;>;)V")]
        void putNodeConnections(List l);

        void putNodeConnectionIfNotExisting(INodeConnectorItem inci);

        // These deprecated overloads take the two keys explicitly. The non-deprecated
        // putNodeConnection takes only the item, which exposes its own from and to elements.
        [Obsolete]
        [java.lang.DeprecatedAttribute]
        void putNodeConnection(string str1, string str2, INodeConnectorItem inci);

        [Obsolete]
        [java.lang.DeprecatedAttribute]
        void putNodeConnectionIfNotExisting(string str1, string str2, INodeConnectorItem inci);

        INodeConnectorItem getNodeConnection(string str1, string str2);

        bool removeConnection(IOptimizationElement ioe);

        // Per its Signature, the Optional holds a Set of strings. The one-argument overload takes
        // no such set.
        [Signature("(Lcom/draravan/jopt/member/unit/IOptimizationElement;Ljava/util/Optional<Ljava/util/Set<Ljava/lang/String;>;>;)Z")]
        bool removeConnection(IOptimizationElement ioe, Optional o);

        void setBackupElementConnector(IBackupElementConnector ibec);

        IBackupElementConnector getBackupElementConnector();

        void setExternalConnectionProvider(IExternalConnectionProvider iecp);

        void attachSeparatedTestConnectionProvider(ISeparatedTestConnectionProvider istcp);

        [Signature("()Ljava/util/Optional<Lcom/draravan/jopt/member/unit/nodeedge/externalprovider/separatedprovider/ISeparatedTestConnectionProvider;>;")]
        Optional getSeparatedTestConnectionProvider();

        void dropSeparatedTestConnectionProvider();

        void removeConnectionFromElements(IOptimizationElement ioe);

        [Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/nodeedge/INodeConnectorItem;>;)V")]
        void putNodeConnectionsIfNotExisting(List l);

        void refactorNodeConnectorConnection(IOptimizationElement ioe1, IOptimizationElement ioe2, bool b);
    }
}
