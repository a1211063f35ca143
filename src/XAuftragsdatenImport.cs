/*
 * Drives the CAD application for a COM client that fills in job data. It lets the user pick a
 * template and adds a document for it, lists the variables the document can take, writes values
 * into them as document properties, and saves or opens the document. Each method fetches the
 * application object anew by its CLSID and acts on whatever document is current at that moment.
 * The only state kept is m_CurrentPath, which put_TopSolidDocumentPath sets for CreateDocument and
 * OpenDocument.
 */
#region Using directives

using System;
using System.IO;
using System.Windows.Forms;

using System.Runtime.InteropServices;
#endregion

namespace NORVARIX
{
    /// <summary>
    /// With ClassInterfaceType.None no class interface is generated, so COM clients reach these
    /// methods only through _XAuftragsdatenImport; the Guid fixes the CLSID the class is registered
    /// under.
    /// </summary>
    [Guid("C6659361-1625-4746-931C-36014B146679")]
    [ClassInterface(ClassInterfaceType.None)]
    public class XAuftragsdatenImport : _XAuftragsdatenImport {
        private string m_CurrentPath = "";

        /// <summary>
        /// path returns the chosen template's full path, but only its file name goes to
        /// Documents.Add, after the application is shown and its window minimized.
        /// </summary>
        public void ShowTemplatesWindow(ref string path)
        {
            TopTplBrowser browser = new TopTplBrowser();
            DialogResult result = browser.ShowDialog();
            path = browser.SelectedItem;
            // Closed without a choice: path is "" and no document is added.
            if (result != DialogResult.OK)
                return;

            TopSolid.Application App = (TopSolid.Application)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("96DAB3E1-B2C2-4F2A-A175-91AA0275A714")));

            // einblenden
            App.Visible = true;

            // MainWindow is a window handle; when it is Zero there is no window, and the
            // minimizing is skipped.
            IntPtr ptr = (IntPtr)App.MainWindow;
            // wenn Fenster verfügbar
            if (!ptr.Equals(IntPtr.Zero) )  {
                // minimieren
                Util.ShowWindowAsync(ptr, Util.SW_SHOWMINIMIZED );
            }
            // Dokument anlegen
            App.Documents.Add(Path.GetFileName(path));
        }

        public void put_TopSolidDocumentPath(string inPath)
        {
            m_CurrentPath = inPath;
        }
        // -----------------------------------------------------------------------
        public void AvailableVariablesCount(ref int n)
        {
            //Liste aller verfügbaren Variablen in der Importmaske für Aufträge
            //1) fixe Variablen
            //ADDRESS1
            //ADDRESS2
            //AUTHOR
            //DESIGNATION
            //TITLE1
            //TITLE2
            //NUMBER
            //COMPANY

            //2) benutzerdefinierte Variablen (auslesen $SET_USERINFO)
            TopSolid.Application App = (TopSolid.Application)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("96DAB3E1-B2C2-4F2A-A175-91AA0275A714")));

            if (App.Documents.Count == 0)  {

                MessageBox.Show("Die aktuelle TopSolid v6 Sitzung enthält kein Dokument!", "NORVARIX", MessageBoxButtons.OK, MessageBoxIcon.Error);
                n = 0;
                return;
            }
            else {
                TopSolid.ITopDocument currentDoc = App.CurrentDocument;

                // Without a $SET_USERINFO set, only the eight fixed variables are offered.
                n = 8;
                if (currentDoc.SearchElementByName("$SET_USERINFO") != null)  {
                    TopSolid.Set Set = (TopSolid.Set)currentDoc.Elements["$SET_USERINFO"];
                    // Indices 0 to 7 are the fixed variables and the set's elements follow: a set
                    // of 3 elements gives n = 11, indices 0 to 10.
                    n = Set.Elements.Count + 8;
                }
            }
        }
        // -----------------------------------------------------------------------
        public void GetAvailableVariableByIndex(int inIndex, ref string ioProperty)
        {
            TopSolid.Application App = (TopSolid.Application)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("96DAB3E1-B2C2-4F2A-A175-91AA0275A714")));
            TopSolid.ITopDocument cDoc = App.CurrentDocument;
            ioProperty = "";
            // The eight fixed names are in the same order as DocumentInfoNames in XStueckliste.
            switch (inIndex) {
                case 0:
                    ioProperty = "ADDRESS1";
                    break;
                case 1:
                    ioProperty = "ADDRESS2";
                    break;
                case 2:
                    ioProperty = "AUTHOR";
                    break;
                case 3:
                    ioProperty = "DESIGNATION";
                    break;
                case 4:
                    ioProperty = "TITLE1";
                    break;
                case 5:
                    ioProperty = "TITLE2";
                    break;
                case 6:
                    ioProperty = "NUMBER";
                    break;
                case 7:
                    ioProperty = "COMPANY";
                    break;
                default:
                    // Set elements are numbered from 1, so index 8 maps to element 1 and index 10
                    // to element 3; without the set, ioProperty stays "". The leading '$' is
                    // trimmed here and put back by AddImportValue.
                    if (cDoc.SearchElementByName("$SET_USERINFO") != null)  {
                        TopSolid.Set Set = (TopSolid.Set)cDoc.Elements["$SET_USERINFO"];
                        TopSolid.IElement el = Set.Elements[inIndex + 1 - 8];
                        ioProperty = el.Name.TrimStart(new char[] { '$' });
                    }
                    break;
            }
        }
        // -----------------------------------------------------------------------
        public void AddImportValue(string inProperty, string inValue)
        {
            TopSolid.Application App = (TopSolid.Application)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("96DAB3E1-B2C2-4F2A-A175-91AA0275A714")));
            TopSolid.ITopDocument cDoc = App.CurrentDocument;
            // The name gets its '$' back: "TITLE1" is written as "$TITLE1", the form under which
            // XStueckliste reads the document infos and user infos.
            cDoc.SetProperty("$" + inProperty, inValue);
        }
        // -----------------------------------------------------------------------
        public void CreateDocument()
        {
            TopSolid.Application App = (TopSolid.Application)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("96DAB3E1-B2C2-4F2A-A175-91AA0275A714")));


            TopSolid.ITopDocument cDoc = App.CurrentDocument;
            // Saves the current document to the path from put_TopSolidDocumentPath; if that was
            // never called, m_CurrentPath is still "".
            cDoc.SaveAs(m_CurrentPath,false);
        }
        // -----------------------------------------------------------------------
        public void OpenDocument() 
        {
            TopSolid.Application App = (TopSolid.Application)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("96DAB3E1-B2C2-4F2A-A175-91AA0275A714")));

            // einblenden
            App.Visible = true;

            // Unlike ShowTemplatesWindow, which minimizes, this shows the window maximized when a
            // handle exists.
            IntPtr ptr = (IntPtr)App.MainWindow;
            // wenn Fenster verfügbar
            if (!ptr.Equals(IntPtr.Zero) )  {
                // maximieren
                Util.ShowWindowAsync(ptr, Util.SW_SHOWMAXIMIZED);
            }
            // Dokument öffnen
            object doc;
            // The out document is not used; the opened file is the one last given to
            // put_TopSolidDocumentPath.
            App.Documents.Open(m_CurrentPath, "", false, out doc);

        }

        public void DocumentSaveAs(string inPath)
        {
            TopSolid.Application App = (TopSolid.Application)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("96DAB3E1-B2C2-4F2A-A175-91AA0275A714")));
            // Takes its path directly and leaves m_CurrentPath unchanged, so a later OpenDocument
            // still opens the path set before.
            App.CurrentDocument.SaveAs(inPath, false);
        }
        
    }
   
}
