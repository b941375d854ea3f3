/*
 * Writes an entity container to a stream with Java object serialization, after rejecting a null or
 * invalid container. Both public export overloads lead into writeFile. The object overload casts
 * its argument first, so a value of another type fails with a cast exception before any check
 * runs. Serialization failures are logged and reported as false, while null or invalid input
 * throws.
 */
using com.draravan.jopt.io.shared;
using java.io;
using java.lang;
using org.apache.logging.log4j;
using System;

namespace com.draravan.jopt.io.exporting.container
{
    [Serializable]
    [Obsolete]
    public class EntityContainerExporter : java.lang.Object, IEntityExporter, IExporter, Serializable.__Interface
    {
        private const long serialVersionUID = -7506106762324174760L;

        private static readonly Logger errorlogger =
            LogManager.getLogger(ikvm.runtime.Util.getClassFromTypeHandle(typeof(EntityContainerExporter).TypeHandle));

        public EntityContainerExporter()
        {
        }

        public virtual bool export(IEntityContainer iec, OutputStream os)
        {
            return writeFile(iec, os);
        }

        public virtual bool export(object obj, OutputStream os)
        {
            return export((IEntityContainer)obj, os);
        }

        private bool writeFile(IEntityContainer iec, OutputStream os)
        {
            if (iec == null)
            {
                throw new IllegalStateException("The entity container can not be null.");
            }

            // An invalid container throws rather than returning false, so callers must handle both
            // outcomes.
            if (!iec.validate())
            {
                throw new IllegalStateException("The entity container did not pass validation. Did you provide all information?");
            }

            try
            {
                var oos = new ObjectOutputStream(os);
                try
                {
                    oos.writeObject(iec);
                }
                finally
                {
                    // Closing the object stream also closes the caller's stream, even when
                    // writeObject failed.
                    oos.close();
                }
            }
            catch (java.lang.Exception e)
            {
                errorlogger.error((object)e);
                return false;
            }

            return true;
        }

        /// <summary>
        /// The title is accepted and ignored.
        /// </summary>
        public virtual void setTitle(string str)
        {
        }
    }
}
