/*
 * Downloads one file from a remote base URL into a local folder and passes version comparisons on
 * to a VersioneBralarex instance. The URL and LocalPath setters append a trailing separator, so
 * ScaricaFile can join base and file name by plain concatenation. The four-argument constructor
 * chains to the parameterless one first, so VM exists before any comparison. A SendMessage event
 * is declared together with the OnSendMessage helper that raises it.
 */
using System;
using System.Net;

namespace Bralarex.Funzioni
{
    public delegate void SendMessageEventHandler(object sender, SendMessageEventArgs e);
    public class VersionControllerRemoto
    {
        #region Class Member Declarations

        private string mUrl;
        private string mLocalPath;
        private string mLocalFileName;
        private string mRemoteFileName;

        #endregion

        #region Class Properties
        /// <summary>
        /// Percorso del file
        /// </summary>
        public string URL
        {
            get
            {
                return mUrl;
            }
            set
            {
                mUrl = value;
                // Adds a trailing slash, e.g. "x/upd" becomes "x/upd/"; assigning null throws a
                // NullReferenceException at EndsWith.
                if (!mUrl.EndsWith("/"))
                {
                    mUrl += "/";
                }
            }
        }

        /// <summary>
        /// Percorso locale
        /// </summary>
        public string LocalPath
        {
            get
            {
                return mLocalPath;
            }
            set
            {
                mLocalPath = value;
                // Adds a trailing backslash, e.g. "D:\Data" becomes "D:\Data\"; null throws here
                // as well.
                if (!mLocalPath.EndsWith("\\"))
                {
                    mLocalPath += "\\";
                }
            }
        }

        /// <summary>
        /// Nome file locale
        /// </summary>
        public string LocalFileName
        {
            get
            {
                return mLocalFileName;
            }
            set
            {
                mLocalFileName = value;
            }
        }

        /// <summary>
        /// Nome file remoto
        /// </summary>
        public string RemoteFileName
        {
            get
            {
                return mRemoteFileName;
            }
            set
            {
                mRemoteFileName = value;
            }
        }

        #endregion

        #region Property

        public event SendMessageEventHandler SendMessage;
        private void OnSendMessage(SendMessageEventArgs e)
        { if (SendMessage != null) SendMessage(this, e); }
        #endregion

        VersioneBralarex VM = null;

        public VersionControllerRemoto()
        {
            VM = new VersioneBralarex();
        }

        public VersionControllerRemoto(string url, string localPath, string localFilename, string remoteFileName) :
            this()
        {
            URL = url;
            LocalFileName = localFilename;
            RemoteFileName = remoteFileName;
            // Assigned through the properties so the separator rules above apply to constructor
            // arguments too.
            LocalPath = localPath;
        }

        /// <summary>
        /// return array of int for versions
        /// </summary>
        private int[] ReadVersion(string versione)
        {
            // Parsing is handed to VM; this class adds no logic of its own.
            return VM.ReadVersion(versione);
        }

        public bool IsToUpdate(string versioneServer, string versioneClient)
        {
            return VM.IsToUpdate(versioneServer, versioneClient);
        }

        public bool ScaricaFile()
        {
            WebClient wc = new WebClient();
            // Blocks until the download ends; network or file errors are thrown to the caller, so
            // true only means the call returned.
            wc.DownloadFile(URL + mRemoteFileName, mLocalPath + mLocalFileName);
            return true;
        }
    }
}
