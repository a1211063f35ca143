/*
 * Loads the stocks definition file as sections separated by blank lines, turning each section
 * whose TYPE is 2 into an XPlatte and keeping every other section as raw text, and writes both
 * groups back on save. Lookups and additions work on the plates only; the raw sections are just
 * carried through to the file.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace NORVARIX
{
    /// <summary>
    /// COM clients reach this class only through the _XPlatten interface.
    /// </summary>
    [Guid("11C140A7-117F-4D62-B22C-30553BAB89C8")]
    [ClassInterface(ClassInterfaceType.None)]
    public class XPlatten : _XPlatten
    {
        private XSettings m_Settings = new XSettings();
        /// <summary>
        /// Sections whose TYPE line is not the single digit 2, stored with their lines joined by
        /// '\n' and written back as they are.
        /// </summary>
        private List<string> m_ListA;
        /// <summary>
        /// Plates parsed from TYPE 2 sections or added by AddPlatte.
        /// </summary>
        private List<XPlatte> m_ListB;

        public XPlatten()
        {
            m_ListA = new List<string>();
            m_ListB = new List<XPlatte>();


            // A missing file leaves both lists empty; save then creates the file.
            if (File.Exists(m_Settings.top_stocks_def))
            {
                string line;
                string section = string.Empty;

                using (StreamReader file = new StreamReader(m_Settings.top_stocks_def, Encoding.Default))
                {
                    // A section is closed by an empty line, or by the end of the file, where
                    // line is null.
                    do
                    {
                        line = file.ReadLine();
                        // A line holding only spaces is not empty and stays part of the section.
                        if (string.IsNullOrEmpty(line))
                        {
                            if (!string.IsNullOrEmpty(section))
                            {
                                // The value must be one digit that ends the line, so "TYPE\t2"
                                // qualifies, but "TYPE\t12", "TYPE\t2 " and a section with no TYPE
                                // line all go to m_ListA.
                                if (new Regex(@"(?<=TYPE\t)\d$", RegexOptions.Multiline).Match(section).Value == "2")
                                    m_ListB.Add(new XPlatte(section));
                                else
                                    m_ListA.Add(section);

                                section = string.Empty;
                            }
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(section))
                                section += '\n';
                            section += line;
                        }
                    } while (line != null);
                }
            }
        }

        public void PlattenCount(ref int n)
        {
            n = m_ListB.Count;
        }

        public void GetPlatteByIndex(int inIndex, ref XPlatte ioPlatte)
        {
            ioPlatte = m_ListB[inIndex];
        }

        /// <summary>
        /// A match needs both an equal article number, compared case-sensitively by string.Compare,
        /// and type 2; the first match wins, and ioPlatte becomes null when none matches.
        /// </summary>
        public void GetPlatteByName(string inName, ref XPlatte ioPlatte)
        {
            foreach(XPlatte platte in m_ListB)
            {
                string _name = "";
                int _type = -1;
                platte.get_Artikelnummer(ref _name);
                platte.get_Type(ref _type);
                if((string.Compare(inName, _name) == 0)
                  && (_type == 2))
                {
                    ioPlatte = platte;
                    return;
                }
            }

            ioPlatte = null;
        }

        /// <summary>
        /// Returns the same result directly, or null when nothing matches.
        /// </summary>
        public XPlatte GetPlatteByName(string inName)
        {
            XPlatte platte = null;
            GetPlatteByName(inName, ref platte);
            return platte;
        }

        public void AddPlatte(string inName, ref XPlatte ioPlatte)
        {
            AddPlatte(inName, ref ioPlatte, true);
        }

        /// <summary>
        /// With inSetNull false a non-null ioPlatte is added as given; otherwise a new plate with
        /// only its article number set is created. Nothing stops a second plate with the same
        /// article number, and GetPlatteByName then returns the earlier one.
        /// </summary>
        public void AddPlatte(string inName, ref XPlatte ioPlatte, bool inSetNull)
        {
            if (inSetNull)
                ioPlatte = null;

            if(ioPlatte == null)
            {
                ioPlatte = new XPlatte();
                ioPlatte.put_Artikelnummer(inName);
            }

            m_ListB.Add(ioPlatte);
        }

        public void get_Platten(ref System.Collections.ArrayList ioList)
        {
            // A copy of the list, so changing it does not change m_ListB.
            ioList = new System.Collections.ArrayList(m_ListB);
        }

        public void get_PlatteExists(string inName, ref bool ioResult)
        {
            foreach (XPlatte platte in m_ListB)
            {
                string _name = "";
                int _type = -1;
                platte.get_Artikelnummer(ref _name);
                platte.get_Type(ref _type);
                if ((string.Compare(inName, _name) == 0)
                  && (_type == 2))
                {
                    ioResult = true;
                    return;
                }
            }
            ioResult = false;
        }

        public void save()
        {
            // Overwrites the file, writing all raw sections before all plates, so the original
            // order of mixed sections is not kept. The extra "\n" on raw sections, like the
            // trailing '\n' from GetSection, leaves one blank line after every section.
            using (StreamWriter file = new StreamWriter(m_Settings.top_stocks_def, false, Encoding.Default))
            {
                foreach (string section in m_ListA)
                    file.WriteLine(section + "\n");
                foreach (XPlatte platte in m_ListB)
                    file.WriteLine(platte.GetSection());
            }
        }
    }
}
