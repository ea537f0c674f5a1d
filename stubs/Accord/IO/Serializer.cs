// Stand-in for Accord.NET (not served): Accord.IO.Serializer, saving and loading [Serializable] models with the BinaryFormatter.
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace Accord.IO
{
    public static class Serializer
    {
        public static void Save<T>(T obj, string path)
        {
            using (FileStream stream = new FileStream(path, FileMode.Create))
                new BinaryFormatter().Serialize(stream, obj);
        }

        public static T Load<T>(string path)
        {
            using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read))
                return (T)new BinaryFormatter().Deserialize(stream);
        }
    }
}
