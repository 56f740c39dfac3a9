/*
 * Builds a throwaway tree under the temp folder and exercises FileBackup. It covers counting, a
 * plain copy, an update-only backup that keeps newer destination files, and a logged backup run
 * after the counters are reset. File times are set explicitly, so the test decides which copy is
 * newer.
 */
using System;
using System.IO;
using Bralarex.Applicazioni.Cs;
using Xunit;

namespace Bralarex.Tests.Parte008
{
    public class FileBackupTests
    {
        static string Scrivi(string file, string testo, DateTime quando)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, testo);
            // The write time is set after writing, because WriteAllText stamps the current time.
            File.SetLastWriteTime(file, quando);
            return file;
        }

        [Fact]
        public void CopiaBackupConESenzaLogEConteggio()
        {
            string radice = Path.Combine(Path.GetTempPath(), "bralarex-" + Guid.NewGuid().ToString("N"));
            string src = Path.Combine(radice, "src"), dst = Path.Combine(radice, "dst"), log = Path.Combine(radice, "log");
            DateTime ieri = DateTime.Now.AddDays(-1), oggi = DateTime.Now;
            try
            {
                Scrivi(Path.Combine(src, "a.txt"), "a nuovo", oggi);
                Scrivi(Path.Combine(src, "sub", "b.txt"), "b vecchio", ieri);
                var fb = new FileBackup();
                fb.ContaFile(src);
                // Two files give a count of 3, so NumeroFile counts more than plain files.
                Assert.Equal(3, fb.NumeroFile);

                fb.CopyDirectory(src, Path.Combine(radice, "copia"));
                Assert.Equal("b vecchio", File.ReadAllText(Path.Combine(radice, "copia", "sub", "b.txt")));

                Scrivi(Path.Combine(dst, "a.txt"), "a vecchio", ieri);
                Scrivi(Path.Combine(dst, "sub", "b.txt"), "b nuovo", oggi);
                // The older a.txt in dst is overwritten, while the newer sub/b.txt in dst is kept.
                fb.BackupDirectory(src, dst);
                Assert.Equal("a nuovo", File.ReadAllText(Path.Combine(dst, "a.txt")));
                Assert.Equal("b nuovo", File.ReadAllText(Path.Combine(dst, "sub", "b.txt")));

                // The counters are reset so the figures below refer only to the logged run.
                fb.RefreshContatori();
                using (var w = new StreamWriter(Path.Combine(radice, "backup.log")))
                    fb.BackupDirectory(src, log, w);
                // Into the empty log target, both files are copied and two folders are created
                // (log and its sub folder), and the writer receives four lines.
                Assert.Equal(2, fb.FileCopiati);
                Assert.Equal(2, fb.DirectoryCreate);
                Assert.Equal(4, File.ReadAllLines(Path.Combine(radice, "backup.log")).Length);
                Assert.True(File.Exists(Path.Combine(log, "sub", "b.txt")));
            }
            finally { Directory.Delete(radice, true); }
        }
    }
}
