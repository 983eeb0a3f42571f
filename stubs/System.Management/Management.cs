// Stand-in for the framework's System.Management (WMI), which Mono does not implement. It holds only
// what Multi-Wipe calls, and answers from the disk images in the folder named by DISK_IMAGES: the
// file PHYSICALDRIVE<n> is physical drive n, its length the drive's size; drive n holds one
// partition, and that partition the logical disk (char)('C' + n) + ":".
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace System.Management
{
    public class ManagementException : Exception
    {
        public ManagementException(string message) : base(message) { }
    }

    public class ManagementObject
    {
        private readonly Dictionary<string, object> properties;
        private readonly Dictionary<string, List<ManagementObject>> related = new Dictionary<string, List<ManagementObject>>(StringComparer.OrdinalIgnoreCase);

        internal ManagementObject(Dictionary<string, object> properties)
        {
            this.properties = properties;
        }

        // A property the stand-in does not hold reads as null.
        public object this[string propertyName]
        {
            // An unknown name gives null in this stub, where the System.Management indexer throws
            // a ManagementException.
            get
            {
                object value;
                properties.TryGetValue(propertyName, out value);
                return value;
            }
        }

        public ManagementObjectCollection GetRelated(string relatedClass)
        {
            List<ManagementObject> objects;
            return new ManagementObjectCollection(related.TryGetValue(relatedClass, out objects) ? objects : new List<ManagementObject>());
        }

        internal void AddRelated(string relatedClass, ManagementObject other)
        {
            if (!related.ContainsKey(relatedClass))
                related[relatedClass] = new List<ManagementObject>();
            related[relatedClass].Add(other);
        }

        // Instances of a class, matched without regard to case as WMI does.
        internal static List<ManagementObject> Instances(string className)
        {
            var drives = new List<ManagementObject>();
            var partitions = new List<ManagementObject>();
            foreach (var image in DiskImages())
            {
                uint index = image.Key;
                string letter = (char)('C' + index) + ":";
                drives.Add(new ManagementObject(new Dictionary<string, object>
                {
                    { "Name", @"\\.\PHYSICALDRIVE" + index },
                    { "DeviceID", @"\\.\PHYSICALDRIVE" + index },
                    { "Index", index },
                    { "Model", "Disk Image" },
                    { "Size", (ulong)image.Value },
                    { "BytesPerSector", 512u }
                }));
                var partition = new ManagementObject(new Dictionary<string, object> { { "DiskIndex", index } });
                var logicalDisk = new ManagementObject(new Dictionary<string, object> { { "Name", letter } });
                partition.AddRelated("Win32_LogicalDisk", logicalDisk);
                partitions.Add(partition);
            }
            switch (className.ToLowerInvariant())
            {
                case "win32_diskdrive": return drives;
                case "win32_diskpartition": return partitions;
                default: throw new ManagementException("Invalid class " + className);
            }
        }

        // Drive index and size of each image, in disk order.
        private static SortedDictionary<uint, long> DiskImages()
        {
            var images = new SortedDictionary<uint, long>();
            string folder = Environment.GetEnvironmentVariable("DISK_IMAGES");
            if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder))
                return images;
            foreach (string path in Directory.GetFiles(folder, "PHYSICALDRIVE*"))
            {
                uint index;
                if (uint.TryParse(Path.GetFileName(path).Substring("PHYSICALDRIVE".Length), out index))
                    images[index] = new FileInfo(path).Length;
            }
            return images;
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementObject> objects;

        internal ManagementObjectCollection(List<ManagementObject> objects)
        {
            this.objects = objects;
        }

        public int Count
        {
            get { return objects.Count; }
        }

        public IEnumerator GetEnumerator()
        {
            return objects.GetEnumerator();
        }
    }

    public class ManagementClass
    {
        private readonly string className;

        public ManagementClass(string path)
        {
            // The whole argument is taken as the class name, so a path with a namespace, which the
            // library accepts, makes GetInstances throw as an invalid class here.
            className = path;
        }

        public ManagementObjectCollection GetInstances()
        {
            return new ManagementObjectCollection(ManagementObject.Instances(className));
        }
    }

    public class ManagementObjectSearcher
    {
        private readonly string query;

        public ManagementObjectSearcher(string queryString)
        {
            query = queryString;
        }

        public ManagementScope Scope { get; set; }

        // Answers "SELECT ... FROM <class>" with every instance of the class.
        public ManagementObjectCollection Get()
        {
            // Only the word after FROM counts: a WHERE clause is ignored here, where WMI would
            // filter the instances by it.
            string[] words = query.Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            int from = Array.FindIndex(words, w => w.Equals("from", StringComparison.OrdinalIgnoreCase));
            if (from < 0 || from + 1 >= words.Length)
                throw new ManagementException("Invalid query " + query);
            return new ManagementObjectCollection(ManagementObject.Instances(words[from + 1]));
        }
    }

    public class ManagementPath
    {
        public string Path { get; set; }
    }

    public class ConnectionOptions
    {
        public string Username { get; set; }
        public string Password { get; set; }
    }

    // Only the local machine's images are listed, so a scope changes nothing.
    public class ManagementScope
    {
        public ManagementScope(ManagementPath path, ConnectionOptions options) { }
    }
}
