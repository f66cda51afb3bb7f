using System.IO;
using System.Windows.Forms;
using MiroZa;

namespace ProjectManagerUI {
	internal static class Program {
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[System.STAThread]
		static void Main() {
			// Assume that the dictionary we want is in the same place as
			// this executable, and always call it "dictionary.xml"
			var fileInfo = new FileInfo(Application.ExecutablePath);
			var dictionaryFilename = fileInfo.DirectoryName + "\\dictionary.xml";
			Localizer.Instance.Filename = dictionaryFilename;
			Localizer.Instance.LoadDictionary(dictionaryFilename);

			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

			SingleInstance.SingleApplication.Run(new ProjectMainForm());
		}
	}
}
