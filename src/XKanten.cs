/*
 * Loads edges from a text configuration file and their heights from KantenHoehen.xml, lets callers
 * look up, list and add edges, and writes everything back in save. The constructor parses each
 * line starting with ZWOO_EDGE_ASSOC into an XKante and keeps all other lines verbatim in m_ListA.
 * Height nodes are then attached to the edge with the same codification. save rewrites the text
 * file, replaces the XML while keeping a .bak copy, and lets each edge write into the edge
 * subfolder of the library that top_cfg lists under m_KantenBibliotheksName.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using System.Xml;

namespace NORVARIX {	
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("A361B582-F657-436C-8CAB-1ABBA3F3A3F3")]
	public class XKanten : _XKanten {
		#region Member
			private List<String> m_ListA;
			private List<XKante> m_ListB;
			private XSettings m_Settings = new XSettings();
			private String m_KantenHoehen_xml = "";
			private String m_KantenBibliotheksName = "";
		#endregion
		#region -= Konstruktor =-
		public XKanten(String inKantenBibliotheksName){
			m_KantenBibliotheksName = inKantenBibliotheksName;
			m_ListA = new List<string>();
			m_ListB = new List<XKante>();
			String TopZwoo;
			TopZwoo = m_Settings.topzwoo_cfg;
			// A non-empty edge_laminate_cfg wins over topzwoo_cfg; save repeats the same choice so
			// it writes back to the file that was read.
			if (!String.IsNullOrEmpty(m_Settings.edge_laminate_cfg))
				TopZwoo = m_Settings.edge_laminate_cfg;

			// If the configuration file is missing, both lists stay empty.
			if (System.IO.File.Exists(TopZwoo)){
				using (System.IO.StreamReader r = new System.IO.StreamReader(TopZwoo, System.Text.Encoding.Default)){
					String sLine = r.ReadLine();
					while (sLine != null){
						// Non-edge lines are written back first by save, so edge lines end up
						// after all other lines in the rewritten file.
						if (sLine.StartsWith("ZWOO_EDGE_ASSOC"))
 							m_ListB.Add(new XKante(sLine));
						else
							m_ListA.Add(sLine);
						sLine = r.ReadLine();
					}
				}
			}

			m_KantenHoehen_xml = System.IO.Path.Combine (m_Settings.TOPGROUP, m_Settings.TOPVERSION, "KantenHoehen.xml");
			if (System.IO.File.Exists(m_KantenHoehen_xml)){
				XmlDocument doc = new XmlDocument();
				doc.Load(m_KantenHoehen_xml);
				foreach (XKante k in m_ListB){
					String KanteKodifizierung = "";
					k.get_Kodifizierung(ref KanteKodifizierung);
					// Each height node is checked against each edge with an exact, case-sensitive
					// comparison. Nodes matching no edge are not kept, so the next save does not
					// write them.
					foreach (XmlNode kh in doc.SelectNodes("/KantenHoehen/KantenHoehe")){
						XmlNode kk = kh.SelectSingleNode("Kante_Kodifizierung");
						if (kk != null && kk.InnerText == KanteKodifizierung)
							k.ListKantenHoehen .Add (new XKantenHoehe (kh));
					}
				}
			}else{
				// Creating the folder lets save create the XML file there later.
				System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(m_KantenHoehen_xml));
			}


		}
		#endregion
		
		#region -= Properties & Methoden =-
		public void KantenCount(ref int n) { n = m_ListB.Count; }
		public void GetKanteByIndex(int inIndex, ref XKante ioKante) { ioKante = m_ListB[inIndex]; }
		public void GetKanteByName(String inName, ref XKante ioKante) {
			String s;
			foreach (XKante k in m_ListB){
				s = "";
				k.get_Kodifizierung(ref s);
				// The first edge with an equal codification wins; String.Compare is case-sensitive
				// here, and no match leaves ioKante null.
				if (String.Compare(inName, s) == 0) {
					ioKante = k;
					return;
				}
			}
			ioKante = null;
		}
		public void AddKante(String inName, ref XKante ioKante){
			AddKante(inName, ref ioKante, true);
		}
		/// <summary>
		/// With inSetNull true, any passed edge is discarded and a new one named inName is made.
		/// With false, a non-null edge is added as passed and inName is ignored. Duplicate names
		/// are not checked.
		/// </summary>
		public void AddKante(String inName, ref XKante ioKante, bool inSetNull){
			if (inSetNull) ioKante = null;
			if (ioKante == null){
				ioKante = new XKante();
				ioKante.put_Kodifizierung(inName);
			}

			m_ListB.Add(ioKante);
		}
		/// <summary>
		/// The ArrayList is a new list of the same XKante objects: adding to it leaves this
		/// collection unchanged, but editing an item does not.
		/// </summary>
		public void get_Kanten(ref System.Collections.ArrayList ioList)	{ ioList = new System.Collections.ArrayList(m_ListB); }
		public void get_KanteExists(String inName, ref bool ioResult){
			String s;
			foreach (XKante k in m_ListB){
				s = "";
				k.get_Kodifizierung(ref s);
				if (String.Compare(inName, s) == 0) {
					ioResult = true;
					return;
				}
			}
			ioResult = false;
		}
		public void save(){
			// Textdateien ---
			String TopZwoo;
			TopZwoo = m_Settings.topzwoo_cfg;
			if (!String.IsNullOrEmpty(m_Settings.edge_laminate_cfg))
				TopZwoo = m_Settings.edge_laminate_cfg;

			using (System.IO.StreamWriter w = new System.IO.StreamWriter(TopZwoo, false, System.Text.Encoding.Default)){
				foreach (String s in m_ListA) w.WriteLine(s);
				foreach (XKante k in m_ListB) w.WriteLine(k.GetLine(m_KantenBibliotheksName));
			}


			// Kantenhöhen.xml ---
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.Indent = true;
			settings.Encoding = System.Text.Encoding.UTF8;
			// Any older backup is deleted first because File.Move fails when the target file
			// exists.
			if (System.IO.File.Exists(m_KantenHoehen_xml + ".bak")) System.IO.File.Delete (m_KantenHoehen_xml + ".bak");
			if (System.IO.File.Exists(m_KantenHoehen_xml)) System.IO.File.Move (m_KantenHoehen_xml,  m_KantenHoehen_xml + ".bak");
			XmlWriter writer = System.Xml.XmlWriter.Create (m_KantenHoehen_xml, settings);
			
			writer.WriteStartDocument ();
			writer.WriteStartElement ("KantenHoehen");
			foreach (XKante k in m_ListB){
				String KanteKodifizierung = "";
				k.get_Kodifizierung(ref KanteKodifizierung);
				foreach (XKantenHoehe kh in k.ListKantenHoehen){
					writer.WriteStartElement ("KantenHoehe");
					writer.WriteElementString ("Kante_Kodifizierung", KanteKodifizierung);
					kh.AppendElements (writer);
					writer.WriteEndElement();
				}					
			}
			writer.WriteEndElement();
			writer.WriteEndDocument();
			writer.Close();
			
			// Katalog ---
			String library_path = "";
			using (System.IO.StreamReader r = new System.IO.StreamReader(m_Settings.top_cfg, System.Text.Encoding.Default)){
				String sLine = r.ReadLine();
				while (sLine != null){
					if (sLine.StartsWith("D_COMPO_STANDARD")){
						String[] items = sLine.Split(new char[] { '\t' });
						// Lines have the tab-separated form D_COMPO_STANDARD, library name, path;
						// the name is compared ignoring case and the first match ends the search.
						if (String.Compare(items[1], m_KantenBibliotheksName, true) == 0){
							library_path = items[2];
							break;
						}
					}
					sLine = r.ReadLine();
				}
			}			

			// If no line matched, library_path is empty, Directory.Exists returns false and the
			// message box appears, after the text and XML files have already been written.
			if (System.IO.Directory.Exists(library_path)){
				if (!System.IO.Directory.Exists(System.IO.Path.Combine(library_path, "edge"))) System.IO.Directory.CreateDirectory(System.IO.Path.Combine(library_path, "edge"));				
				if (!System.IO.File.Exists(System.IO.Path.Combine(library_path, "lib.cfg"))){
					using (System.IO.StreamWriter w = new System.IO.StreamWriter(System.IO.Path.Combine(library_path, "lib.cfg"), false, System.Text.Encoding.Default)){
						w.WriteLine("D_SH_ZWOO_EDGE_FAMILY\t\"edge\"");
					}
				}				
				foreach (XKante k in m_ListB) k.WriteComponentAndCatalog(System.IO.Path.Combine(library_path, "edge"));
			}
			else System.Windows.Forms.MessageBox.Show(String.Format("Die Bibliothek '{0}' ist in TopSolid v6 nicht vorhanden!", m_KantenBibliotheksName), "NORVARIX", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
		}
		#endregion
	}
}
