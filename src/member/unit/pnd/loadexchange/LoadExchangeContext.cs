/*
 * Groups a node depot, a resource depot and a list of VisitLoadCapacityExchangeHelper so they can
 * be handed around as one object. The depot references are fixed at construction. The helper list
 * is kept as the caller's own list object, not a copy, and GetHelpers returns that same object.
 */
using System;
using System.Collections.Generic;
using java.lang;
using java.util;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.pnd.capacity;
using com.draravan.jopt.member.unit.pnd.depot.node;
using com.draravan.jopt.member.unit.pnd.depot.resource;
using com.draravan.jopt.member.unit.pnd.load;
using com.draravan.jopt.member.unit.pnd.util;
using IKVM.Attributes;

namespace com.draravan.jopt.member.unit.pnd.loadexchange
{
    [SourceFile(null)]
    public sealed class LoadExchangeContext : java.lang.Object
    {
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private IResourceDepot resourceDepot;
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private INodeDepot nodeDepot;
        /// <summary>
        /// The same list the constructor received, so changes made through the caller's reference
        /// show up here.
        /// </summary>
        [Signature("Ljava/util/List<Lcom/draravan/jopt/member/unit/pnd/loadexchange/VisitLoadCapacityExchangeHelper;>;")]
        private List helpers;

        public IResourceDepot GetResourceDepot()
        {
            return (IResourceDepot)resourceDepot;
        }

        /// <summary>
        /// The list argument is stored by reference, so passing null makes GetHelpers return null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [return: Signature("(Lcom/draravan/jopt/member/unit/pnd/depot/node/INodeDepot;Lcom/draravan/jopt/member/unit/pnd/depot/resource/IResourceDepot;Ljava/util/List<Lcom/draravan/jopt/member/unit/pnd/loadexchange/VisitLoadCapacityExchangeHelper;>;)V")]
        public LoadExchangeContext(INodeDepot ind, IResourceDepot ird, List l)
        {
            helpers = (List)new ArrayList();
            resourceDepot = ird;
            nodeDepot = ind;
            helpers = (List)l;
        }

        public INodeDepot GetNodeDepot()
        {
            return (INodeDepot)nodeDepot;
        }

        /// <summary>
        /// Returns the stored list itself, so a caller that changes it changes the context's
        /// helpers.
        /// </summary>
        [return: Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/pnd/loadexchange/VisitLoadCapacityExchangeHelper;>;"
        )]
        public List GetHelpers()
        {
            return (List)helpers;
        }
    }
}
