using System;
using System.Diagnostics;
using System.IO;

namespace Bralarex.Tests.Support
{
    /// <summary>
    /// The repository's data/ambiente files for the tests. The XML classes read \data\ambiente\... from the drive
    /// root (with MONO_IOMAP=all: /data/ambiente), so Collega() points /data/ambiente at the repository's folder.
    /// </summary>
    public static class DatiAmbiente
    {
        public static string Radice
        {
            get
            {
                var d = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
                while (d != null && !File.Exists(Path.Combine(d.FullName, "Bralarex.csproj"))) d = d.Parent;
                return d.FullName;
            }
        }

        public static string Cartella => Path.Combine(Radice, "data", "ambiente");

        public static void Collega()
        {
            Directory.CreateDirectory("/data");
            Process.Start("ln", "-sfn \"" + Cartella + "\" /data/ambiente").WaitForExit();
        }
    }
}
