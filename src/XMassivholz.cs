/*
 * Holds one solid wood stock item: article data, front and back material, five info texts, two
 * prices, and length, width and thickness. The section constructor parses a block of KEY, tab,
 * value lines as XMassivhoelzer splits them from the stock file. GetSection renders the object
 * back into such a block for save. Values are reached through get_/put_ pairs, and the material
 * name is also exposed as the MatterName property.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace NORVARIX {
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("028F281D-928E-4169-A0F5-536A88E6B2DA")]
	public class XMassivholz : _XMassivholz {
		/// <summary>
		/// Reads and writes the same field as get_MatterName and put_MatterName, without touching
		/// m_Matter.
		/// </summary>
		public String MatterName {
			get { return m_MatterName; }
			set { m_MatterName = value; }
		}

		#region member
			private String m_Artikelnummer = "";
			private String m_Bestellnummer = "";
			private String m_Kodifizierung = "";
			private String m_Lieferant = "";
			/// <summary>
			/// Defaults to 3, the TYPE value under which XMassivhoelzer treats a block as solid
			/// wood.
			/// </summary>
			private int m_Type = 3;
			private XMaterial m_Matter = null;
			private String m_MatterName = "";
			private XMaterial m_Coating = null;
			private String m_CoatingName = "";

			private String m_Info1 = "";
			private String m_Info2 = "";
			private String m_Info3 = "";
			private String m_Info4 = "";
			private String m_Info5 = "";

			private Double m_EK = 0;
			private Double m_VK = 0;

			/// <summary>
			/// A new object starts at 10 on each side. The section constructor overwrites all three
			/// sizes, with 0 where parsing fails.
			/// </summary>
			private Double m_Length = 10;
			private Double m_Width = 10;
			private Double m_Thickness = 10;
		#endregion

		#region Konstruktoren
		public XMassivholz() { }
		public XMassivholz(String section){
			// XMassivhoelzer joins section lines with "\n", so $ stops before it and no carriage
			// return lands in the value. A missing key yields an empty string. The codification
			// copied next does not follow later put_Artikelnummer calls.
			m_Artikelnummer = new System.Text.RegularExpressions.Regex(@"(?<=REFERENCE\t).*$", System.Text.RegularExpressions.RegexOptions.Multiline).Match(section).Value;
			m_Kodifizierung =  m_Artikelnummer;
			m_Info1 = new System.Text.RegularExpressions.Regex(@"(?<=DESIGNATION\t).*$", System.Text.RegularExpressions.RegexOptions.Multiline).Match(section).Value;
			// TryParse writes 0 when the text is empty or not a number, so a block without a
			// LENGTH line gets 0, not the default 10. NumberStyles.Any accepts invariant group
			// separators and signs, so "1,200.5" gives 1200.5.
			Double.TryParse(new System.Text.RegularExpressions.Regex(@"(?<=LENGTH\t).*$", System.Text.RegularExpressions.RegexOptions.Multiline).Match(section).Value, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out m_Length);
			Double.TryParse (new System.Text.RegularExpressions.Regex(@"(?<=WIDTH\t).*$", System.Text.RegularExpressions.RegexOptions.Multiline).Match(section).Value, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out m_Width);
			Double.TryParse (new System.Text.RegularExpressions.Regex(@"(?<=THICKNESS\t).*$", System.Text.RegularExpressions.RegexOptions.Multiline).Match(section).Value, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out m_Thickness);
			// Only the material names are read; m_Matter and m_Coating stay null until
			// putref_Matter or putref_Coating is called.
			m_MatterName = new System.Text.RegularExpressions.Regex(@"(?<=MATTER\t).*$", System.Text.RegularExpressions.RegexOptions.Multiline).Match(section).Value;
			m_CoatingName = new System.Text.RegularExpressions.Regex(@"(?<=COATING\t).*$", System.Text.RegularExpressions.RegexOptions.Multiline).Match(section).Value;
		}	
		#endregion

		#region Eigenschaften
		public void get_Artikelnummer(ref String ioValue) { ioValue = m_Artikelnummer; }
		public void put_Artikelnummer(String inValue) { m_Artikelnummer = inValue;	}					
		public void get_Bestellnummer(ref String ioValue) { ioValue = m_Bestellnummer; }
		public void put_Bestellnummer(String inValue) { m_Bestellnummer = inValue; }
		public void get_Lieferant(ref String ioValue) { ioValue = m_Lieferant; }
		public void put_Lieferant(String inValue) { m_Lieferant = inValue; }
		public void get_Kodifizierung(ref String ioValue) { ioValue = m_Kodifizierung; }
		public void put_Kodifizierung(String inValue) { m_Kodifizierung = inValue; }
		public void get_Type(ref int ioValue) { ioValue = m_Type; }
		public void put_Type(int inValue) { m_Type = inValue; }

		public void get_Matter(ref XMaterial ioMaterial) { ioMaterial = m_Matter; }
		/// <summary>
		/// Dekor / Oberfläche der Vorderseite
		/// </summary>
		public void putref_Matter(XMaterial inMaterial)	{
			m_Matter = inMaterial;
			// The name is copied from the material at the moment of the call, so a later
			// put_MatterName or MatterName assignment can make it differ from m_Matter.
			inMaterial.get_FullName (ref m_MatterName);
		}
		public void get_MatterName(ref String ioName) { ioName = m_MatterName; }
		public void put_MatterName(String inName) { m_MatterName = inName; }

		public void get_Coating(ref XMaterial ioMaterial) { ioMaterial = this.m_Coating; }
		/// <summary>
		/// Dekor / Oberfläche der Rückseite
		/// </summary>
		public void putref_Coating(XMaterial inMaterial)	{
			m_Coating = inMaterial;
			inMaterial.get_FullName (ref m_CoatingName);
		}
		public void get_CoatingName(ref String ioName) { ioName = m_CoatingName; }
		public void put_CoatingName(String inName) { m_CoatingName = inName; }

		public void get_Info1(ref String ioValue) { ioValue = m_Info1; }
		public void put_Info1(String inValue) { m_Info1 = inValue; }
		public void get_Info2(ref String ioValue) { ioValue = m_Info2; }
		public void put_Info2(String inValue) { m_Info2 = inValue; }
		public void get_Info3(ref String ioValue) { ioValue = m_Info3; }
		public void put_Info3(String inValue) { m_Info3 = inValue; }
		public void get_Info4(ref String ioValue) { ioValue = m_Info4; }
		public void put_Info4(String inValue) { m_Info4 = inValue; }
		public void get_Info5(ref String ioValue) { ioValue = m_Info5; }
		public void put_Info5(String inValue) { m_Info5 = inValue; }
		public void get_EK(ref Double ioValue) { ioValue = m_EK; }
		public void put_EK(Double inValue) { m_EK = inValue; }
		public void get_VK(ref Double ioValue) { ioValue = m_VK; }
		public void put_VK(Double inValue) { m_VK = inValue; }
		public void get_Length(ref Double ioValue) { ioValue = m_Length; }
		public void put_Length(Double inValue) { m_Length = inValue; }
		public void get_Width(ref Double ioValue) { ioValue = m_Width; }
		public void put_Width(Double inValue) { m_Width = inValue; }
		public void get_Thickness(ref Double ioValue) { ioValue = m_Thickness; }
		public void put_Thickness(Double inValue) { m_Thickness = inValue; }				
		#endregion

		public String GetSection() {
			// TYPE is written as 3 whatever m_Type holds. Sizes use up to four decimals in the
			// invariant culture, so 12.345678 becomes "12.3457" and 18.0 becomes "18". Order
			// number, supplier, Info2 to Info5 and the prices are not in the block, so a reload
			// leaves them at their defaults.
			return
				String.Format ("REFERENCE\t{0}\n", m_Artikelnummer) +
				String.Format ("DESIGNATION\t{0}\n", m_Info1) +
				"TYPE	3\n" +
				String.Format("LENGTH	{0}\n", m_Length.ToString("0.####", System.Globalization.CultureInfo.InvariantCulture)) +
				String.Format("WIDTH	{0}\n", m_Width.ToString("0.####", System.Globalization.CultureInfo.InvariantCulture)) +
				String.Format("THICKNESS	{0}\n", m_Thickness.ToString("0.####", System.Globalization.CultureInfo.InvariantCulture)) +
				String.Format ("MATTER\t{0}\n", m_MatterName) +
				String.Format ("COATING\t{0}\n", m_CoatingName);
		}
	}
}
