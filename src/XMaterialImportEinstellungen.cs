using System;
using System.Runtime.InteropServices;

namespace NORVARIX
{
    /// <summary>
    /// Settings entry point exposed through COM.
    /// </summary>
    [Guid("521120C5-FE02-4BD8-BAFE-83AC9FA0E9BC")]
    public class XMaterialImportEinstellungen : _XMaterialImportEinstellungen
    {
        public void ShowDialog()
        {
        }
    }
}
