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
        public static string Serialize<T>(T obj, bool base64Encode = false)
        {
            string result;

            using (var stream = new MemoryStream())
            {
                var serializer = new DataContractJsonSerializer(typeof(T));
                serializer.WriteObject(stream, obj);

                // The serializer writes UTF-8 bytes; they are decoded back to a string before any
                // optional Base64 step.
                var text = Encoding.UTF8.GetString(stream.ToArray());
                result = base64Encode ? text.ToBase64String() : text;
            }
            return result;
        }

        public static T Deserialize<T>(string data, bool base64Decode = false)
        {
            T result;

            // The Base64 flag must match the one used when serializing, or the bytes will not
            // parse as JSON.
            using (var memoryStream = new MemoryStream(base64Decode ? data.FromBase64String() : Encoding.UTF8.GetBytes(data)))
            {
                var serializer = new DataContractJsonSerializer(typeof(T));
                result = (T)serializer.ReadObject(memoryStream);
            }

            return result;
        }
    }
}
