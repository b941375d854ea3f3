/*
 * Declares the base import contract: read an InputStream and return the result wrapped in a
 * java.util.Optional.
 */
using System;
using java.io;
using IllegalStateException = System.InvalidOperationException;
using Exception = System.Exception;
namespace com.draravan.jopt.io.importing
{
   using com.draravan.jopt.config.convert;

   public interface IImporter
    {
        java.util.Optional read(InputStream @is);
    }
}
