using System;
using System.Windows.Forms;

namespace ProjectManagerUI
{
    /// <summary>
    /// A plug-in's menu item (report, export or import) with the name the menus sort it by.
    /// </summary>
    public class PluginObject : IComparable
    {
        private string _name;
        private ToolStripMenuItem _item;

        public PluginObject(string name, ToolStripMenuItem item)
        {
            _name = name;
            _item = item;
        }

        public ToolStripMenuItem Item
        {
            get { return _item; }
        }

        public int CompareTo(object obj)
        {
            return String.Compare(_name, (obj as PluginObject)._name, StringComparison.CurrentCulture);
        }
    }
}
