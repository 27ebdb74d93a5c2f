using System.IO;
using System.Linq;
using System.Web.Hosting;
using System.Xml.Linq;

namespace BRARENEX.Web.Common
{
    /// <summary>
    /// The application's data: App_Data/Data.xml, copied from the shipped App_Data/Seed.xml at first
    /// start. Callers change it under a lock on Sync and write it back with Save.
    /// </summary>
    public static class DataStore
    {
        public static readonly object Sync = new object();

        private static XDocument document;

        private static string DataPath
        {
            get { return HostingEnvironment.MapPath("~/App_Data/Data.xml"); }
        }

        public static XElement Root
        {
            get
            {
                lock (Sync)
                {
                    if (document == null)
                    {
                        if (!File.Exists(DataPath))
                            File.Copy(HostingEnvironment.MapPath("~/App_Data/Seed.xml"), DataPath);
                        document = XDocument.Load(DataPath);
                    }
                    return document.Root;
                }
            }
        }

        /// <summary>The element of the collection (users, virtualMachines, ...) with that id, or null.</summary>
        public static XElement Find(string collection, int id)
        {
            return Root.Element(collection).Elements().FirstOrDefault(e => (int)e.Attribute("id") == id);
        }

        public static void Save()
        {
            lock (Sync)
            {
                document.Save(DataPath);
            }
        }
    }
}
