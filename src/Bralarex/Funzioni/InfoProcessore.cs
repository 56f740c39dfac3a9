/*
 * InfoProcessore is an empty class; the processor queries live in Win32Api, which calls the
 * kernel32 GetSystemInfo function through P/Invoke. Each public method builds a fresh SYSTEM_INFO,
 * fills it with a new native call and returns a single field formatted as a string, so nothing is
 * cached between calls. The numbers are returned raw, without turning codes into names.
 */
using System;
using System.Runtime.InteropServices;

namespace Bralarex.Funzioni
{
    /// <summary>
    /// CLASSE INFO PROCESSORE
    /// </summary>
    public class InfoProcessore
    {
        public InfoProcessore()
        {
        }
    }

    public class Win32Api
    {
        /// <summary>
        /// Fields use the default sequential layout and must keep the native structure's order and
        /// sizes, since the struct is passed by reference; reordering or changing a type would
        /// shift every field read after it. The IntPtr fields change size with process bitness.
        /// </summary>
        private struct SYSTEM_INFO
        {
            public short ProcessorArchitecture;
            public short Reserved;
            public int PageSize;
            public IntPtr MinAppAddress;
            public IntPtr MaxAppAddress;
            public IntPtr ActiveProcMask;
            public int NumberOfProcessors;
            public int ProcessorType;
            public int AllocGranularity;
            public short ProcessorLevel;
            public short ProcessorRevision;
        }

        /// <summary>
        /// The function returns nothing; its only output is what it writes into the struct passed
        /// by ref.
        /// </summary>
        [DllImport("KERNEL32.DLL", EntryPoint = "GetSystemInfo", CharSet = CharSet.Unicode, SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        private static extern void GetSystemInfo(ref SYSTEM_INFO Info);

        public Win32Api()
        {
        }

        /// <summary>
        /// Numero Processori
        /// </summary>
        public string NumeroProcessori()
        {
            SYSTEM_INFO sys_info = new SYSTEM_INFO();
            GetSystemInfo(ref sys_info);
            // The count as reported by GetSystemInfo, formatted as decimal text.
            return sys_info.NumberOfProcessors.ToString();
        }

        /// <summary>
        /// Tipo Processore
        /// </summary>
        public string TipoProcessore()
        {
            SYSTEM_INFO sys_info = new SYSTEM_INFO();
            GetSystemInfo(ref sys_info);
            // Raw ProcessorType integer as text; no mapping to a name is done.
            return sys_info.ProcessorType.ToString();
        }

        /// <summary>
        /// Architettura Processore
        /// </summary>
        public string ArchitetturaProcessore()
        {
            SYSTEM_INFO sys_info = new SYSTEM_INFO();
            GetSystemInfo(ref sys_info);
            // ProcessorArchitecture is a short code returned as its numeric text.
            return sys_info.ProcessorArchitecture.ToString();
        }

        /// <summary>
        /// Livello Processore
        /// </summary>
        public string LivelloProcessore()
        {
            SYSTEM_INFO sys_info = new SYSTEM_INFO();
            GetSystemInfo(ref sys_info);
            return sys_info.ProcessorLevel.ToString();
        }

        /// <summary>
        /// Revisione Processore
        /// </summary>
        public string RevisioneProcessore()
        {
            SYSTEM_INFO sys_info = new SYSTEM_INFO();
            GetSystemInfo(ref sys_info);
            return sys_info.ProcessorRevision.ToString();
        }
    }
}
