/*
 * Declares an importer for entity containers in which the interface and both members carry the
 * Obsolete attribute. read returns a java.util.Optional, and getEntityContainer exposes the
 * container.
 */
using System;
using com.draravan.jopt.io.shared;
using java.io;
using java.util;
using IllegalArgumentException = System.ArgumentException;
using Exception = System.Exception;
namespace com.draravan.jopt.io.importing
{
   using com.draravan.jopt.config.convert;

   [Obsolete]
   public interface IEntityImporter : IImporter, java.io.Serializable.__Interface
    {
        [Obsolete]
        java.util.Optional read(InputStream @is);

        [Obsolete]
        IEntityContainer getEntityContainer();
    }
}
