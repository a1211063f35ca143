/*
 * Keeps two kinds of entries from a tab-separated configuration file and writes them back.
 * XBelaege reads the file named in settings, turns each ZWOO_LAMINATE_ASSOC line into an XBelag
 * and keeps every other line as raw text, and save rewrites that file from both lists. XBelag and
 * XKante hold parsed columns behind ref-style getters and put setters, and each GetLine builds a
 * line in the same column layout its constructor reads. XKante also derives a component name from
 * its code, thickness and geometry. WriteComponentAndCatalog uses that name for a resource file
 * and a .cat catalog file.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Collections;
using System.Windows.Forms;

using Microsoft.Win32;

using System.Runtime.InteropServices;

using System.Globalization;
using System.Linq;
using NORVARIX.Properties;
#endregion

namespace NORVARIX
{
    /// <summary>
    /// ClassInterfaceType.None means COM generates no class interface, so COM clients reach this
    /// class only through _XBelaege.
    /// </summary>
    [Guid("40DAFA45-53C2-4B05-A296-711B5DBE3A22")]
    [ClassInterface(ClassInterfaceType.None)]
    public class XBelaege : _XBelaege
    {
        /// <summary>
        /// Lines that are not laminate entries, including blank ones, in file order; save writes
        /// them back unchanged.
        /// </summary>
        private List<String> m_ListA;
        /// <summary>
        /// Laminate entries in file order, then in the order added; name lookups scan from the
        /// start, so the first entry with a matching name wins.
        /// </summary>
        private List<XBelag> m_ListB;
        /// <summary>
        /// Both the constructor and save take the file path from this instance, so they target the
        /// same file while the settings stay unchanged.
        /// </summary>
        private XSettings m_Settings = new XSettings();

        public XBelaege()
        {
            m_ListA = new List<String>();
            m_ListB = new List<XBelag>();

            // A non-empty edge_laminate_cfg overrides topzwoo_cfg; save picks the path by the same
            // rule.
            String topzwoo_file = m_Settings.topzwoo_cfg;
            if ( !String.IsNullOrEmpty(m_Settings.edge_laminate_cfg) )  {
                topzwoo_file = m_Settings.edge_laminate_cfg;
            }
            // If the file is missing, both lists stay empty and no error is raised; a later save
            // creates the file.
            if (File.Exists(topzwoo_file))
            {
                // Encoding.Default here matches the encoding in save, so text that is read in is
                // written back with the same encoding.
                using (StreamReader sr = new StreamReader(topzwoo_file, Encoding.Default))
                {
                    String line = sr.ReadLine();
                    while (line != null)
                    {
                        // Only the line prefix is checked here; XBelag then reads columns 2 to 5
                        // of the line.
                        if (line.StartsWith("ZWOO_LAMINATE_ASSOC"))
                            m_ListB.Add(new XBelag(line));
                        else
                            m_ListA.Add(line);
                        line = sr.ReadLine();
                    }
                }
            }
        }
        public void  BelaegeCount(ref int n)
	    {
		    // Ref parameters stand in for return values throughout, as the COM interfaces require.
		    n = m_ListB.Count; 
	    }
	 
	    public void  GetBelagByIndex(int inIndex, ref XBelag ioBelag)
	    {
		    // An index outside 0 to Count-1 throws ArgumentOutOfRangeException.
		    ioBelag = m_ListB[inIndex];
	    }
	 
	    public void  GetBelagByName(String inName, ref XBelag ioBelag)
	    {
		    String n;
		    foreach (XBelag belag in m_ListB)
		    {
			    n = "";
			    belag.get_Artikelnummer(ref n);
			    // String.Compare with two arguments is case-sensitive, so "a1" does not match an
			    // article number "A1".
			    if (String.Compare(inName, n) == 0)
			    {
				    ioBelag = belag;
				    return ;
			    }
		    }

		    // Sets the result to null when no entry matches, so a caller can test the reference
		    // afterwards.
		    ioBelag = null;
	    }

        /// <summary>
        /// Wrapper that returns the found entry, or null.
        /// </summary>
        public XBelag GetBelagByName(String inName)
        {
            XBelag belag = null;
            this.GetBelagByName(inName, ref belag);
            return belag;
        }

	    public void  AddBelag(String inName, ref XBelag ioBelag)
	    {
		    // Passing true discards whatever the caller's reference held, so this overload always
		    // creates and adds a new entry.
		    this.AddBelag(inName, ref ioBelag, true);
	    }

	    /// <summary>
	    /// With inSetNull false and a non-null ioBelag, the caller's object is added as it is and
	    /// inName is ignored. No duplicate check is made, so GetBelagByName keeps returning the
	    /// earlier entry with the same name.
	    /// </summary>
	    public void  AddBelag(String inName, ref XBelag ioBelag, Boolean inSetNull)
	    {
		    if (inSetNull)
            {
                ioBelag = null;
            }
		    if (ioBelag == null)
		    {
			    ioBelag = new XBelag();
			    ioBelag.put_Artikelnummer(inName);
		    }
		    m_ListB.Add(ioBelag);
	    }

	    public void  get_Belaege(ref ArrayList ioList)
	    {
		    // Builds a new ArrayList with the same XBelag references: adding to or removing from
		    // it leaves m_ListB untouched, but edits to the entries affect it.
		    ioList = new ArrayList(m_ListB);
	    }

	    public void  get_BelagExists(String inName, ref Boolean ioResult)
	    {
		    String n;
		    foreach (XBelag belag in m_ListB)
		    {
			    n = "";
			    belag.get_Artikelnummer(ref n);
			    if (String.Compare(inName, n) == 0)
			    {
				    ioResult = true;
				    return ;
			    }
		    }
		    ioResult = false;
	    }
	 
	    /// <summary>
	    /// Overwrites the whole file: first all kept raw lines, then every laminate entry. If the
	    /// original file mixed the two kinds of line, that order is not kept.
	    /// </summary>
	    public void  save()
	    {
		    // Datei neu schreiben
            String topzwoo_file = m_Settings.topzwoo_cfg;
            if (!String.IsNullOrEmpty(m_Settings.edge_laminate_cfg))  {
                topzwoo_file = m_Settings.edge_laminate_cfg;
            }
		    using (StreamWriter sw = new StreamWriter(topzwoo_file, false, Encoding.Default))
            {
			    
                foreach (String line in m_ListA) 
				    sw.WriteLine(line);
                foreach (XBelag belag in m_ListB)
                    sw.WriteLine(belag.GetLine());
		    }
	    }
    }

    /// <summary>
    /// ClassInterfaceType.None means COM clients reach this class only through _XBelag.
    /// </summary>
    [Guid("D88173FC-CA72-4570-A1D1-97B2FCFC54EF")]
    [ClassInterface(ClassInterfaceType.None)]
    public class XBelag : _XBelag
    {
        /// <summary>
        /// The line constructor sets this to the article number, but GetLine does not write it, so
        /// a value set here is not saved.
        /// </summary>
        private String m_Kodifizierung = "";
        /// <summary>
        /// Neither read from nor written to the file line.
        /// </summary>
        private int m_Type = 0;
	    private double m_Dicke = 0.00; 
	    /// <summary>
	    /// Set only through putref_Matter; parsing a line fills only m_MatterName.
	    /// </summary>
	    private XMaterial m_Matter = null;
        /// <summary>
        /// Shares m_MatterName with get_MatterName and put_MatterName.
        /// </summary>
        public string MatterName
        {
            get { return m_MatterName; }
            set { m_MatterName = value; }
        }
        private String m_MatterName = "";
        private XMaterial m_Coating = null;
	    private String m_CoatingName = "";
	    private String m_Info1 = "";
	    private String m_Info2 = "";
	    private String m_Info3 = "";
	    private String m_Info4 = "";
	    private String m_Info5 = "";
	    private String m_Lieferant = "";
	    private String m_Bestellnummer = "";
	    private String m_Artikelnummer = "";
	    private double m_EK = 0;
	    private double m_VK = 0;

        public XBelag()
        {
        }
        /// <summary>
        /// Columns are split by tabs: 0 holds the prefix and 1 is ignored. Fewer than six columns
        /// throws IndexOutOfRangeException. For example ZWOO_LAMINATE_ASSOC, 0, "A1", "Oak",
        /// "Lack", 0.8 gives article "A1", matter Oak, coating Lack and thickness 0.8. An
        /// unparsable thickness leaves 0, because TryParse sets its out value to zero on failure.
        /// </summary>
        public XBelag(String line)
        {
            string[] spalten = line.Split('\t');
            this.m_Artikelnummer = spalten[2].Trim('"');
            this.m_Kodifizierung = m_Artikelnummer;
            this.m_MatterName = spalten[3].Trim('"');
            this.m_CoatingName = spalten[4].Trim('"');
            Double.TryParse(spalten[5], NumberStyles.Any, CultureInfo.InvariantCulture, out this.m_Dicke);
        }
	    public void  get_Kodifizierung(ref String ioValue)
	    {
	        ioValue = m_Kodifizierung; 
	    }
	 
	    public void put_Kodifizierung(String inValue)
	    {
	        this.m_Kodifizierung = inValue; 
	    }
	 
	    public void  get_Type(ref int ioValue)
	    {
	        ioValue = m_Type; 
	    }
	 
	    public void put_Type(int inValue)
	    {
	        this.m_Type = inValue; 
	    }
	 
	    public void  get_Dicke(ref double ioValue)
	    {
	        ioValue = m_Dicke; 
	    }
	 
	    public void put_Dicke(double inValue)
	    {
	        this.m_Dicke = inValue; 
	    }
	 
	    public void  get_Matter(ref XMaterial ioMaterial)
	    {
	        ioMaterial = m_Matter; 
	    }
	 
	    /// <summary>
	    /// Replaces the stored matter name with the material's full name, which GetLine then
	    /// writes.
	    /// </summary>
	    public void putref_Matter(XMaterial inMaterial)
	    {
            m_Matter = inMaterial;
            m_Matter.get_FullName(ref m_MatterName);
	    }
	 
	    public void  get_MatterName(ref String ioName)
	    {
	        ioName = m_MatterName; 
	    }
	 
	    public void put_MatterName(String inName)
	    {
	        this.m_MatterName = inName; 
	    }

	 
	    public void  get_Coating(ref XMaterial ioMaterial)
	    {
	        ioMaterial = m_Coating; 
	    }
	 
	    /// <summary>
	    /// Replaces the coating name with the material's full name, as putref_Matter does for the
	    /// matter.
	    /// </summary>
	    public void putref_Coating(XMaterial inMaterial)
	    {
            m_Coating = inMaterial;
            m_Coating.get_FullName(ref m_CoatingName);
	    }
	 
	    public void  get_CoatingName(ref String ioName)
	    {
	        ioName = m_CoatingName; 
	    }
	 
	    public void put_CoatingName(String inName)
	    {
	        this.m_CoatingName = inName; 
	    }
	 
	    public void  get_Info1(ref String ioValue)
	    {
	        ioValue = m_Info1; 
	    }
	 
	    public void put_Info1(String inValue)
	    {
	        this.m_Info1 = inValue; 
	    }
	 
	    public void  get_Info2(ref String ioValue)
	    {
	        ioValue = m_Info2; 
	    }
	 
	    public void put_Info2(String inValue)
	    {
	        this.m_Info2 = inValue; 
	    }
	 
	    public void  get_Info3(ref String ioValue)
	    {
	        ioValue = m_Info3; 
	    }
	 
	    public void put_Info3(String inValue)
	    {
	        this.m_Info3 = inValue; 
	    }
	 
	    public void  get_Info4(ref String ioValue)
	    {
	        ioValue = m_Info4; 
	    }
	 
	    public void put_Info4(String inValue)
	    {
	        this.m_Info4 = inValue; 
	    }
	 
	    public void  get_Info5(ref String ioValue)
	    {
	        ioValue = m_Info5; 
	    }
	 
	    public void put_Info5(String inValue)
	    {
	        this.m_Info5 = inValue; 
	    }
	 
	    public void  get_Lieferant(ref String ioValue)
	    {
	        ioValue = m_Lieferant; 
	    }
	 
	    public void put_Lieferant(String inValue)
	    {
	        this.m_Lieferant = inValue; 
	    }
	 
	    public void  get_Bestellnummer(ref String ioValue)
	    {
	        ioValue = m_Bestellnummer; 
	    }
	 
	    public void put_Bestellnummer(String inValue)
	    {
	        this.m_Bestellnummer = inValue; 
	    }
	 
	    public void  get_Artikelnummer(ref String ioValue)
	    {
	        ioValue = m_Artikelnummer; 
	    }
	 
	    public void put_Artikelnummer(String inValue)
	    {
	        this.m_Artikelnummer = inValue; 
	    }
	 
	    public void  get_EK(ref double ioValue)
	    {
	        ioValue = m_EK; 
	    }
	 
	    public void put_EK(double inValue)
	    {
	        this.m_EK = inValue; 
	    }
	 
	    public void  get_VK(ref double ioValue)
	    {
	        ioValue = m_VK; 
	    }
	 
	    public void put_VK(double inValue)
	    {
	        this.m_VK = inValue; 
	    }

        /// <summary>
        /// Only article number, matter name, coating name and thickness are saved, and the second
        /// column is always 0. Thickness 0.8 prints as 0.8, 19 as 19, and 0.12345 as 0.1235.
        /// </summary>
        public String GetLine()
        {
            return string.Format(
              "ZWOO_LAMINATE_ASSOC\t" +
              "0\t" +
              "\"{0}\"" + "\t" +
              "\"{1}\"" + "\t" +
              "\"{2}\"" + "\t" +
              "{3}",
                this.m_Artikelnummer,
                this.m_MatterName,
                this.m_CoatingName,
              this.m_Dicke.ToString("0.####", CultureInfo.InvariantCulture)
            );
        }
    }
}

namespace NORVARIX
{
    /// <summary>
    /// ClassInterfaceType.None means COM clients reach this class only through _XKante.
    /// </summary>
    [Guid("11F20650-81E3-4AE0-AADF-B86328331F46")]
    [ClassInterface(ClassInterfaceType.None)]
    public class XKante : _XKante
    {
        /// <summary>
        /// Returns the same list instance the class uses, so changes through this property also
        /// change KantenHoehenCount and the lookups.
        /// </summary>
        public List<XKantenHoehe> ListKantenHoehen
        {
            get { return this.m_ListKantenHoehen; }
            set { this.m_ListKantenHoehen = value; }
        }

        private List<XKantenHoehe> m_ListKantenHoehen = new List<XKantenHoehe>();
        private String m_Kodifizierung = "";
        private double m_Dicke = 0.00;
        private XMaterial m_Matter = null;
        private String m_MatterName = "";
        private XMaterial m_Coating = null;
        private String m_CoatingName = "";
        /// <summary>
        /// Stored as read from the line. The ZugabeLaenge accessors scale by 1000, so a stored
        /// 0.002 is returned as 2, and put 2 stores 0.002 again.
        /// </summary>
        private double m_ZugabeLaenge = 0.00;
        private double m_ZugabeFormatierung = 0.00;
        /// <summary>
        /// Stays gerade when the constructor finds no known geometry word.
        /// </summary>
        private XGeometrie m_KantenGeometrie = XGeometrie.gerade;

        public XKante()
        {

        }
        
        /// <summary>
        /// Reads columns 1 to 7 in the layout GetLine writes. Column 2 is a component path whose
        /// geometry word is the letters just before "#I=": for
        /// "$STD=x\edge\K1#V=2mm_gerundet#I=00#R=NR.top" the regex yields "gerundet". Column 5
        /// gives thickness from its first number, so "2mm" gives 2 and "0.8mm" gives 0.8.
        /// </summary>
        public XKante(String inLine)
        {
            string[] words = inLine.Split('\t');
            m_Kodifizierung = words[1].Trim('"');
            switch (new Regex(@"[a-zA-Z]*(?=#I=)").Match(words[2]).Value)
            {
                case "gerade":
                    m_KantenGeometrie = XGeometrie.gerade;
                    break;
                case "gerundet":
                    m_KantenGeometrie = XGeometrie.gerundet;
                    break;
                case "gefast":
                    m_KantenGeometrie = XGeometrie.gefast;
                    break;
            }
            // Unlike the thickness, the allowances use Double.Parse, which throws FormatException
            // on text that is not a number.
            m_ZugabeLaenge = Double.Parse(words[3], CultureInfo.InvariantCulture);
            m_ZugabeFormatierung = Double.Parse(words[4], CultureInfo.InvariantCulture);
            // If column 5 holds no digits, the match is empty, TryParse fails and thickness
            // becomes 0.
            Double.TryParse(
              new Regex(@"\d+\.?\d*", RegexOptions.Multiline).Match(words[5]).Value,
              NumberStyles.Any,
              CultureInfo.InvariantCulture,
              out m_Dicke
            );
            m_MatterName = words[6].Trim('"');
            m_CoatingName = words[7].Trim('"');
        }

        public void  get_Kodifizierung(ref String ioValue)
        {
            ioValue = m_Kodifizierung;

        }

        public void put_Kodifizierung(String inValue)
        {
            this.m_Kodifizierung = inValue; 
        }

        public void  get_Dicke(ref double ioValue)
        {
            ioValue = m_Dicke; 
        }

        public void put_Dicke(double inValue)
        {
            this.m_Dicke = inValue; 
        }

        public void  get_Matter(ref XMaterial ioMaterial)
        {
            ioMaterial = m_Matter; 
        }

        public void putref_Matter(XMaterial inMaterial)
        {
            m_Matter = inMaterial;
            m_Matter.get_FullName(ref m_MatterName);
        }

        public void  get_MatterName(ref String ioName)
        {
            ioName = m_MatterName; 
        }

        public void put_MatterName(String inName)
        {
            this.m_MatterName = inName; 
        }

        public void  get_Coating(ref XMaterial ioMaterial)
        {
            ioMaterial = m_Coating; 
        }

        public void putref_Coating(XMaterial inMaterial)
        {
            m_Coating = inMaterial;
            m_Coating.get_FullName(ref m_CoatingName);
        }

        public void  get_CoatingName(ref String ioName)
        {
            ioName = m_CoatingName; 
        }

        public void put_CoatingName(String inName)
        {
            this.m_CoatingName = inName; 
        }

        public void  get_ZugabeLaenge(ref double ioValue)
        {
            // Scales by 1000: a stored 0.003 is returned as 3.
            ioValue = m_ZugabeLaenge * 1000.0; 
        }

        public void put_ZugabeLaenge(double inValue)
        {
            this.m_ZugabeLaenge = (inValue / 1000.0); 
        }

        public void  get_ZugabeFormatierung(ref double ioValue)
        {
            // Same scaling as ZugabeLaenge.
            ioValue = m_ZugabeFormatierung * 1000.0; 
        }

        public void put_ZugabeFormatierung(double inValue)
        {
            this.m_ZugabeFormatierung = (inValue / 1000.0); 
        }

        public void get_KantenGeometrie(ref XGeometrie ioGeometrie)
        {
            ioGeometrie = m_KantenGeometrie; 
        }

        public void put_KantenGeometrie(XGeometrie inGeometrie)
        {
            this.m_KantenGeometrie = inGeometrie; 
        }

        /// <summary>
        /// The columns line up with the constructor's indexes 1 to 7, so a written line parses back
        /// to the same code, geometry, allowances, thickness and names. For code K1, thickness 2,
        /// gerade and inSTD "C:\lib", column 2 is "$STD=C:\lib\edge\K1#V=2mm_gerade#I=00#R=NR.top"
        /// and the thickness column is "2mm".
        /// </summary>
        public String GetLine(String inSTD)
        {
            return string.Format(
              "ZWOO_EDGE_ASSOC\t" +
              "\"{0}\"" + "\t" +
              "{1}" + "\t" +
              "{2}" + "\t" +
              "{3}" + "\t" +
              "{4}" + "\t" +
              "\"{5}\"" + "\t" +
              "\"{6}\"" + "\t" +
              "0",
              this.m_Kodifizierung,
              string.Format(
                "$STD={0}\\edge\\" + this.GetComponentName() + "#R=NR.top",
                inSTD
              ),
              this.m_ZugabeLaenge.ToString("0.####", CultureInfo.InvariantCulture),
              this.m_ZugabeFormatierung.ToString("0.####", CultureInfo.InvariantCulture),
              this.m_Dicke.ToString("0.####", CultureInfo.InvariantCulture) + "mm",
              this.m_MatterName,
              this.m_CoatingName
            );
        }

        public void KantenHoehenCount(ref int n)
        {
            n = this.m_ListKantenHoehen.Count; 
        }

        public void AddKantenHoehe(double inHoehe, ref XKantenHoehe ioKantenHoehe)
        {
            AddKantenHoehe(inHoehe, ref ioKantenHoehe, true);
        }

        /// <summary>
        /// Same pattern as AddBelag: inSetNull true always creates a new height object, and no
        /// duplicate check is made.
        /// </summary>
        public void AddKantenHoehe(double inHoehe, ref XKantenHoehe ioKantenHoehe, Boolean inSetNull)
        {
            if (inSetNull)
                ioKantenHoehe =  null;
            if (ioKantenHoehe == null)
            {
                ioKantenHoehe = new XKantenHoehe();
                ioKantenHoehe.put_Hoehe(inHoehe);
            }
            m_ListKantenHoehen.Add(ioKantenHoehe);
        }

        /// <summary>
        /// Heights match within an absolute 0.001, so 10.0 and 10.0005 count as equal but 10.0 and
        /// 10.002 do not.
        /// </summary>
        public void get_HoeheExists(double inHoehe, ref Boolean ioResult)
        {
            double h;
            foreach (XKantenHoehe kh in m_ListKantenHoehen)
            {
                h = 0.0;
                kh.get_Hoehe(ref h); 
                if (Math.Abs(h - inHoehe) < 0.001)
                {
                    ioResult = true;
                    return;
                }
            }
            ioResult = false;
        }

        /// <summary>
        /// List.Remove removes the first element equal to the argument and does nothing if none is
        /// found.
        /// </summary>
        public void DeleteKantenHoehe(XKantenHoehe inKantenHoehe)
        {
            m_ListKantenHoehen.Remove(inKantenHoehe);
        }

        /// <summary>
        /// Uses the same 0.001 tolerance as get_HoeheExists and returns the first match, or null.
        /// </summary>
        public void get_KantenHoehe(double inHoehe, ref XKantenHoehe ioKantenHoehe)
        {
            double h;
            foreach (XKantenHoehe kh in m_ListKantenHoehen)
            {
                h = 0.0;
                kh.get_Hoehe(ref h);
                if (Math.Abs(h - inHoehe) < 0.001)
                {
                    ioKantenHoehe = kh;
                    return;
                }
            }
            ioKantenHoehe = null;
        }

        public void GetKantenHoeheByIndex(int inIndex, ref XKantenHoehe ioKantenHoehe)
        {
            // An index outside the list throws ArgumentOutOfRangeException.
            ioKantenHoehe = m_ListKantenHoehen[inIndex];
        }

        /// <summary>
        /// The thickness's decimal point becomes a comma here: code K1 with thickness 0.8 and
        /// geometry gefast gives "K1#V=0,8mm_gefast#I=00". A geometry value not listed below gives
        /// an empty string.
        /// </summary>
        public String GetComponentName()
        {
            switch (m_KantenGeometrie)
            {
                case XGeometrie.gerade:
                    return string.Format(
                      "{0}#V={1}mm_gerade#I=00",
                      m_Kodifizierung,
                      m_Dicke.ToString("0.####", CultureInfo.InvariantCulture).Replace(
                        ".",
                        ","
                      )
                    );
                case XGeometrie.gerundet:
                    return string.Format(
                      "{0}#V={1}mm_gerundet#I=00",
                      m_Kodifizierung,
                      m_Dicke.ToString("0.####", CultureInfo.InvariantCulture).Replace(
                        ".",
                        ","
                      )
                    );
                case XGeometrie.gefast:
                    return string.Format(
                      "{0}#V={1}mm_gefast#I=00",
                      m_Kodifizierung,
                      m_Dicke.ToString("0.####", CultureInfo.InvariantCulture).Replace(
                        ".",
                        ","
                      )
                    );
            }
            return "";
        }

        /// <summary>
        /// Builds file names from GetComponentName. If the name holds a character that a file name
        /// cannot contain, one line goes to NORVARIX.log in the temp folder and nothing is written.
        /// Otherwise it writes the geometry's embedded resource as "&lt;name&gt;#R=NR.top" and a
        /// catalog "&lt;name&gt;.cat" in inDirectory, overwriting both.
        /// </summary>
        public void WriteComponentAndCatalog(String inDirectory)
        {
            if (GetComponentName().IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
            {
                File.AppendAllText(
                  Path.Combine(Path.GetTempPath(), "NORVARIX.log"),
                  "XKANTE ERROR : " + GetComponentName() + "#R=NR.top is not a valid filename\n"
                );
                return;
            }
            switch (m_KantenGeometrie)
            {
                case XGeometrie.gerade:
                    File.WriteAllBytes(
                      Path.Combine(inDirectory, GetComponentName() + "#R=NR.top"),
                      Resources.KanteGerade
                    );
                    using (
                      StreamWriter sw = new StreamWriter(
                        Path.Combine(inDirectory, GetComponentName() + ".cat"),
                        false,
                        Encoding.Default
                      )
                    )
                    {
                        // The catalog writes the thickness with a point ("0.8mm"), while the file
                        // name from GetComponentName uses a comma ("0,8").
                        sw.WriteLine("$code\tep");
                        sw.WriteLine(
                          string.Format(
                            "{0}mm\t{0}",
                            m_Dicke.ToString("0.####", CultureInfo.InvariantCulture)
                          )
                        );
                        sw.WriteLine();
                        sw.WriteLine("$matter");
                        sw.WriteLine(m_MatterName);
                        sw.WriteLine();
                        sw.WriteLine("$coating");
                        sw.WriteLine(m_CoatingName);
                        sw.WriteLine();
                    }
                    break;
                case XGeometrie.gerundet:
                    File.WriteAllBytes(
                      Path.Combine(inDirectory, GetComponentName() + "#R=NR.top"),
                      Resources.KanteGerundet
                    );
                    using (
                      StreamWriter sw = new StreamWriter(
                        Path.Combine(inDirectory, GetComponentName() + ".cat"),
                        false,
                        Encoding.Default
                      )
                    )
                    {
                        // The extra Radius value is the thickness minus 0.001: thickness 2 writes
                        // "2mm", "2", "1.999".
                        sw.WriteLine("$code\tep\tRadius");
                        sw.WriteLine(
                          string.Format(
                            "{0}mm\t{0}\t{1}",
                            m_Dicke.ToString("0.####", CultureInfo.InvariantCulture),
                            (m_Dicke - 0.001).ToString("0.####", CultureInfo.InvariantCulture)
                          )
                        );
                        sw.WriteLine();
                        sw.WriteLine("$matter");
                        sw.WriteLine(m_MatterName);
                        sw.WriteLine();
                        sw.WriteLine("$coating");
                        sw.WriteLine(m_CoatingName);
                        sw.WriteLine();
                    }
                    break;
                case XGeometrie.gefast:
                    File.WriteAllBytes(
                      Path.Combine(inDirectory, GetComponentName() + "#R=NR.top"),
                      Resources.KanteGefast
                    );
                    using (
                      StreamWriter sw = new StreamWriter(
                        Path.Combine(inDirectory, GetComponentName() + ".cat"),
                        false,
                        Encoding.Default
                      )
                    )
                    {
                        // The Fasenlaenge value follows the same rule as Radius: thickness 0.8
                        // writes 0.799.
                        sw.WriteLine("$code\tep\tFasenlaenge");
                        sw.WriteLine(
                          string.Format(
                            "{0}mm\t{0}\t{1}",
                            m_Dicke.ToString("0.####", CultureInfo.InvariantCulture),
                            (m_Dicke - 0.001).ToString("0.####", CultureInfo.InvariantCulture)
                          )
                        );
                        sw.WriteLine();
                        sw.WriteLine("$matter");
                        sw.WriteLine(m_MatterName);
                        sw.WriteLine();
                        sw.WriteLine("$coating");
                        sw.WriteLine(m_CoatingName);
                        sw.WriteLine();
                    }
                    break;
            }
        }
    }
}
