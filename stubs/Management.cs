// Stand-in for System.Management (WMI), which Mono doesn't implement: the query
// "SELECT * FROM Win32_Printer" is answered with the printers that
// System.Drawing.Printing.PrinterSettings.InstalledPrinters lists (under Mono, the CUPS printers).
using System.Collections.Generic;
using System.Drawing.Printing;

namespace System.Management
{
    public class ManagementScope
    {
        public ManagementScope(string path)
        {
        }

        public void Connect()
        {
        }
    }

    public class ManagementObjectSearcher : ComponentModel.Component
    {
        private string query;

        public ManagementObjectSearcher(string query)
        {
            this.query = query;
        }

        public ManagementObjectCollection Get()
        {
            if (!query.EndsWith("Win32_Printer", StringComparison.OrdinalIgnoreCase))
                throw new NotSupportedException(query);
            ManagementObjectCollection objects = new ManagementObjectCollection();
            foreach (string name in PrinterSettings.InstalledPrinters)
                objects.Add(new ManagementObject(name));
            return objects;
        }
    }

    // Holds no WMI enumerator here, so Dispose has nothing to release.
    public class ManagementObjectCollection : List<ManagementObject>, IDisposable
    {
        public void Dispose()
        {
        }
    }

    public class ManagementObject : ComponentModel.Component
    {
        private string name;

        public ManagementObject(string name)
        {
            this.name = name;
        }

        public object this[string property]
        {
            get { return property == "Name" ? name : null; }
        }
    }
}
