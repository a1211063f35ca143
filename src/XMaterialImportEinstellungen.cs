using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace NORVARIX
{
    /// <summary>
    /// Settings entry point exposed through COM.
    /// </summary>
    [Guid("521120C5-FE02-4BD8-BAFE-83AC9FA0E9BC")]
    public class XMaterialImportEinstellungen : _XMaterialImportEinstellungen
    {
        /// <summary>
        /// Shows, modal, what a new XSettings resolves: version, environment folders and every
        /// catalogue file. Nothing is saved.
        /// </summary>
        public void ShowDialog()
        {
            using (Form form = new Form())
            {
                PropertyGrid grid = new PropertyGrid();
                grid.Dock = DockStyle.Fill;
                grid.SelectedObject = new XSettings();
                form.Text = "NORVARIX";
                form.Size = new System.Drawing.Size(600, 500);
                form.StartPosition = FormStartPosition.CenterScreen;
                form.Controls.Add(grid);
                form.ShowDialog();
            }
        }
    }
}
