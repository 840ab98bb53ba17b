// Stand-in for the hardware library's OPOS devices (HardwareOPOS prints each call), for the
// Windows loader calls of kernel32 (LibCashDrawer, on dlopen/dlsym/dlclose, because Mono maps
// kernel32 to itself and has no LoadLibrary) and for the G615 cash drawer library's delegate types.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace FrontHardwareLib
{
    public delegate void C615CD_Initial_CallBack();

    public delegate void C615CD_Set1stCashDrawer_CallBack(ref bool bHigh);

    public delegate void C615CD_Release_CallBack();

    public static class HardwareOPOS
    {
        public static void ClaimPoleDisplay(int device)
        {
            Console.WriteLine("ClaimPoleDisplay " + device);
        }

        public static void SendPoleDiplayText(int device, string line1, string line2)
        {
            Console.WriteLine("SendPoleDiplayText " + device + " " + line1 + " | " + line2);
        }

        public static void ReleaseClaimPoleDisplay(int device)
        {
            Console.WriteLine("ReleaseClaimPoleDisplay " + device);
        }

        public static void ClaimCashDrawer(int device)
        {
            Console.WriteLine("ClaimCashDrawer " + device);
        }

        public static void SendCmdOpenCashDrawer(int device)
        {
            Console.WriteLine("SendCmdOpenCashDrawer " + device);
        }

        public static void ReleaseClaimCashDrawer(int device)
        {
            Console.WriteLine("ReleaseClaimCashDrawer " + device);
        }
    }

    public static class LibCashDrawer
    {
        private static readonly List<IntPtr> libraries = new List<IntPtr>();

        [DllImport("libdl.so.2")]
        private static extern IntPtr dlopen(string fileName, int flags);

        [DllImport("libdl.so.2")]
        private static extern IntPtr dlsym(IntPtr library, string name);

        [DllImport("libdl.so.2")]
        private static extern int dlclose(IntPtr library);

        // Like Windows, a bare file name is looked for in the program's folder.
        public static int LoadLibrary(string fileName)
        {
            IntPtr library = dlopen(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName), 2);
            if (library == IntPtr.Zero)
            {
                return 0;
            }
            // A slot that FreeLibrary emptied is used again.
            int index = libraries.IndexOf(IntPtr.Zero);
            if (index < 0)
            {
                libraries.Add(library);
                return libraries.Count;
            }
            libraries[index] = library;
            return index + 1;
        }

        public static bool FreeLibrary(int hModule)
        {
            IntPtr library = libraries[hModule - 1];
            libraries[hModule - 1] = IntPtr.Zero;
            return dlclose(library) == 0;
        }

        public static IntPtr GetProcAddress(int hModule, string procName)
        {
            return dlsym(libraries[hModule - 1], procName);
        }
    }
}
