/*
 * Loads the catalogue file named by XSettings.top_stocks_def, cuts it into sections at empty lines
 * and sorts each section into one of two lists. A section whose TYPE line is exactly "1" becomes
 * an XLangteil; every other section is kept as raw text. Counts, lookups and additions work only
 * on the XLangteil list. save rewrites the whole file with the raw sections first and the
 * XLangteil sections after them, so the original interleaving of the two kinds is not kept.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;

namespace NORVARIX
{
    [Guid("C35C9297-A180-44A4-8D9E-D3B2F2B5570E")]
    [ClassInterface(ClassInterfaceType.None)]
    public class XLangteile : _XLangteile
    {
        /// <summary>
        /// Raw text of the sections that are not type 1, kept only so that save writes them back.
        /// </summary>
        private List<string> m_ListA;
        private List<XLangteil> m_ListB;
        private XSettings m_Settings = new XSettings();

        public XLangteile()
        {
            m_ListA = new List<string>();
            m_ListB = new List<XLangteil>();
            // Without the file both lists stay empty; save will then create it.
            if (File.Exists(m_Settings.top_stocks_def))
            {
                string section = string.Empty;
                using (StreamReader sr = new StreamReader(m_Settings.top_stocks_def, System.Text.Encoding.Default))
                {
                    string read_line = sr.ReadLine();
                    while (read_line != null)
                    {
                        // Runs of empty lines end at most one section, so no empty sections are
                        // added.
                        if (string.IsNullOrEmpty(read_line))
                        {
                            if (!string.IsNullOrEmpty(section))
                            {
                                AddSection(section);
                                section = string.Empty;
                            }
                        }
                        else
                        {
                            // Lines are joined with "\n" so the line-anchored patterns in
                            // AddSection and XLangteil see one key per line.
                            if (!string.IsNullOrEmpty(section))
                                section = section + "\n";
                            section = section + read_line;
                        }
                        read_line = sr.ReadLine();
                    }
                }
                // The last section is not followed by an empty line when the file ends without
                // one, so it is flushed here.
                if (!string.IsNullOrEmpty(section))
                    AddSection(section);
            }
        }

        private void AddSection(string section)
        {
            // The pattern wants one digit and then the end of the line: "TYPE\t1" becomes an
            // XLangteil, while "TYPE\t12", "TYPE\t2" or a missing TYPE line keep the section as
            // raw text.
            if (new Regex(@"(?<=TYPE\t)\d$", RegexOptions.Multiline).Match(section).Value == "1")
                m_ListB.Add(new XLangteil(section));
            else
                m_ListA.Add(section);
        }

        public void LangteileCount(ref int n)
        {
            n = m_ListB.Count;
        }

        public void GetLangteilByIndex(int inIndex, ref XLangteil ioLangteil)
        {
            ioLangteil = m_ListB[inIndex];
        }

        /// <summary>
        /// Matches on article number, case-sensitively, and also requires type 1. Unlike XFamily's
        /// lookups, a miss sets ioLangteil to null.
        /// </summary>
        public void GetLangteilByName(string inName, ref XLangteil ioLangteil)
        {
            string langteil_name;
            int langteil_type;
            foreach (XLangteil l in m_ListB)
            {
                langteil_name = "";
                langteil_type = -1;
                l.get_Artikelnummer(ref langteil_name);
                l.get_Type(ref langteil_type);
                if (string.Compare(inName, langteil_name) == 0 && langteil_type == 1)
                {
                    ioLangteil = l;
                    return;
                }
            }
            ioLangteil = null;
        }

        public XLangteil GetLangteilByName(string inName)
        {
            XLangteil retVal = null;
            this.GetLangteilByName(inName, ref retVal);
            return retVal;
        }

        public void AddLangteil(string inName, ref XLangteil ioLangteil)
        {
            AddLangteil(inName, ref ioLangteil, true);
        }

        /// <summary>
        /// No duplicate check. A newly built item keeps the default type 1, so the name lookups can
        /// find it.
        /// </summary>
        public void AddLangteil(string inName, ref XLangteil ioLangteil, bool inSetNull)
        {
            if (inSetNull)
                ioLangteil = null;
            if (ioLangteil == null)
            {
                ioLangteil = new XLangteil();
                ioLangteil.put_Artikelnummer(inName);
            }
            m_ListB.Add(ioLangteil);
        }

        public void get_Langteile(ref System.Collections.ArrayList inList)
        {
            inList = new System.Collections.ArrayList(m_ListB);
        }

        public void get_LangteilExists(string inName, ref bool ioResult)
        {
            string langteil_name;
            int langteil_type;
            foreach (XLangteil l in m_ListB)
            {
                langteil_name = "";
                langteil_type = -1;
                l.get_Artikelnummer(ref langteil_name);
                l.get_Type(ref langteil_type);
                if (string.Compare(inName, langteil_name) == 0 && langteil_type == 1)
                {
                    ioResult = true;
                    return;
                }
            }
            ioResult = false;
        }

        /// <summary>
        /// Overwrites the file in the encoding it was read with. Each raw section gets an extra
        /// "\n" and the WriteLine line break, and each GetSection text gets the WriteLine break,
        /// which reads back as the empty line that ends a section.
        /// </summary>
        public void save()
        {
            using (StreamWriter sw = new StreamWriter(m_Settings.top_stocks_def, false, System.Text.Encoding.Default))
            {
                foreach (var item in m_ListA)
                    sw.WriteLine(item + "\n");
                foreach (var item in m_ListB)
                    sw.WriteLine(item.GetSection());
            }
        }
    }
}
