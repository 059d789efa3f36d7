/*
 * Deserializes an XML resource embedded in the app's own assembly into T. The result is already
 * complete when the task is returned.
 */
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace X_Falsafa
{
    public static class XStorage
    {
        /// <summary>
        /// Reads the app's embedded resource whose name ends with fileName.
        /// </summary>
        public static Task<T> GetEmbeddedXML<T>(string fileName)
        {
            var assembly = typeof(XStorage).Assembly;
            // First throws if no resource name ends with fileName; if several do, the order of
            // GetManifestResourceNames decides.
            string name = assembly.GetManifestResourceNames().First(n => n.EndsWith(fileName));
            using (var stream = assembly.GetManifestResourceStream(name))
            {
                return Task.FromResult((T)new XmlSerializer(typeof(T)).Deserialize(stream));
            }
        }
    }
}
