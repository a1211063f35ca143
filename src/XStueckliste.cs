/*
 * Reads the bill of materials of a CAD document into row objects for a COM client. Load opens the
 * document and runs a preparing macro. It reads the BOM structure as parallel arrays into one
 * XStuecklistenZeile per line, finds each line's parent from the levels, and fills the property
 * fields unless the standard BOM is used. A second pass runs macros per row for the configured
 * user properties and, on request, CNC output, then reads the document's user infos and the eight
 * fixed document infos. Macros exchange values with the application through its stack: push an
 * element and strings, run the macro keeping the stack, pop the result strings.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using NORVARIX.Properties;

namespace NORVARIX
{
    /// <summary>
    /// The bill of materials of a CAD document. Load opens the document in the running CAD
    /// application and reads one row per BOM line; the macros and the BOM definition run from
    /// files written out of the resources into the temp folder.
    /// </summary>
    [Guid("B4AA30C2-5B87-4753-996B-03A74DF1AE6E")]
    [ClassInterface(ClassInterfaceType.None)]
    public class XStueckliste : _XStueckliste
    {
        /// <summary>
        /// The fixed document variables, read after the rows as document properties named "$" +
        /// name.
        /// </summary>
        private static readonly string[] DocumentInfoNames = { "ADDRESS1", "ADDRESS2", "AUTHOR", "DESIGNATION", "TITLE1", "TITLE2", "NUMBER", "COMPANY" };

        private XSettings m_Settings = new XSettings();
        /// <summary>
        /// Both stay null until Load sets them, so GetOutlineByIndex, CloseTopSolid's quit and the
        /// macro helpers depend on a prior Load.
        /// </summary>
        private TopSolid.Application m_Application = null;
        private TopSolid.ITopDocument m_Document = null;
        /// <summary>
        /// Each Load replaces these three lists, so rows from an earlier document never mix with
        /// new ones.
        /// </summary>
        private List<XStuecklistenZeile> m_ListRows = new List<XStuecklistenZeile>();
        private List<XKeyValuePairOfStringString> m_ListAnwenderInfos = new List<XKeyValuePairOfStringString>();
        private List<XKeyValuePairOfStringString> m_ListTopSolidDocumentInfos = new List<XKeyValuePairOfStringString>();
        /// <summary>
        /// Both options are read only inside Load, so they must be set before it; changing them
        /// later affects only the next Load.
        /// </summary>
        private bool m_UseStandardBom = false;
        private bool m_AutomatischerStuecklistenIDENT = false;

        public void Load(string inPath, bool inVisible)
        {
            Load(inPath, inVisible, false);
        }

        public void Load(string inPath, bool inVisible, bool inCNC)
        {
            m_ListRows = new List<XStuecklistenZeile>();
            m_ListAnwenderInfos = new List<XKeyValuePairOfStringString>();
            m_ListTopSolidDocumentInfos = new List<XKeyValuePairOfStringString>();

            m_Application = Util.GetTopSolidApplication(m_Settings);
            m_Application.Visible = inVisible;
            object docs;
            m_Document = m_Application.Documents.Open(inPath, "", false, out docs);
            // The fixdoc macro runs on the opened document before the BOM is read; like every
            // macro here it is first written from the resources to a temp file, and ExecuteMacro
            // gets that file's path.
            m_Application.ExecuteMacro(WriteTempFile("fixdoc.mac", Resources.fixdoc));

            // "" asks for the CAD host's standard BOM, whose lines carry none of the NORVARIX
            // properties.
            TopSolid.BOM bom = m_Document.GetBOM2(null, m_UseStandardBom ? "" : WriteTempFile("NORVARIX.bom", Resources.NORVARIX));
            object ids, levels, designations, references, counts, properties;
            // The six out values are arrays with one entry per BOM line, all indexed by the same
            // i; each entry of properties is itself an array of that line's values.
            bom.GetAllStructureWithEltIds(out ids, out levels, out designations, out references, out counts, out properties);
            Array idList = (Array)ids;
            Array levelList = (Array)levels;

            for (int i = 0; i < idList.Length; i++)
            {
                XStuecklistenZeile row = new XStuecklistenZeile();
                int level = Convert.ToInt32(levelList.GetValue(i));
                // LfdNr numbers the lines from 1 in BOM order, whatever their level.
                row.put_LfdNr(i + 1);
                row.put_Ebene(level);
                row.put_Bezeichnung(Convert.ToString(((Array)designations).GetValue(i), CultureInfo.InvariantCulture));
                row.put_Kodifizierung(Convert.ToString(((Array)references).GetValue(i), CultureInfo.InvariantCulture));
                row.put_Anzahl(Convert.ToInt32(((Array)counts).GetValue(i)));
                row.put_BauteilID(Convert.ToInt32(idList.GetValue(i)));
                // The mother is the nearest line above that lies one level higher up.
                for (int j = i - 1; j >= 0; j--)
                {
                    // For levels 0, 1, 2, 1 the last row skips the level-2 row and takes the id of
                    // row 0; a row with no such line above it keeps MutterBauteilID 0.
                    if (Convert.ToInt32(levelList.GetValue(j)) == level - 1)
                    {
                        row.put_MutterBauteilID(Convert.ToInt32(idList.GetValue(j)));
                        break;
                    }
                }
                // With the standard BOM every property field keeps its default, "" or 0.
                if (!m_UseStandardBom)
                    ReadProperties(row, (Array)((Array)properties).GetValue(i));

                string ident = "";
                row.get_IDENT(ref ident);
                // Only an empty IDENT is replaced, by the line number as text: the fifth line, i =
                // 4, gets "5". With the standard BOM every IDENT is empty, so every row gets
                // numbered.
                if (m_AutomatischerStuecklistenIDENT && string.IsNullOrEmpty(ident))
                    row.put_IDENT((i + 1).ToString(CultureInfo.InvariantCulture));
                m_ListRows.Add(row);
            }

            // The macro files are written once for the whole pass; createcnc is written only when
            // CNC output was asked for.
            string getuserprops = WriteTempFile("getuserprops.mac", Resources.getuserprops);
            string createcnc = inCNC ? WriteTempFile("createcnc.mac", Resources.createcnc) : "";
            foreach (XStuecklistenZeile row in m_ListRows)
            {
                TopSolid.IElement element = GetElement(row);
                // Each key of each configured block adds one pair to every row, so all rows carry
                // the same keys in the same order.
                foreach (List<XKeyValuePairOfStringString> block in m_Settings.UserProps.Values)
                    foreach (XKeyValuePairOfStringString prop in block)
                        row.ListUserProps.Add(new XKeyValuePairOfStringString(prop.Key, GetUserProp(getuserprops, element, prop.Key)));
                if (inCNC)
                {
                    // The element, the CNC path and the extension go on the stack for the macro;
                    // of the two strings it leaves, the first popped goes to CNC1 and the second
                    // to CNC2, so swapping the pops swaps the fields.
                    m_Application.PushElementOnStack(element);
                    m_Application.PushStringOnStack(m_Settings.CNC_PATH);
                    m_Application.PushStringOnStack(m_Settings.CNC_EXTENSION);
                    m_Application.ExecuteMacroKeepStack(createcnc);
                    row.put_CNC1(m_Application.GetStringFromStack());
                    row.put_CNC2(m_Application.GetStringFromStack());
                }
            }

            // The user infos are the elements of the set $SET_USERINFO, the same names that
            // XAuftragsdatenImport offers and fills as document properties "$" + name.
            if (m_Document.SearchElementByName("$SET_USERINFO") != null)
            {
                TopSolid.Set set = (TopSolid.Set)m_Document.Elements["$SET_USERINFO"];
                for (int k = 1; k <= set.Elements.Count; k++)
                {
                    string name = set.Elements[k].Name.TrimStart(new char[] { '$' });
                    // A null element makes getuserprops read the property from the document
                    // itself, under the name with its '$' restored.
                    m_ListAnwenderInfos.Add(new XKeyValuePairOfStringString(name, GetUserProp(getuserprops, null, "$" + name)));
                }
            }
            foreach (string name in DocumentInfoNames)
                m_ListTopSolidDocumentInfos.Add(new XKeyValuePairOfStringString(name, GetUserProp(getuserprops, null, "$" + name)));
        }

        /// <summary>
        /// The properties of a line of the NORVARIX BOM, in the order its definition lists them.
        /// </summary>
        private static void ReadProperties(XStuecklistenZeile inRow, Array inProperties)
        {
            // Indices 0 to 25 follow the column order of the BOM definition written from the
            // resources; a column inserted there shifts every field after it.
            inRow.put_BauteilTyp(Text(inProperties, 0));
            inRow.put_Belag1(Text(inProperties, 1));
            inRow.put_Belag2(Text(inProperties, 2));
            // Faserverlauf and PositionsID are parsed as double and cast to int, which drops the
            // fraction: "2.7" becomes 2.
            inRow.put_Faserverlauf((int)Number(inProperties, 3));
            inRow.put_FLaenge(Number(inProperties, 4));
            inRow.put_FBreite(Number(inProperties, 5));
            inRow.put_FDicke(Number(inProperties, 6));
            inRow.put_IDENT(Text(inProperties, 7));
            inRow.put_IdentText(Text(inProperties, 8));
            inRow.put_Kante1(Text(inProperties, 9));
            inRow.put_Kante2(Text(inProperties, 10));
            inRow.put_Kante3(Text(inProperties, 11));
            inRow.put_Kante4(Text(inProperties, 12));
            inRow.put_Mat_ArtikelNummer(Text(inProperties, 13));
            inRow.put_PositionsID((int)Number(inProperties, 14));
            inRow.put_RLaenge(Number(inProperties, 15));
            inRow.put_RBreite(Number(inProperties, 16));
            inRow.put_RDicke(Number(inProperties, 17));
            inRow.put_ZLaenge(Number(inProperties, 18));
            inRow.put_ZBreite(Number(inProperties, 19));
            inRow.put_ZDicke(Number(inProperties, 20));
            inRow.put_Gewicht(Number(inProperties, 21));
            inRow.put_Ecke12(Text(inProperties, 22));
            inRow.put_Ecke23(Text(inProperties, 23));
            inRow.put_Ecke34(Text(inProperties, 24));
            inRow.put_Ecke41(Text(inProperties, 25));
        }

        private static string Text(Array inProperties, int inIndex)
        {
            // A null value converts to "".
            return Convert.ToString(inProperties.GetValue(inIndex), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Text that is no number reads as 0.
        /// </summary>
        private static double Number(Array inProperties, int inIndex)
        {
            double value;
            // The invariant culture makes '.' the decimal separator on every machine: "18.5" reads
            // as 18.5.
            double.TryParse(Text(inProperties, inIndex), NumberStyles.Any, CultureInfo.InvariantCulture, out value);
            return value;
        }

        private static string WriteTempFile(string inFileName, byte[] inContent)
        {
            // The file name is fixed, so each call overwrites the last file of that name in the
            // temp folder.
            string path = Path.Combine(Path.GetTempPath(), inFileName);
            File.WriteAllBytes(path, inContent);
            return path;
        }

        private TopSolid.IElement GetElement(XStuecklistenZeile inRow)
        {
            int id = 0;
            inRow.get_BauteilID(ref id);
            // BauteilID comes from the BOM's element ids and is the key into the document's
            // elements.
            return m_Document.Elements[id];
        }

        /// <summary>
        /// Runs getuserprops on an element, or on the document itself for null, and returns the
        /// value it leaves on the stack.
        /// </summary>
        private string GetUserProp(string inMacro, TopSolid.IElement inElement, string inName)
        {
            // Two values go in and one string comes out: the string on top after the macro is the
            // property value.
            m_Application.PushElementOnStack(inElement);
            m_Application.PushStringOnStack(inName);
            m_Application.ExecuteMacroKeepStack(inMacro);
            return m_Application.GetStringFromStack();
        }

        public void Dispose()
        {
            // Closes only the document; the application keeps running until CloseTopSolid. Setting
            // the fields to null makes a second Dispose do nothing.
            if (m_Document != null)
                m_Document.Close(false, false);
            m_Document = null;
            m_Application = null;
        }

        /// <summary>
        /// The ByIndex methods take 0-based indices below these counts; the get_ methods hand out a
        /// new ArrayList holding the same objects, so changing that list leaves the internal one as
        /// it was.
        /// </summary>
        public void RowsCount(ref int n)
        {
            n = m_ListRows.Count;
        }

        public void GetRowByIndex(int inIndex, ref XStuecklistenZeile ioLine)
        {
            ioLine = m_ListRows[inIndex];
        }

        public void get_Rows(ref System.Collections.ArrayList ioList)
        {
            ioList = new System.Collections.ArrayList(m_ListRows);
        }

        public void AnwenderInfosCount(ref int n)
        {
            n = m_ListAnwenderInfos.Count;
        }

        public void GetAnwenderInfoByIndex(int inIndex, ref XKeyValuePairOfStringString ioKvp)
        {
            ioKvp = m_ListAnwenderInfos[inIndex];
        }

        public void get_AnwenderInfos(ref System.Collections.ArrayList ioList)
        {
            ioList = new System.Collections.ArrayList(m_ListAnwenderInfos);
        }

        public void TopSolidDocumentInfosCount(ref int n)
        {
            n = m_ListTopSolidDocumentInfos.Count;
        }

        public void GetTopSolidDocumentInfoByIndex(int inIndex, ref XKeyValuePairOfStringString ioKvp)
        {
            ioKvp = m_ListTopSolidDocumentInfos[inIndex];
        }

        public void get_TopSolidDocumentInfos(ref System.Collections.ArrayList ioList)
        {
            ioList = new System.Collections.ArrayList(m_ListTopSolidDocumentInfos);
        }

        public void CloseTopSolid()
        {
            if (m_Application != null)
                m_Application.Quit();
        }

        public void get_UseStandardBom(ref bool ioValue)
        {
            ioValue = m_UseStandardBom;
        }

        public void put_UseStandardBom(bool inValue)
        {
            m_UseStandardBom = inValue;
        }

        public void get_AutomatischerStuecklistenIDENT(ref bool ioValue)
        {
            ioValue = m_AutomatischerStuecklistenIDENT;
        }

        public void put_AutomatischerStuecklistenIDENT(bool inValue)
        {
            m_AutomatischerStuecklistenIDENT = inValue;
        }

        /// <summary>
        /// The getoutline macro writes the outline of the row's element to inDxf.
        /// </summary>
        public void GetOutlineByIndex(int inIndex, string inDxf)
        {
            // The row index is 0-based and the macro file is rewritten on each call; unlike
            // GetUserProp, nothing is popped afterwards.
            m_Application.PushElementOnStack(GetElement(m_ListRows[inIndex]));
            m_Application.PushStringOnStack(inDxf);
            m_Application.ExecuteMacroKeepStack(WriteTempFile("getoutline.mac", Resources.getoutline));
        }

        /// <summary>
        /// A header of the row's field names, in the order of _XStuecklistenZeile, then one line
        /// per row, ';' between the fields and numbers in the invariant culture.
        /// </summary>
        public void ExportAsCSV(string inPath)
        {
            // get_UserProps is left out because it yields a list; every other get_ method of the
            // interface becomes a column.
            List<MethodInfo> getters = new List<MethodInfo>();
            foreach (MethodInfo method in typeof(_XStuecklistenZeile).GetMethods())
                if (method.Name.StartsWith("get_") && method.Name != "get_UserProps")
                    getters.Add(method);

            // Overwrites an existing file and writes in the system's default encoding.
            using (StreamWriter sw = new StreamWriter(inPath, false, Encoding.Default))
            {
                // Header cells are the method names without "get_": get_FLaenge gives "FLaenge".
                sw.WriteLine(string.Join(";", getters.ConvertAll(x => x.Name.Substring(4))));
                foreach (XStuecklistenZeile row in m_ListRows)
                {
                    sw.WriteLine(string.Join(";", getters.ConvertAll(delegate (MethodInfo x)
                    {
                        // Each getter fills a ref parameter, and Invoke writes that value back
                        // into args[0], which is read after the call.
                        object[] args = { null };
                        x.Invoke(row, args);
                        // Numbers are written in the invariant culture, so 18.5 appears as "18.5"
                        // even where a comma is the local separator.
                        return Convert.ToString(args[0], CultureInfo.InvariantCulture);
                    })));
                }
            }
        }
    }
}
