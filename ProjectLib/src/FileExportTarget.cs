using System.IO;

namespace ProjectLib
{
	/// <summary>
	/// This class is the IExportTarget that writes exported project data to a file.
	/// </summary>
	public class FileExportTarget : IExportTarget
    {
        private string _fileName;   ///< The filename to write to

        /// <summary>
        /// Target output file name
        /// </summary>
        public string FileName
        {
            get { return _fileName; }
            set { _fileName = value; }
        }

        /// <summary>
        /// The export function created a text file for the given string
        /// </summary>
        /// <param name="export"></param>
        /// <returns></returns>
        public object ReceiveExport(object export)
        {
            string data = export as string;
            TextWriter writer = File.CreateText(_fileName);
            try
            {
                writer.Write(data);
                writer.Flush();
            }
            finally
            {
                writer.Close();
            }
            return export;
        }
    }
}
