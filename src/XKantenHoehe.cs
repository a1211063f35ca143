/*
 * Holds one edge height: article, order and supplier numbers, height, maximum height, five info
 * texts and two prices. The XmlNode constructor reads each value from the child element of that
 * name. AppendElements writes the same twelve children into an element the caller has opened and
 * will close. Numbers use the invariant culture both ways, so the file reads the same under any
 * system locale.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml;


namespace NORVARIX {
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("E0E7118A-CCDC-4385-9111-55B2DD83FD8D")]
	public class XKantenHoehe : _XKantenHoehe {
		#region Member
			private String m_Artikelnummer = "";
			private String m_Bestellnummer = "";
			private String m_Lieferant = "";

			private Double m_Hoehe = 0;
			private Double m_HoeheMax = 0;

			private String m_Info1 = "";
			private String m_Info2 = "";
			private String m_Info3 = "";
			private String m_Info4 = "";
			private String m_Info5 = "";

			private Double m_EK = 0;
			private Double m_VK = 0;
		#endregion

		// ----- Konstruktoren ----------------------------
		public XKantenHoehe() {}
		/// <summary>
		/// All twelve child elements must be present: for a missing one SelectSingleNode returns
		/// null and reading InnerText throws. Children are found by name, so their order in the
		/// file does not matter.
		/// </summary>
		public XKantenHoehe(XmlNode inXmlNode){
			m_Artikelnummer = inXmlNode.SelectSingleNode("Artikelnummer").InnerText;
			m_Bestellnummer = inXmlNode.SelectSingleNode("Bestellnummer").InnerText;
			m_Lieferant = inXmlNode.SelectSingleNode("Lieferant").InnerText;
			// Double.Parse with a format provider accepts invariant group separators, so "2.5"
			// gives 2.5 while "2,5" gives 25. Text that is not a number throws FormatException and
			// stops the load.
			m_Hoehe = Double.Parse(inXmlNode.SelectSingleNode("Hoehe").InnerText, System.Globalization.CultureInfo.InvariantCulture);
			m_HoeheMax = Double.Parse(inXmlNode.SelectSingleNode("HoeheMax").InnerText, System.Globalization.CultureInfo.InvariantCulture);
			m_Info1 = inXmlNode.SelectSingleNode("Info1").InnerText;
			m_Info2 = inXmlNode.SelectSingleNode("Info2").InnerText;
			m_Info3 = inXmlNode.SelectSingleNode("Info3").InnerText;
			m_Info4 = inXmlNode.SelectSingleNode("Info4").InnerText;
			m_Info5 = inXmlNode.SelectSingleNode("Info5").InnerText;
			m_EK = Double.Parse(inXmlNode.SelectSingleNode("EK").InnerText, System.Globalization.CultureInfo.InvariantCulture);
			m_VK = Double.Parse(inXmlNode.SelectSingleNode("VK").InnerText, System.Globalization.CultureInfo.InvariantCulture);
		}


		// ----- Eigenschaften ----------------------------
		public void get_Artikelnummer(ref String ioValue) { ioValue = m_Artikelnummer; }
		public void put_Artikelnummer(String inValue) { m_Artikelnummer = inValue; }

		public void get_Bestellnummer(ref String ioValue) { ioValue = m_Bestellnummer; }
		public void put_Bestellnummer(String inValue) { m_Bestellnummer = inValue; }

		public void get_Lieferant(ref String ioValue) { ioValue = m_Lieferant; }
		public void put_Lieferant(String inValue) { m_Lieferant = inValue; }

		public void get_Hoehe(ref Double ioValue) { ioValue = m_Hoehe; }
		public void put_Hoehe(Double inValue) { m_Hoehe = inValue; }

		public void get_HoeheMax(ref Double ioValue) { ioValue = m_HoeheMax; }
		public void put_HoeheMax(Double inValue) { m_HoeheMax = inValue; }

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



		/// <summary>
		/// "0.##" keeps at most two decimals and drops trailing zeros, so 3.14159 is written as
		/// "3.14" and 18.0 as "18". Values with more decimals come back rounded on the next load.
		/// Kante_Kodifizierung is not written here; the caller writes it before this call.
		/// </summary>
		public void AppendElements(XmlWriter inXmlWriter) {
			inXmlWriter.WriteElementString("Hoehe", m_Hoehe.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture));
			inXmlWriter.WriteElementString("HoeheMax", m_HoeheMax.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture));
			inXmlWriter.WriteElementString("Artikelnummer", m_Artikelnummer);
			inXmlWriter.WriteElementString("Bestellnummer", m_Bestellnummer);
			inXmlWriter.WriteElementString("Lieferant", m_Lieferant);
			inXmlWriter.WriteElementString("EK", m_EK.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture));
			inXmlWriter.WriteElementString("VK", m_VK.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture));
			inXmlWriter.WriteElementString("Info1", m_Info1);
			inXmlWriter.WriteElementString("Info2", m_Info2);
			inXmlWriter.WriteElementString("Info3", m_Info3);
			inXmlWriter.WriteElementString("Info4", m_Info4);
			inXmlWriter.WriteElementString("Info5", m_Info5);
		}
	}
}
