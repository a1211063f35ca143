/*
 * Holds one stock plate record: article number, designation, dimensions and matter and coating
 * names, plus further values held in fields. The section constructor reads a block of "KEY\tvalue"
 * lines, and GetSection writes the same keys back, so a plate that is read and saved keeps its
 * reference, designation, sizes, matter and coating. Bestellnummer, Lieferant, the Info fields,
 * EK, VK and Type are neither read from nor written to a section.
 */
using System;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace NORVARIX
{
    /// <summary>
    /// COM clients reach this class only through the _XPlatte interface.
    /// </summary>
    [Guid("6703A36E-A143-49E8-8C3A-5425293734E0")]
    [ClassInterface(ClassInterfaceType.None)]
    public class XPlatte : _XPlatte
    {
        /// <summary>
        /// Uses the same field as get_MatterName and put_MatterName; putref_Matter overwrites it.
        /// </summary>
        public string MatterName
        {
            get { return m_MatterName; }
            set { m_MatterName = value; }
        }

        private string m_Artikelnummer = "";
        private string m_Bestellnummer = "";
        private string m_Designation = "";
        private string m_Lieferant = "";
        /// <summary>
        /// Defaults to 2, the only type that the name lookups in XPlatten accept.
        /// </summary>
        private int m_Type = 2;
        public double Length { get; set; } = 0;
        public double Width { get; set; } = 0;
        public double Thickness { get; set; } = 0;
        /// <summary>
        /// The section constructor does not set this; only m_MatterName comes from the text, so
        /// get_Matter returns null until putref_Matter is called.
        /// </summary>
        private XMaterial m_Matter = null;
        private string m_MatterName = "";
        private XMaterial m_Coating = null;
        private string m_CoatingName = "";
        private string m_Info1 = "";
        private string m_Info2 = "";
        private string m_Info3 = "";
        private string m_Info4 = "";
        private string m_Info5 = "";
        private double m_EK = 0;
        private double m_VK = 0;

        public XPlatte()
        {
        }

        /// <summary>
        /// Each key is found by a lookbehind regex in Multiline mode, so its value is the rest of
        /// the line after "KEY\t". A missing key gives an empty string for text fields. For
        /// numbers, a missing or unparsable value leaves 0: "LENGTH\t2800" gives 2800, and
        /// "LENGTH\tabc" gives 0.
        /// </summary>
        public XPlatte(string section)
        {
            m_Artikelnummer = new Regex(@"(?<=REFERENCE\t).*$", RegexOptions.Multiline).Match(section).Value;
            m_Designation = new Regex(@"(?<=DESIGNATION\t).*$", RegexOptions.Multiline).Match(section).Value;
            Length = 0;
            double parsedValue;
            // NumberStyles.Any with InvariantCulture accepts a dot as the decimal separator, a
            // sign, an exponent and surrounding white space.
            if(double.TryParse(new Regex(@"(?<=LENGTH\t).*$", RegexOptions.Multiline).Match(section).Value, NumberStyles.Any, CultureInfo.InvariantCulture, out parsedValue))
                Length = parsedValue;
            Width = 0;
            if (double.TryParse(new Regex(@"(?<=WIDTH\t).*$", RegexOptions.Multiline).Match(section).Value, NumberStyles.Any, CultureInfo.InvariantCulture, out parsedValue))
                Width = parsedValue;
            Thickness = 0;
            if (double.TryParse(new Regex(@"(?<=THICKNESS\t).*$", RegexOptions.Multiline).Match(section).Value, NumberStyles.Any, CultureInfo.InvariantCulture, out parsedValue))
                Thickness = parsedValue;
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

        public void get_Designation(ref string ioValue)
        {
            ioValue = m_Designation;
        }

        public void put_Designation(string inValue)
        {
            m_Designation = inValue;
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
            ioValue = Length;
        }

        public void put_Length(double inValue)
        {
            Length = inValue;
        }

        public void get_Width(ref double ioValue)
        {
            ioValue = Width;
        }

        public void put_Width(double inValue)
        {
            Width = inValue;
        }

        public void get_Thickness(ref double ioValue)
        {
            ioValue = Thickness;
        }

        public void put_Thickness(double inValue)
        {
            Thickness = inValue;
        }

        public void get_Matter(ref XMaterial ioMaterial)
        {
            ioMaterial = m_Matter;
        }

        /// <summary>
        /// Copies the material's full name into m_MatterName, which GetSection writes; inMaterial
        /// must not be null.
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

        public void putref_Coating(XMaterial inMaterial)
        {
            // As in putref_Matter, the coating's full name replaces m_CoatingName; inMaterial must
            // not be null.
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
        /// Always writes TYPE 2, whatever m_Type holds, so XPlatten finds the saved section again
        /// as a plate. Sizes keep at most four decimals, e.g. 18.5 stays "18.5" and 18.0 becomes
        /// "18". Every line, the last one included, ends with '\n'; the WriteLine in XPlatten.save
        /// then adds the blank line that closes the section on the next read.
        /// </summary>
        public string GetSection()
        {
            return string.Format("REFERENCE\t{0}\n", m_Artikelnummer) +
                   string.Format("DESIGNATION\t{0}\n", m_Designation) +
                   "TYPE\t2\n" +
                   string.Format("LENGTH\t{0}\n", Length.ToString("0.####", CultureInfo.InvariantCulture)) +
                   string.Format("WIDTH\t{0}\n", Width.ToString("0.####", CultureInfo.InvariantCulture)) +
                   string.Format("THICKNESS\t{0}\n", Thickness.ToString("0.####", CultureInfo.InvariantCulture)) +
                   string.Format("MATTER\t{0}\n", m_MatterName) +
                   string.Format("COATING\t{0}\n", m_CoatingName);
        }
    }
}
