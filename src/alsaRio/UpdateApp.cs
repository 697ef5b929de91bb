/*
 * Checks a remote server for a newer build of the running executable, downloads it as a gzip file
 * and stages it as a ".New.exe" beside the current one. StartUpdateApp runs the work on a
 * BackgroundWorker. DoWork fills the static version strings, newExeFileName and hasUpdated, which
 * RunWorkerCompleted then reads to offer starting the new build. The static isUpdating flag is set
 * before the worker starts and cleared only when it completes, so only one check runs at a time.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics;
using System.Net;
using System.IO.Compression;

namespace alsaRio
{
    class UpdateApp
    {
        public static bool hasUpdated = false;
        public static bool isUpdating = false;
        /// <summary>
        /// Base address for both the version text file and the gzip package of the running
        /// executable.
        /// </summary>
        public static string downloadRemotePath = "https://www.updates.example/download/";

        public static string originalFileVersion = "";
        public static string remoteFileVersion = "";

        public static DateTime lastUpdated;
        public static DateTime lastCheckUpdated;


        public static BackgroundWorker bwUpdate;

        public static string newExeFileName;


        public static void StartUpdateApp(bool forceUpdate = false)
        {
            // Runs only when auto-update is on or the caller forces it, and no earlier check is
            // still running.
            if ((Program.isAutoUpdate || forceUpdate) && !isUpdating)
            {
                isUpdating = true;
                bwUpdate = new BackgroundWorker();
                bwUpdate.WorkerReportsProgress = true;

                bwUpdate.DoWork += (s, e) =>
                {
                    try
                    {
                        // The timestamp suffix keeps the names of the download, temp and backup
                        // files distinct on each run.
                        string tempStr = "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss");

                        string originalFilePath = Application.ExecutablePath;
                        originalFileVersion = FileVersionInfo.GetVersionInfo(originalFilePath).FileVersion;

                        string remoteVersionInfoPath = downloadRemotePath + Path.GetFileName(originalFilePath) + ".txt";
                        // For an executable named alsaRio.exe, the version file is
                        // "alsaRio.exe.txt" and the package is "app_alsaRio.gzip". The local copy
                        // is saved under a relative path, so it lands in the current working
                        // directory.
                        string remoteFilePath = downloadRemotePath + "app_" + Path.GetFileName(originalFilePath).Replace(".exe", "") + ".gzip";
                        string newFilePath = "app_" + Path.GetFileName(originalFilePath).Replace(".exe", "") + tempStr + ".gzip";
                        string newExeTempFilePath = originalFilePath + tempStr + ".Temp";

                        // Only over HTTPS, so the server is verified and the downloaded program arrives unchanged.
                        if (!remoteFilePath.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
                            throw new Exception("Adresa za nove verzije (UpdatePath) mora početi sa https://.");

                        WebClient client = new WebClient();

                        remoteFileVersion = client.DownloadString(remoteVersionInfoPath);
                        if (remoteFileVersion.Length > 0 && remoteFileVersion.Length < 20 && originalFileVersion.Length > 0 && new Version(remoteFileVersion) > new Version(originalFileVersion))
                        {
                            client.DownloadFile(remoteFilePath, newFilePath);

                            if (File.Exists(newFilePath))
                            {
                                ExtractFileFromZip(newFilePath, newExeTempFilePath);

                                if (File.Exists(newExeTempFilePath))
                                {
                                    if (File.Exists(originalFilePath))
                                    {
                                        // Keeps a timestamped backup of the running executable
                                        // before the new build is staged.
                                        File.Copy(originalFilePath, originalFilePath + tempStr + ".bak", true);
                                    }

                                    // The running executable is not overwritten; the new build
                                    // sits beside it, for example alsaRio.New.exe.
                                    newExeFileName = originalFilePath.Replace(".exe", "") + ".New.exe";
                                    File.Copy(newExeTempFilePath, newExeFileName, true);
                                    File.Delete(newExeTempFilePath);
                                    lastUpdated = DateTime.Now;
                                    hasUpdated = true;
                                }

                                // The downloaded gzip is removed whether or not extraction
                                // produced a file.
                                File.Delete(newFilePath);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Clears the flag so RunWorkerCompleted offers no install after a failed
                        // step.
                        hasUpdated = false;
                        MessageBox.Show("Greška prilikom preuzimanja nove verzije.\nTekst greške: " + ex.Message);
                    }
                };

                bwUpdate.RunWorkerCompleted += (s, e) =>
                {
                    if (hasUpdated)
                    {
                        Version originalFileVer = new Version(originalFileVersion);
                        Version remoteFileVer = new Version(remoteFileVersion);

                        DateTime oldDate = new DateTime(2000, 1, 1);
                        // Treats Build as days and Revision as two-second steps from the start of
                        // 2000. For example, revision 21600 adds 43200 seconds, which is 12:00:00
                        // on the day given by Build.
                        oldDate = oldDate.AddDays(originalFileVer.Build);
                        oldDate = oldDate.AddSeconds(originalFileVer.Revision * 2);

                        DateTime remDate = new DateTime(2000, 1, 1);
                        remDate = remDate.AddDays(remoteFileVer.Build);
                        remDate = remDate.AddSeconds(remoteFileVer.Revision * 2);


                        // When the first two arguments are "service" and "start", the prompt is
                        // skipped and the new build starts at once.
                        if ((Program.originalArgs.Length > 1 && Program.originalArgs[0].Equals("service") && Program.originalArgs[1].Equals("start"))
                            || MessageBox.Show("Preuzeta je nova verzija programa.\nVerzija " + originalFileVersion + " (" + oldDate.ToString("dd.MM.yyyy HH:mm:ss") + ") će biti unapređena u\n" + remoteFileVersion + " (" + remDate.ToString("dd.MM.yyyy HH:mm:ss") + ") prilikom sledećeg pokretanja programa.\nDa li želite da instalirate novu verziju odmah?", "Potvrda instalacije nove verzije odmah?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            var args = "";
                            // Quotes each original argument so that arguments containing spaces
                            // reach the new process intact.
                            for (var param = 0; param < Program.originalArgs.Length; param++)
                                args = args + "\"" + Program.originalArgs[param] + "\" ";

                            Process.Start(newExeFileName, args);
                            Application.Exit();
                        }
                    }

                    // Runs after every completed check, successful or not, so a new check can
                    // start again.
                    lastCheckUpdated = DateTime.Now;
                    isUpdating = false;
                };

                bwUpdate.RunWorkerAsync();
            }
            else if (isUpdating)
                MessageBox.Show("Već je pokrenuta provera nove verzije.");
        }

        public static void AddFileToZip(string zip, string file)
        {
            // Compresses a single file into a gzip file, the reverse of ExtractFileFromZip.
            // Closing the gzip stream first writes its final block before the target file is
            // closed.
            FileStream fileToBeZippedAsStream = File.OpenRead(file);
            FileStream gzipTargetAsStream = File.Create(zip);
            GZipStream gzipStream = new GZipStream(gzipTargetAsStream, CompressionMode.Compress);
            fileToBeZippedAsStream.CopyTo(gzipStream);
            gzipStream.Close();
            fileToBeZippedAsStream.Close();
            gzipTargetAsStream.Close();
        }

        public static void ExtractFileFromZip(string zip, string file)
        {
            // Decompresses the whole gzip file into a newly created file. Any existing file at
            // that path is overwritten.
            using (FileStream gzipFileAsStream = File.OpenRead(zip))
            using (FileStream decompressedFileAsStream = File.Create(file))
            using (GZipStream decompressionStream = new GZipStream(gzipFileAsStream, CompressionMode.Decompress))
                decompressionStream.CopyTo(decompressedFileAsStream);
        }
    }
}
