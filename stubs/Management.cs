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

    public class ManagementObjectSearcher
    {
        private string query;

        public ManagementObjectSearcher(string query)
        {
            this.query = query;
        }

        public IEnumerable<ManagementObject> Get()
        {
            if (!query.EndsWith("Win32_Printer", StringComparison.OrdinalIgnoreCase))
                throw new NotSupportedException(query);
            foreach (string name in PrinterSettings.InstalledPrinters)
                yield return new ManagementObject(name);
        }
    }

    public class ManagementObject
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
