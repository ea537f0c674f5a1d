// Stand-in for SharpLearning (not served): SharpLearning.InputOutput.Serialization.GenericBinarySerializer — a model
// serialised with the BinaryFormatter, written through the caller's text writer as Base64 text.
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace SharpLearning.InputOutput.Serialization
{
    public class GenericBinarySerializer
    {
        public void Serialize<T>(T data, Func<TextWriter> writer)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                new BinaryFormatter().Serialize(stream, data);
                using (TextWriter text = writer())
                    text.Write(Convert.ToBase64String(stream.ToArray()));
            }
        }

        public T Deserialize<T>(Func<TextReader> reader)
        {
            string content;
            using (TextReader text = reader())
                content = text.ReadToEnd();
            using (MemoryStream stream = new MemoryStream(Convert.FromBase64String(content.Trim())))
                return (T)new BinaryFormatter().Deserialize(stream);
        }
    }
}
