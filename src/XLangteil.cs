/*
 * Describes one catalogue item: article and order numbers, supplier, coding, a type code, length,
 * width and thickness, a material and a coating, five info texts and two prices. It can be read
 * from a text section of "KEY\tvalue" lines and written back by GetSection. Only reference,
 * designation, the three dimensions, material name and coating name go both ways; every other
 * field lives only in memory. Material and coating are each held as an XMaterial object and as a
 * name string. Setting the object copies its full name into the string, while setting the string
 * leaves the object untouched.
 */
using System;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace NORVARIX
{
    [Guid("D52DCA1A-E24C-40E4-9BB1-59EAB3EE9088")]
    [ClassInterface(ClassInterfaceType.None)]
    public class XLangteil : _XLangteil
    {
        private string m_Artikelnummer = "";
        private string m_Bestellnummer = "";
        private string m_Lieferant = "";
        private string m_Kodifizierung = "";
        /// <summary>
        /// XLangteile only finds items whose type is 1. GetSection writes TYPE 1 whatever this
        /// holds, and the section constructor never reads TYPE.
        /// </summary>
        private int m_Type = 1;
        private double m_Length = 0.0;
        private double m_Width = 0.0;
        private double m_Thickness = 0.0;
        private XMaterial m_Matter = null;
        private string m_MatterName = "";
        private XMaterial m_Coating = null;
        private string m_CoatingName = "";
        private string m_Info1 = "";
        private string m_Info2 = "";
        private string m_Info3 = "";
        private string m_Info4 = "";
        private string m_Info5 = "";
        private double m_EK = 0.0;
        private double m_VK = 0.0;

        public XLangteil()
        {
        }

        /// <summary>
        /// Each pattern takes the rest of the line after "KEY\t" from the first line that has it; a
        /// missing key yields "". Coding starts as a copy of the article number. For the numbers, a
        /// missing or unparsable value leaves 0. NumberStyles.Any with the invariant culture allows
        /// a thousands comma, so "LENGTH\t1,250" gives 1250 and "LENGTH\t2500.5" gives 2500.5.
        /// </summary>
        public XLangteil(string section)
        {
            m_Artikelnummer = new Regex(@"(?<=REFERENCE\t).*$", RegexOptions.Multiline).Match(section).Value;
            m_Kodifizierung = m_Artikelnummer;
            m_Info1 = new Regex(@"(?<=DESIGNATION\t).*$", RegexOptions.Multiline).Match(section).Value;
            double.TryParse(new Regex(@"(?<=LENGTH\t).*$", RegexOptions.Multiline).Match(section).Value, NumberStyles.Any, CultureInfo.InvariantCulture, out m_Length);
            double.TryParse(new Regex(@"(?<=WIDTH\t).*$", RegexOptions.Multiline).Match(section).Value, NumberStyles.Any, CultureInfo.InvariantCulture, out m_Width);
            double.TryParse(new Regex(@"(?<=THICKNESS\t).*$", RegexOptions.Multiline).Match(section).Value, NumberStyles.Any, CultureInfo.InvariantCulture, out m_Thickness);
            m_MatterName = new Regex(@"(?<=MATTER\t).*$", RegexOptions.Multiline).Match(section).Value;
            m_CoatingName = new Regex(@"(?<=COATING\t).*$", RegexOptions.Multiline).Match(section).Value;
        }

        public void get_Artikelnummer(ref string ioValue)
        {
            ioValue = m_Artikelnummer;
        }

        public void put_Artikelnummer(string inValue)
        {
            m_Artikelnummer = inValue;
        }

        public void get_Bestellnummer(ref string ioValue)
        {
            ioValue = m_Bestellnummer;
        }

        public void put_Bestellnummer(string inValue)
        {
            m_Bestellnummer = inValue;
        }

        public void get_Kodifizierung(ref string ioValue)
        {
            ioValue = m_Kodifizierung;
        }

        public void put_Kodifizierung(string inValue)
        {
            m_Kodifizierung = inValue;
        }

        public void get_Lieferant(ref string ioValue)
        {
            ioValue = m_Lieferant;
        }

        public void put_Lieferant(string inValue)
        {
            m_Lieferant = inValue;
        }

        public void get_Type(ref int ioValue)
        {
            ioValue = m_Type;
        }

        public void put_Type(int inValue)
        {
            m_Type = inValue;
        }

        public void get_Length(ref double ioValue)
        {
            ioValue = m_Length;
        }

        public void put_Length(double inValue)
        {
            m_Length = inValue;
        }

        public void get_Width(ref double ioValue)
        {
            ioValue = m_Width;
        }

        public void put_Width(double inValue)
        {
            m_Width = inValue;
        }

        public void get_Thickness(ref double ioValue)
        {
            ioValue = m_Thickness;
        }

        public void put_Thickness(double inValue)
        {
            m_Thickness = inValue;
        }

        public void get_Matter(ref XMaterial ioMaterial)
        {
            ioMaterial = m_Matter;
        }

        /// <summary>
        /// Overwrites any name set by put_MatterName with the material's FullName, which is the
        /// name GetSection then writes under MATTER.
        /// </summary>
        public void putref_Matter(XMaterial inMaterial)
        {
            m_Matter = inMaterial;
            m_Matter.get_FullName(ref m_MatterName);
        }

        public void get_MatterName(ref string ioName)
        {
            ioName = m_MatterName;
        }

        public void put_MatterName(string inName)
        {
            m_MatterName = inName;
        }

        public void get_Coating(ref XMaterial ioMaterial)
        {
            ioMaterial = m_Coating;
        }

        /// <summary>
        /// Like putref_Matter: the coating's FullName replaces m_CoatingName and is what GetSection
        /// writes under COATING.
        /// </summary>
        public void putref_Coating(XMaterial inMaterial)
        {
            m_Coating = inMaterial;
            m_Coating.get_FullName(ref m_CoatingName);
        }

        public void get_CoatingName(ref string ioName)
        {
            ioName = m_CoatingName;
        }

        public void put_CoatingName(string inName)
        {
            m_CoatingName = inName;
        }

        public void get_Info1(ref string ioValue)
        {
            ioValue = m_Info1;
        }

        public void put_Info1(string inValue)
        {
            m_Info1 = inValue;
        }

        public void get_Info2(ref string ioValue)
        {
            ioValue = m_Info2;
        }

        public void put_Info2(string inValue)
        {
            m_Info2 = inValue;
        }

        public void get_Info3(ref string ioValue)
        {
            ioValue = m_Info3;
        }

        public void put_Info3(string inValue)
        {
            m_Info3 = inValue;
        }

        public void get_Info4(ref string ioValue)
        {
            ioValue = m_Info4;
        }

        public void put_Info4(string inValue)
        {
            m_Info4 = inValue;
        }

        public void get_Info5(ref string ioValue)
        {
            ioValue = m_Info5;
        }

        public void put_Info5(string inValue)
        {
            m_Info5 = inValue;
        }

        public void get_EK(ref double ioValue)
        {
            ioValue = m_EK;
        }

        public void put_EK(double inValue)
        {
            m_EK = inValue;
        }

        public void get_VK(ref double ioValue)
        {
            ioValue = m_VK;
        }

        public void put_VK(double inValue)
        {
            m_VK = inValue;
        }

        /// <summary>
        /// Lines end in a bare "\n" and there is no trailing blank line; XLangteile.save adds the
        /// separator. "0.####" keeps at most four decimals and drops trailing zeros, so 2500.5
        /// gives "2500.5", 18.0 gives "18" and 0.123456 gives "0.1235". DESIGNATION comes from
        /// Info1, and the constructor reads it back into Info1.
        /// </summary>
        public string GetSection()
        {
            return "REFERENCE\t{0}\n".Replace("{0}", m_Artikelnummer) +
            "DESIGNATION\t{0}\n".Replace("{0}", m_Info1) +
            "TYPE\t1\n" +
            "LENGTH\t{0}\n".Replace("{0}", m_Length.ToString("0.####", CultureInfo.InvariantCulture)) +
            "WIDTH\t{0}\n".Replace("{0}", m_Width.ToString("0.####", CultureInfo.InvariantCulture)) +
            "THICKNESS\t{0}\n".Replace("{0}", m_Thickness.ToString("0.####", CultureInfo.InvariantCulture)) +
            "MATTER\t{0}\n".Replace("{0}", m_MatterName) +
            "COATING\t{0}\n".Replace("{0}", m_CoatingName);
        }
    }
}
