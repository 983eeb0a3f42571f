/*
 * Reads the disk drives reported by the WMI Win32_DiskDrive class, either locally or on a named
 * remote machine, into instances of this same class. The constructors set the target machine and
 * credentials. GetList then builds a searcher and lets ConfigureScope point it at the remote
 * namespace when needed. It copies each result's properties into a new instance's public fields by
 * matching field names, with ConvertValue turning each raw WMI value into the field's type.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Reflection;
namespace Multi_Wipe_Version_0._4
{
    public class Win32_DiskDrive
    {
        //Public Variables.
        public short Availability;
        public int BytesPerSector;
        public string CompressionMethod;
        public long DefaultBlockSize;
        public string Description;
        public string DeviceID;
        public bool ErrorCleared;
        public string ErrorDescription;
        public string ErrorMethodology;
        public int Index;
        public DateTime InstallDate;
        public string InterfaceType;
        public string Manufacturer;
        public long MaxBlockSize;
        public long MaxMediaSize;
        public bool MediaLoaded;
        public string MediaType;
        public long MinBlockSize;
        public string Model;
        public string Name;
        public bool NeedsCleaning;
        public int NumberOfMediaSupported;
        public int Partitions;
        public string PNPDeviceID;
        public bool PowerManagementSupported;
        public int SCSIBus;
        public short SCSILogicalUnit;
        public short SCSIPort;
        public short SCSITargetId;
        public int SectorsPerTrack;
        public long Signature;
        public long Size;
        public string Status;
        public short StatusInfo;
        public long TotalCylinders;
        public int TotalHeads;
        public long TotalSectors;
        public long TotalTracks;
        public int TracksPerCylinder;

        //Private Variables.
        private string _userName = "";
        private string _password = "";
        private string _machineName = "";

        /// <summary>
        /// Leaves the machine name empty, so ConfigureScope keeps the local scope and supplies no
        /// credentials; GetList creates its result objects with this constructor.
        /// </summary>
        public Win32_DiskDrive() { }
        public Win32_DiskDrive(string userName, string password)
        {
            _userName = userName;
            _password = password;
            // "." stands for the local machine, which keeps the default scope: WMI refuses
            // credentials on local connections.
            _machineName = ".";
        }
        /// <summary>
        /// Targets the named machine; the name may be given with or without leading backslashes.
        /// </summary>
        public Win32_DiskDrive(string machineName, string userName, string password)
        {
            _machineName = machineName;
            _userName = userName;
            _password = password;
        }
        public List<Win32_DiskDrive> GetList()
        {
            string query = "Select * From Win32_DiskDrive";

            ManagementObjectSearcher searcher =
                new ManagementObjectSearcher(query);
            ConfigureScope(searcher);
            var driveList = new List<Win32_DiskDrive>();
            // Get runs the query against whatever scope ConfigureScope set, so the scope has to be
            // configured before this loop starts.
            foreach (ManagementObject queryObj in searcher.Get())
            {
                var drive = new Win32_DiskDrive();
                // GetFields returns only the public fields, so the private connection settings are
                // never filled from the query and keep their empty defaults in each result object.
                FieldInfo[] properties = GetType().GetFields();
                for (int i = 0; i < properties.Length; i++)
                {
                    FieldInfo property = properties[i];
                    property.SetValue(drive, ConvertValue(queryObj[property.Name], property.FieldType));
                }
                driveList.Add(drive);
            }
            return driveList;
        }
        private void ConfigureScope(ManagementObjectSearcher searcher)
        {
            // A remote machine name gets its own scope; the local machine ("" or ".") keeps the
            // searcher's default local scope. Credentials are applied only when a non-blank user
            // name is given; otherwise the current user's are used.
            if (!string.IsNullOrEmpty(_machineName) && _machineName != ".")
            {
                var path = new ManagementPath();

                // TrimStart accepts the machine name with or without leading backslashes, so
                // "\\\\host" and "host" give the same path.
                path.Path = string.Format(@"\\{0}\root\cimv2", _machineName.TrimStart('\\'));

                var options = new ConnectionOptions();
                // The password may be an empty string; only a null value or a blank user name
                // leaves the current user's credentials in place.
                if (_userName != null && _password != null && _userName.Trim().Length > 0)
                {
                    options.Username = _userName;
                    options.Password = _password;
                }

                var scope = new ManagementScope(path, options);
                searcher.Scope = scope;
            }
        }
        /// <summary>
        /// Converts a raw WMI value to the given field type; a null value, or a type not handled
        /// below, gives null.
        /// </summary>
        private object ConvertValue(object value, Type type)
        {
            if (value != null)
            {
                if (type == typeof(DateTime))
                {
                    var dmtf = value.ToString();
                    // DMTF datetimes take the form yyyyMMddHHmmss.ffffff followed by a signed
                    // minute offset. Keeping only the part before the dot drops the fraction and
                    // the offset, so the parsed result gets no time zone adjustment.
                    dmtf = dmtf.Substring(0, dmtf.IndexOf("."));
                    return DateTime.ParseExact(dmtf, "yyyyMMddHHmmss", null);
                }
                else if (type == typeof(long))
                    return Convert.ToInt64(value);
                else if (type == typeof(int))
                    return Convert.ToInt32(value);
                else if (type == typeof(short))
                    return Convert.ToInt16(value);
                else if (type == typeof(bool))
                    return Convert.ToBoolean(value);
                else if (type == typeof(string))
                {
                    return value.ToString();
                }
            }
            return null;
        }
    }
}
