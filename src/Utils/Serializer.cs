using System;
using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;

namespace SoldeRo.Utils
{
    /// <summary>
    /// JSON is produced by DataContractJsonSerializer, so member names come from the DataMember
    /// attributes.
    /// </summary>
    internal static class Serializer
    {
        /// <summary>
        /// Any serialization failure is rethrown as SoldeRoException naming the type, with the
        /// original exception as inner.
        /// </summary>
        public static string Serialize<T>(T obj, bool base64Encode = false)
        {
            try
            {
                var serializer = new DataContractJsonSerializer(typeof(T));
                var memoryStream = new MemoryStream();
                serializer.WriteObject(memoryStream, obj);
                var buffer = memoryStream.ToArray();
                // With base64Encode set, the UTF-8 JSON bytes are returned as Base64 text instead
                // of as a string.
                if (base64Encode)
                    return Convert.ToBase64String(buffer);
                return Encoding.UTF8.GetString(buffer);
            }
            catch (Exception ex)
            {
                throw new SoldeRoException(
                    $"Could not serialize object of {typeof(T).Name}.", ex);
            }
        }

        public static T Deserialize<T>(string data, bool base64Decode = false)
        {
            // Null or empty input gives default(T): null for reference types, zero for numbers.
            if (string.IsNullOrEmpty(data))
            {
                return default(T);
            }

            byte[] buffer;
            // The Base64 flag must match the one used when serializing, or the bytes will not
            // parse as JSON.
            // Decoding errors are not wrapped here. Bad Base64 throws FormatException, and bad
            // JSON throws a serialization exception.
            if (base64Decode)
                buffer = Convert.FromBase64String(data);
            else
                buffer = Encoding.UTF8.GetBytes(data);
            using (var ms = new MemoryStream(buffer))
            {
                var deserializer = new DataContractJsonSerializer(typeof(T));
                return (T)deserializer.ReadObject(ms);
            }
        }
    }
}
