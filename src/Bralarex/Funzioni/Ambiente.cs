/*
 * Reports facts about the running machine and application as strings: the operating system,
 * platform and version, the machine name, the startup folder and executable path, the primary
 * screen size, the user's domain and name, the current culture, the logical drives and the
 * documents folder. Each public method reads its value fresh from Environment, Application or
 * SystemInformation on every call, so no state is kept between calls. RisoluzioneVideo and Dischi
 * hand off to the private helpers GetScreenResolution and TrovaDrivers, which do the actual
 * lookup.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Bralarex.Funzioni.INIFiles;

namespace Bralarex.Funzioni
{
    /// <summary>
    /// CLASSE AMBIENTE
    /// </summary>
    public class Ambiente
    {
        public Ambiente()
        {
        }

        /// <summary>
        /// Sistema Operativo
        /// </summary>
        public string SistemaOperativo()
        {
            // OSVersion.ToString joins the platform name and the version into one descriptive
            // string.
            return Environment.OSVersion.ToString();
        }

        /// <summary>
        /// Piattaforma
        /// </summary>
        public string Piattaforma()
        {
            // Gives the enum member name of the platform, such as "Win32NT", rather than a number.
            return Environment.OSVersion.Platform.ToString();
        }

        /// <summary>
        /// VersioneSistemaOperativo
        /// </summary>
        public string VersioneSistemaOperativo()
        {
            // Dotted numeric form, major.minor.build.revision.
            return Environment.OSVersion.Version.ToString();
        }

        /// <summary>
        /// NomeComputer
        /// </summary>
        public string NomeComputer()
        {
            return Environment.MachineName.ToString();
        }

        /// <summary>
        /// DirectoryEsecuzione
        /// </summary>
        public string DirectoryEsecuzione()
        {
            // Folder of the executable only; EseguibileApplicazione below returns the full path
            // including the file name.
            return Application.StartupPath.ToString();
        }

        /// <summary>
        /// EseguibileApplicazione
        /// </summary>
        public string EseguibileApplicazione()
        {
            return Application.ExecutablePath.ToString();
        }

        /// <summary>
        /// RisoluzioneVideo
        /// </summary>
        public string RisoluzioneVideo()
        {
            // Size.ToString gives the form "{Width=1920, Height=1080}", not a bare "1920x1080".
            return GetScreenResolution().ToString();
        }

        /// <summary>
        /// Dominio
        /// </summary>
        public string Dominio()
        {
            // Domain is read only on NT-family platforms; on any other PlatformID an empty string
            // is returned without querying Environment.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                return Environment.UserDomainName.ToString();
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Utente
        /// </summary>
        public string Utente()
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                return Environment.UserName.ToString();
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Cultura
        /// </summary>
        public string Cultura()
        {
            // Culture name such as "it-IT"; the invariant culture yields an empty name.
            return System.Globalization.CultureInfo.CurrentCulture.Name;
        }

        /// <summary>
        /// Recupera Nomi Unita Disco
        /// </summary>
        public string Dischi()
        {
            return TrovaDrivers();
        }

        /// <summary>
        /// RecuperaDirectoryDocumenti
        /// </summary>
        public string DirectoryDocumenti()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        }

        /// <summary>
        /// Recupera la Risoluzione Video
        /// </summary>
        private Size GetScreenResolution()
        {
            Size sRisoluzione = default(Size);
            // Covers the primary monitor only, not the combined area of several screens.
            sRisoluzione = SystemInformation.PrimaryMonitorSize;
            return sRisoluzione;
        }

        /// <summary>
        /// Recupera Nomi Unita Disco
        /// </summary>
        private string TrovaDrivers()
        {
            string[] sDischi;
            int iContatore = 0;
            // Starts as null, so if GetLogicalDrives returns no entries the loop is skipped and
            // null, not an empty string, is returned.
            string sNomeDischi = null;
            sDischi = Environment.GetLogicalDrives();
            while (iContatore < sDischi.Length)
            {
                // Each drive root is followed by a space, so the result keeps a trailing space,
                // e.g. "C:\ D:\ ".
                sNomeDischi = sNomeDischi + sDischi[iContatore].ToString() + " ";
                iContatore += 1;
            }
            return sNomeDischi;
        }
    }
}
