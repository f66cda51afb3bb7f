/*
 * Checks for a newer release: CheckForUpdate reads the released version (plain text such as
 * "1.2.0.0") from Url and compares it with the file version of the running program. A server that
 * cannot be reached or answers no version throws; the caller catches it.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Reflection;

namespace ProjectManagerUI
{
    public class UpdateManager
    {
        private string _url;

        /// <summary>
        /// Where the released version is read from.
        /// </summary>
        public string Url
        {
            get { return _url; }
            set { _url = value; }
        }

        public UpdateResults CheckForUpdate()
        {
            string released;
            using (WebClient client = new WebClient())
            {
                released = client.DownloadString(_url);
            }

            FileVersionInfo info = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
            UpdateResults results = new UpdateResults();
            results.FileVersion = new Version(info.FileVersion);
            results.CurrentVersion = new Version(released.Trim());

            int compare = results.FileVersion.CompareTo(results.CurrentVersion);
            if (compare > 0)
                results.Result = ResultType.RunningBetaVersion;
            else if (compare == 0)
                results.Result = ResultType.CurrentVersion;
            else
                results.Result = ResultType.OlderVersion;

            return results;
        }
    }
}
