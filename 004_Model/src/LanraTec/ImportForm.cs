using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace ImportFatturePassiveGUI
{
    /// <summary>
    /// Picker of the received invoices (XML files) of a folder to import; Show() returns the chosen files.
    /// </summary>
    public class ImportForm : Form
    {
        private readonly CheckedListBox _files = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };

        public ImportForm(string dir)
        {
            Text = "Importa fatture passive";
            Width = 600;
            Height = 400;
            var ok = new Button { Text = "Importa", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            Controls.Add(_files);
            Controls.Add(ok);
            AcceptButton = ok;
            foreach (var f in Directory.GetFiles(dir).Where(f => f.EndsWith(".xml", System.StringComparison.OrdinalIgnoreCase)).OrderBy(f => f))
            {
                _files.Items.Add(f, true);
            }
        }

        /// <summary>Shows the picker and returns the checked files (none when closed without confirming).</summary>
        public new List<string> Show()
        {
            if (ShowDialog() != DialogResult.OK)
            {
                return new List<string>();
            }
            return _files.CheckedItems.Cast<string>().ToList();
        }
    }
}
