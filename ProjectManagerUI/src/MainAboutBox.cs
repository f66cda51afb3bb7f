/*
 * The About box of the Help menu: shows the program's name and the version of the running file.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using MiroZa;

namespace ProjectManagerUI
{
    public partial class MainAboutBox : Form
    {
        public MainAboutBox()
        {
            InitializeComponent();
            Localizer.Instance.TranslateControls(this);

            FileVersionInfo info = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
            this.Text = String.Format(Localizer.Instance.Translate("About {0}"), info.ProductName);
            this.labelProductName.Text = info.ProductName;
            this.labelVersion.Text = String.Format(Localizer.Instance.Translate("Version {0}"), info.FileVersion);
        }
    }
}
