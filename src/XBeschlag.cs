/*
 * Holds one hardware item: article, order and supplier numbers, codification, type, front and back
 * material, five info texts and two prices, each reached through a get_/put_ method pair whose
 * get_ half returns through a ref parameter. The section constructor and GetSection convert
 * between the object and a block of KEY, tab, value lines. Only REFERENCE, DESIGNATION, MATTER and
 * COATING are read from such a block.
 */
using System;
using System.Runtime.InteropServices;


namespace NORVARIX {
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("F92BFC60-F6F2-468E-A9E7-B7661A90A545")]
	public class XBeschlag : _XBeschlag {
		#region member
			private String m_Artikelnummer = "";
			private String m_Bestellnummer = "";
			private String m_Lieferant = "";
			private String m_Kodifizierung = "";
			private int m_Type = 0;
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
		#endregion

		#region Konstruktoren
		public XBeschlag() { }
		public XBeschlag(String section){			
			// Multiline makes $ match before each line break, so the pattern takes the rest of the
			// line after "REFERENCE\t": "REFERENCE\tB-100" gives "B-100". With no such line
			// Match.Value is the empty string. Only the first match in the section counts.
			m_Artikelnummer = new System.Text.RegularExpressions.Regex(@"(?<=REFERENCE\t).*$", System.Text.RegularExpressions.RegexOptions.Multiline).Match(section).Value;
			// The codification is copied once here; a later put_Artikelnummer does not change it.
			m_Kodifizierung =  m_Artikelnummer;
			m_Info1 = new System.Text.RegularExpressions.Regex(@"(?<=DESIGNATION\t).*$", System.Text.RegularExpressions.RegexOptions.Multiline).Match(section).Value;
			m_MatterName = new System.Text.RegularExpressions.Regex(@"(?<=MATTER\t).*$", System.Text.RegularExpressions.RegexOptions.Multiline).Match(section).Value;
			m_CoatingName = new System.Text.RegularExpressions.Regex(@"(?<=COATING\t).*$", System.Text.RegularExpressions.RegexOptions.Multiline).Match(section).Value;
		}
		#endregion

		#region Eigenschaften
		public void get_Artikelnummer(ref String value)	{ value = this.m_Artikelnummer; }
		public void put_Artikelnummer(String value) { m_Artikelnummer = value; 	}
		public void get_Bestellnummer(ref String value) { value = this.m_Bestellnummer; }
		public void put_Bestellnummer(String value)	{ m_Bestellnummer = value; }
		public void get_Lieferant(ref String value)	{ value = this.m_Lieferant;	}
		public void put_Lieferant(String value)	{ m_Lieferant = value; }
		public void get_Kodifizierung(ref String value) { value = this.m_Kodifizierung; }
		public void put_Kodifizierung(String value)	{ m_Kodifizierung = value; }
		public void get_Type(ref int value) { value = this.m_Type; }
		public void put_Type(int value)	{ m_Type = value; }

		public void get_Matter(ref XMaterial ioMaterial) { ioMaterial = m_Matter; }
		/// <summary>
		/// Dekor / Oberfläche der Vorderseite
		/// </summary>
		public void putref_Matter(XMaterial inMaterial)	{
			m_Matter = inMaterial;
			// The name is filled from the material through a ref argument at the moment of the
			// call, so a later put_MatterName can make it differ from m_Matter.
			inMaterial.get_FullName(ref m_MatterName);
		}
		public void get_MatterName(ref String ioName) { ioName = m_MatterName; }
		public void put_MatterName(String inName) { m_MatterName = inName; }

		public void get_Coating(ref XMaterial ioMaterial) { ioMaterial = m_Coating;	}
		/// <summary>
		/// Dekor / Oberfläche der Rückseite
		/// </summary>
		public void putref_Coating(XMaterial inMaterial) {
			m_Coating = inMaterial;
			inMaterial.get_FullName(ref m_CoatingName);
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
		#endregion

		public String GetSection() {
			// Type, length, width and thickness are written as fixed zeros whatever m_Type holds.
			// Order number, supplier, Info2 to Info5 and the prices are not part of the block, so
			// a reload through the section constructor leaves them at their defaults.
			return
				String.Format ("REFERENCE\t{0}\n", m_Artikelnummer) +
				String.Format ("DESIGNATION\t{0}\n", m_Info1) +
				"TYPE	0\n" +
				"LENGTH	0\n" +
				"WIDTH	0\n" +
				"THICKNESS	0\n" +
				String.Format ("MATTER\t{0}\n", m_MatterName) +
				String.Format ("COATING\t{0}\n", m_CoatingName);
		}
	}
}
