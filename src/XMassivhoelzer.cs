/*
 * Reads the stock definitions file as blocks of lines separated by empty lines. Each block whose
 * TYPE line reads 3 becomes an XMassivholz, and every other block is kept as raw text. Lookups and
 * existence checks consider only type 3 entries. save rewrites the file with the raw blocks first
 * and the solid woods after them.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;


namespace NORVARIX {
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("CCB898E4-7127-4805-9D56-B077611B6CE6")]
	public class XMassivhoelzer : _XMassivhoelzer {
		#region Member
			private List<String> m_ListA;
			private List<XMassivholz> m_ListB;
			private XSettings m_Settings = new XSettings();
		#endregion

		#region -= Konstruktor =-
		public XMassivhoelzer(){
			m_ListA = new List<String>();
			m_ListB = new List<XMassivholz>();

			if (System.IO.File.Exists(m_Settings.top_stocks_def)){
				// The value must be one digit ending the line: "TYPE\t3" yields "3", while
				// "TYPE\t13" yields no match, and that block stays raw text.
				System.Text.RegularExpressions.Regex rx = new System.Text.RegularExpressions.Regex(@"(?<=TYPE\t)\d$", System.Text.RegularExpressions.RegexOptions.Multiline);
				String secString = String.Empty;
				using (System.IO.StreamReader r = new System.IO.StreamReader(m_Settings.top_stocks_def, System.Text.Encoding.Default)){
					String sLine;
					// The end of the file, where sLine is null, closes the last section as an
					// empty line does.
					do {
						sLine = r.ReadLine();
						if (String.IsNullOrEmpty(sLine)) {
							if (!String.IsNullOrEmpty(secString)) {
								if (rx.Match(secString).Value == "3"){
									m_ListB.Add(new XMassivholz(secString));
								}else{
									m_ListA.Add(secString);
								}
								secString = String.Empty;
							}
						}else{
							if (!String.IsNullOrEmpty(secString)) secString += "\n";
							secString += sLine;
						}
					} while (sLine != null);
				}
			}
		}		
		#endregion

		#region -= Properties & Methoden =-
		public	void MassivhoelzerCount(ref int n) { n = m_ListB.Count;	}
		public void GetMassivholzByIndex(int inIndex, ref XMassivholz ioMassivholz)	{ ioMassivholz = m_ListB[inIndex]; }
		public void GetMassivholzByName(String inName, ref XMassivholz ioMassivholz) {
			String s;
			int t;
			foreach (XMassivholz mw in m_ListB)	{
				s = "";
				t = -1;
				mw.get_Artikelnummer(ref s);
				mw.get_Type(ref t);
				// An entry whose type was changed from 3 with put_Type stays in the list but is no
				// longer found by name.
				if (String.Compare(inName, s) == 0 && t == 3) {
					ioMassivholz = mw;
					return;
				}
			}
			ioMassivholz = null;
		}

		public XMassivholz GetMassivholzByName(String inName)
		{
			XMassivholz mw = null;
			GetMassivholzByName(inName, ref mw);
			return mw;
		}

		public void AddMassivholz(String inName, ref XMassivholz ioMassivholz) {
			AddMassivholz (inName, ref ioMassivholz, true);
		}

		public void AddMassivholz(String inName, ref XMassivholz ioMassivholz, bool inSetNull){
			if (inSetNull) ioMassivholz = null;
			if (ioMassivholz == null) {
				ioMassivholz = new XMassivholz();
				ioMassivholz.put_Artikelnummer(inName);
			}
			m_ListB.Add(ioMassivholz);
		}

		public void get_Massivhoelzer(ref System.Collections.ArrayList ioList)	{ ioList = new System.Collections.ArrayList(m_ListB); }
		public void get_MassivholzExists(String inName, ref bool ioResult) {
			String s;
			int t;
			foreach (XMassivholz mw in m_ListB){
				s = "";
				t = -1;
				mw.get_Artikelnummer(ref s);
				mw.get_Type(ref t);
				if (String.Compare(inName, s) == 0 && t == 3) {
					ioResult = true;
					return;
				}
			}
			ioResult = false;
		}

		public void save() {
			using (System.IO.StreamWriter w = new System.IO.StreamWriter(m_Settings.top_stocks_def, false, System.Text.Encoding.Default)){
				// The extra "\n" leaves an empty line after each block, which the constructor
				// needs to split blocks on the next load. GetSection ends with "\n" for the same
				// reason.
				foreach (String s in m_ListA) w.WriteLine(s + "\n");
				foreach (XMassivholz mw in m_ListB) w.WriteLine(mw.GetSection());
			}
		}
		#endregion
	}
}
