using System;
using System.IO;
using System.Runtime.Serialization;

namespace VelroVel.Service
{
        public static class ObjectCopier
        {
            /// <summary>
            /// Perform a deep Copy of the object, using a data contract serializer that also copies private fields.
            /// </summary>
            /// <typeparam name="T">The type of object being copied.</typeparam>
            /// <param name="source">The object instance to copy.</param>
            /// <returns>The copied object.</returns>
            public static T Clone<T>(T source)
            {
                if (!typeof(T).IsSerializable)
                {
                    throw new ArgumentException("The type must be serializable.", nameof(source));
                }

                // Don't serialize a null object, simply return the default for that object
                if (ReferenceEquals(source, null))
                {
                    return default(T);
                }

                using (var Stream = new MemoryStream())
                {
                    var serializer = new DataContractSerializer(source.GetType(), null, int.MaxValue, false, true, null);
                    serializer.WriteObject(Stream, source);
                    Stream.Seek(0, SeekOrigin.Begin);
                    return (T)serializer.ReadObject(Stream);

                }
            }
        }
}
