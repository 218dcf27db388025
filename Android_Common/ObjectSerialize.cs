/*
 * Writes and reads one object of type T as DataContractSerializer XML at a file path fixed at
 * construction.
 */
using System.Runtime.Serialization;
using System.IO;

namespace Android_Common
{
    public class ObjectSerialize<T>
    {
        private string path;
        public ObjectSerialize(string p)
        {
            this.path = p;
        }

        public void Serialize(T obj)
        {
            DataContractSerializer formatter = new DataContractSerializer(typeof(T));
            // FileMode.Create replaces any existing file at the path, so each Serialize overwrites
            // the previous save.
            using (Stream stream = new FileStream(this.path, FileMode.Create, FileAccess.Write))
            {
                formatter.WriteObject(stream, obj);
                stream.Close();
                stream.Dispose();
            }
        }

        public T Deserialize()
        {
            DataContractSerializer formatter = new DataContractSerializer(typeof(T));
            // FileMode.Open throws when the file does not exist, so callers must handle a missing
            // save.
            using (Stream stream = new FileStream(path, FileMode.Open, FileAccess.Read))
            {
                T obj = (T)formatter.ReadObject(stream);
                stream.Close();
                stream.Dispose();
                return obj;
            }
        }
    }
}
