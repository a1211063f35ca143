/*
 * Holds one bill-of-materials line as plain fields, each read by a get_ method that writes into a
 * ref argument and set by a put_ method, the style of its COM interface _XStuecklistenZeile.
 * XStueckliste.Load creates and fills the rows. Its ExportAsCSV turns every get_ method of the
 * interface except get_UserProps into a CSV column, so a new get_ method there also adds a column.
 * The user properties form a separate list of key-value pairs, read by count and index, as a
 * copied list or by key.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace NORVARIX {
	/// <summary>
	/// One row of a bill of materials, as XStueckliste fills it, with the user properties of
	/// its element as key-value pairs.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("454392F3-F06D-4EB7-819C-E4B4C90EE6CC")]
	public class XStuecklistenZeile : _XStuecklistenZeile {
		#region Member
			/// <summary>
			/// Position of the line in the BOM, counted from 1.
			/// </summary>
			private int m_LfdNr = 0;
			/// <summary>
			/// Depth in the structure; Load derives MutterBauteilID from these levels.
			/// </summary>
			private int m_Ebene = 0;
			private String m_Bezeichnung = "";
			private String m_Kodifizierung = "";
			private int m_Anzahl = 0;
			private String m_BauteilTyp = "";
			/// <summary>
			/// Element id in the document; XStueckliste looks the element up by it for macros and
			/// outlines.
			/// </summary>
			private int m_BauteilID = 0;
			private String m_Belag1 = "";
			private String m_Belag2 = "";
			/// <summary>
			/// Whole number from property 3; the fraction of the BOM value is cut off.
			/// </summary>
			private int m_Faserverlauf = 0;
			/// <summary>
			/// The F, R and Z dimensions come from properties 4 to 6, 15 to 17 and 18 to 20 of the
			/// line, each 0 when the value is no number.
			/// </summary>
			private Double m_FLaenge = 0;
			private Double m_FBreite = 0;
			private Double m_FDicke = 0;
			/// <summary>
			/// Property 7, or the line number when automatic IDENT is on and the property is empty.
			/// </summary>
			private String m_IDENT = "";
			private String m_IdentText = "";
			/// <summary>
			/// Edge values from properties 9 to 12.
			/// </summary>
			private String m_Kante1 = "";
			private String m_Kante2 = "";
			private String m_Kante3 = "";
			private String m_Kante4 = "";
			/// <summary>
			/// Property 13 of the line.
			/// </summary>
			private String m_Mat_ArtikelNummer = "";
			/// <summary>
			/// Stays 0 for a line with no line one level higher above it.
			/// </summary>
			private int m_MutterBauteilID = 0;
			/// <summary>
			/// Property 14, cast to int like Faserverlauf.
			/// </summary>
			private int m_PositionsID = 0;
			private Double m_RLaenge = 0;
			private Double m_RBreite = 0;
			private Double m_RDicke = 0;
			private Double m_ZLaenge = 0;
			private Double m_ZBreite = 0;
			private Double m_ZDicke = 0;
			private Double m_Gewicht = 0;
			/// <summary>
			/// Filled only when Load runs with CNC output; otherwise they stay "".
			/// </summary>
			private String m_CNC1 = "";
			private String m_CNC2 = "";
			/// <summary>
			/// The corner values come from properties 22 to 25.
			/// </summary>
			private String m_Ecke12 = "";
			private String m_Ecke23 = "";
			private String m_Ecke34 = "";
			private String m_Ecke41 = "";

			/// <summary>
			/// Not part of the CSV export; Load appends one pair per configured user property key.
			/// </summary>
			private List<XKeyValuePairOfStringString> m_ListUserProps = new List<XKeyValuePairOfStringString>();
		#endregion

		/// <summary>
		/// The setter replaces the whole list, which from then on is the one the methods below
		/// read.
		/// </summary>
		public List<XKeyValuePairOfStringString> ListUserProps {
			get { return m_ListUserProps; }
			set { m_ListUserProps = value; }
		}

		// ----- Eigenschaften ----------------------------
		public void get_LfdNr(ref int ioValue) { ioValue = m_LfdNr; }
		public void put_LfdNr(int inValue) { m_LfdNr = inValue; }

		public void get_Ebene(ref int ioValue) { ioValue = m_Ebene; }
		public void put_Ebene(int inValue) { m_Ebene = inValue; }

		public void get_Bezeichnung(ref String ioValue) { ioValue = m_Bezeichnung; }
		public void put_Bezeichnung(String inValue) { m_Bezeichnung = inValue; }

		public void get_Kodifizierung(ref String ioValue) { ioValue = m_Kodifizierung; }
		public void put_Kodifizierung(String inValue) { m_Kodifizierung = inValue; }

		public void get_Anzahl(ref int ioValue) { ioValue = m_Anzahl; }
		public void put_Anzahl(int inValue) { m_Anzahl = inValue; }

		public void get_BauteilTyp(ref String ioValue) { ioValue = m_BauteilTyp; }
		public void put_BauteilTyp(String inValue) { m_BauteilTyp = inValue; }

		public void get_BauteilID(ref int ioValue) { ioValue = m_BauteilID; }
		public void put_BauteilID(int inValue) { m_BauteilID = inValue; }

		public void get_Belag1(ref String ioValue) { ioValue = m_Belag1; }
		public void put_Belag1(String inValue) { m_Belag1 = inValue; }

		public void get_Belag2(ref String ioValue) { ioValue = m_Belag2; }
		public void put_Belag2(String inValue) { m_Belag2 = inValue; }

		public void get_Faserverlauf(ref int ioValue) { ioValue = m_Faserverlauf; }
		public void put_Faserverlauf(int inValue) { m_Faserverlauf = inValue; }

		public void get_FLaenge(ref Double ioValue) { ioValue = m_FLaenge; }
		public void put_FLaenge(Double inValue) { m_FLaenge = inValue; }

		public void get_FBreite(ref Double ioValue) { ioValue = m_FBreite; }
		public void put_FBreite(Double inValue) { m_FBreite = inValue; }

		public void get_FDicke(ref Double ioValue) { ioValue = m_FDicke; }
		public void put_FDicke(Double inValue) { m_FDicke = inValue; }

		public void get_IDENT(ref String ioValue) { ioValue = m_IDENT; }
		public void put_IDENT(String inValue) { m_IDENT = inValue; }

		public void get_IdentText(ref String ioValue) { ioValue = m_IdentText; }
		public void put_IdentText(String inValue) { m_IdentText = inValue; }

		public void get_Kante1(ref String ioValue) { ioValue = m_Kante1; }
		public void put_Kante1(String inValue) { m_Kante1 = inValue; }

		public void get_Kante2(ref String ioValue) { ioValue = m_Kante2; }
		public void put_Kante2(String inValue) { m_Kante2 = inValue; }

		public void get_Kante3(ref String ioValue) { ioValue = m_Kante3; }
		public void put_Kante3(String inValue) { m_Kante3 = inValue; }

		public void get_Kante4(ref String ioValue) { ioValue = m_Kante4; }
		public void put_Kante4(String inValue) { m_Kante4 = inValue; }

		public void get_Mat_ArtikelNummer(ref String ioValue) { ioValue = m_Mat_ArtikelNummer; }
		public void put_Mat_ArtikelNummer(String inValue) { m_Mat_ArtikelNummer = inValue; }

		public void get_MutterBauteilID(ref int ioValue) { ioValue = m_MutterBauteilID; }
		public void put_MutterBauteilID(int inValue) { m_MutterBauteilID = inValue; }

		public void get_PositionsID(ref int ioValue) { ioValue = m_PositionsID; }
		public void put_PositionsID(int inValue) { m_PositionsID = inValue; }

		public void get_RLaenge(ref Double ioValue) { ioValue = m_RLaenge; }
		public void put_RLaenge(Double inValue) { m_RLaenge = inValue; }

		public void get_RBreite(ref Double ioValue) { ioValue = m_RBreite; }
		public void put_RBreite(Double inValue) { m_RBreite = inValue; }

		public void get_RDicke(ref Double ioValue) { ioValue = m_RDicke; }
		public void put_RDicke(Double inValue) { m_RDicke = inValue; }

		public void get_ZLaenge(ref Double ioValue) { ioValue = m_ZLaenge; }
		public void put_ZLaenge(Double inValue) { m_ZLaenge = inValue; }

		public void get_ZBreite(ref Double ioValue) { ioValue = m_ZBreite; }
		public void put_ZBreite(Double inValue) { m_ZBreite = inValue; }

		public void get_ZDicke(ref Double ioValue) { ioValue = m_ZDicke; }
		public void put_ZDicke(Double inValue) { m_ZDicke = inValue; }

		public void get_Gewicht(ref Double ioValue) { ioValue = m_Gewicht; }
		public void put_Gewicht(Double inValue) { m_Gewicht = inValue; }

		public void get_CNC1(ref String ioValue) { ioValue = m_CNC1; }
		public void put_CNC1(String inValue) { m_CNC1 = inValue; }

		public void get_CNC2(ref String ioValue) { ioValue = m_CNC2; }
		public void put_CNC2(String inValue) { m_CNC2 = inValue; }

		public void get_Ecke12(ref String ioValue) { ioValue = m_Ecke12; }
		public void put_Ecke12(String inValue) { m_Ecke12 = inValue; }

		public void get_Ecke23(ref String ioValue) { ioValue = m_Ecke23; }
		public void put_Ecke23(String inValue) { m_Ecke23 = inValue; }

		public void get_Ecke34(ref String ioValue) { ioValue = m_Ecke34; }
		public void put_Ecke34(String inValue) { m_Ecke34 = inValue; }

		public void get_Ecke41(ref String ioValue) { ioValue = m_Ecke41; }
		public void put_Ecke41(String inValue) { m_Ecke41 = inValue; }

		// ----- Benutzereigenschaften ----------------------------
		public void get_UserProps(ref System.Collections.ArrayList ioList) { ioList = new System.Collections.ArrayList(m_ListUserProps); }
		/// <summary>
		/// Count and index work on the same list that get_UserProps copies; indices are 0-based.
		/// </summary>
		public void UserPropsCount(ref int n) { n = m_ListUserProps.Count; }
		public void GetUserPropByIndex(int inIndex, ref XKeyValuePairOfStringString ioKvp) { ioKvp = m_ListUserProps[inIndex]; }

		/// <summary>
		/// The value of the first pair with that key, or "" when there is none.
		/// </summary>
		public void UserProp(String inKey, ref String ioValue) {
			// Keys are compared with ==, which for strings is case-sensitive: "Farbe" does not
			// match "farbe".
			XKeyValuePairOfStringString kvp = m_ListUserProps.Find(x => x.Key == inKey);
			ioValue = kvp == null ? "" : kvp.Value;
		}
	}
}
