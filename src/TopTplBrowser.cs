/*
 * Builds a modal list dialog for choosing a template file and keeps the chosen full path for the
 * caller to read after ShowDialog returns, which is how XAuftragsdatenImport.ShowTemplatesWindow
 * uses it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace NORVARIX
{
    /// <summary>
    /// Lists the CAD templates, the *.top files of the folder template under TOPGROUP, else under
    /// TOPCONFIG, by file name. OK or a double-click sets SelectedItem to the chosen file's full
    /// path and closes; Cancel leaves it "".
    /// </summary>
    public class TopTplBrowser : Form
    {
        private XSettings m_Settings = new XSettings();
        private ListBox m_ListBox = new ListBox();
        /// <summary>
        /// Holds full paths in the same order as the list box items, so a selected index indexes
        /// this list directly; sorting happens before the items are added so the two stay aligned.
        /// </summary>
        private List<string> m_Paths = new List<string>();
        private string m_SelectedItem = "";

        public string SelectedItem
        {
            get { return m_SelectedItem; }
        }

        public TopTplBrowser()
        {
            string folder = Path.Combine(m_Settings.TOPGROUP, "template");
            if (!Directory.Exists(folder))
                folder = Path.Combine(m_Settings.TOPCONFIG, "template");
            // When neither template folder exists the list stays empty, and OK or a double-click
            // then does nothing, since Choose needs a selection.
            if (Directory.Exists(folder))
            {
                m_Paths.AddRange(Directory.GetFiles(folder, "*.top"));
                m_Paths.Sort(StringComparer.OrdinalIgnoreCase);
            }
            foreach (string path in m_Paths)
                m_ListBox.Items.Add(Path.GetFileName(path));

            Button ok = new Button();
            ok.Text = "OK";
            // OK has no DialogResult of its own: Choose sets it, so pressing Enter with nothing
            // selected leaves the dialog open.
            ok.Click += delegate { Choose(); };
            Button cancel = new Button();
            cancel.Text = "Abbrechen";
            // Escape and the Cancel button close the modal dialog through DialogResult.Cancel
            // alone; no handler runs for them.
            cancel.DialogResult = DialogResult.Cancel;
            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.Dock = DockStyle.Bottom;
            buttons.FlowDirection = FlowDirection.RightToLeft;
            buttons.AutoSize = true;
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);

            m_ListBox.Dock = DockStyle.Fill;
            m_ListBox.DoubleClick += delegate { Choose(); };

            Text = "Vorlage wählen";
            StartPosition = FormStartPosition.CenterScreen;
            AcceptButton = ok;
            CancelButton = cancel;
            Controls.Add(m_ListBox);
            Controls.Add(buttons);
        }

        private void Choose()
        {
            if (m_ListBox.SelectedIndex < 0)
                return;
            m_SelectedItem = m_Paths[m_ListBox.SelectedIndex];
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
