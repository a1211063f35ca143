/*
 * Reads a definitions file made of sections separated by blank lines. Sections whose TYPE value is
 * 0 become XBeschlag objects; all other sections are kept as raw text. Callers look up, add and
 * list the parsed entries through ref parameters, and save rewrites the file with the raw sections
 * first and the parsed entries after them.
 */
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace NORVARIX
{
	[ClassInterface(ClassInterfaceType.None), Guid("3021CFAD-1E2C-4AC6-B0AD-F064314A0CCB")]
	public class XBeschlaege : _XBeschlaege
	{
		/// <summary>
		/// Raw text of sections whose TYPE is not 0, kept only so save can write them back
		/// unchanged.
		/// </summary>
		private List<string> m_ListA;
		/// <summary>
		/// Parsed entries; every count, lookup and listing uses only this list.
		/// </summary>
		private List<XBeschlag> m_ListB;
		private XSettings m_Settings = new XSettings();
		
		public XBeschlaege()
		{
			this.m_ListA = new List<string>();
			this.m_ListB = new List<XBeschlag>();
			// If the file is missing, both lists stay empty.
			if (File.Exists(m_Settings.top_stocks_def))
			{
				string section = string.Empty;
				using (StreamReader streamReader = new StreamReader(m_Settings.top_stocks_def, Encoding.Default))
				{
					string line = streamReader.ReadLine();
					while (line != null)
					{
						// A blank line closes the current section; runs of blank lines do nothing
						// because an empty section is skipped.
						if (string.IsNullOrEmpty(line))
						{
							if (!string.IsNullOrEmpty(section))
							{
								// Takes the single digit that follows "TYPE" and a tab at a line
								// end, e.g. "TYPE\t0" gives "0". A missing or multi-digit TYPE
								// yields something other than "0", so the section stays raw.
								if (new Regex("(?<=TYPE\\t)\\d$", RegexOptions.Multiline).Match(section).Value == "0")
									this.m_ListB.Add(new XBeschlag(section));
								else
									this.m_ListA.Add(section);
								section = string.Empty;
							}
						}
						else
						{
							if (!string.IsNullOrEmpty(section))
								section += "\n";
							section += line;
						}
						line = streamReader.ReadLine();
					}
					// Handles a last section that has no blank line after it.
					if (!string.IsNullOrEmpty(section))
					{
						if (new Regex("(?<=TYPE\\t)\\d$", RegexOptions.Multiline).Match(section).Value == "0")
							this.m_ListB.Add(new XBeschlag(section));
						else
							this.m_ListA.Add(section);
					}
				}
			}
		}
		
		public void BeschlaegeCount(ref int n)
		{
			n = this.m_ListB.Count;
		}
		
		public void GetBeschlagByIndex(int inIndex, ref XBeschlag ioBeschlag)
		{
			ioBeschlag = this.m_ListB[inIndex];
		}
		
		public void GetBeschlagByName(string inName, ref XBeschlag ioBeschlag)
		{
       		string artikelnummer;
       		int type;
       		foreach (XBeschlag beschlag in this.m_ListB)
       		{
			artikelnummer = "";
			type = -1;
			beschlag.get_Artikelnummer(ref artikelnummer);
			beschlag.get_Type(ref type);
			// Needs an exact, case-sensitive article number and type 0; if nothing matches,
			// ioBeschlag ends up null.
			if (string.Compare(inName, artikelnummer) == 0 && type == 0)
         		{
				ioBeschlag = beschlag;
         			return;
			}
 		}
		ioBeschlag = null;
 		}
		
		public void AddBeschlag(string inName, ref XBeschlag ioBeschlag)
		{
			this.AddBeschlag(inName, ref ioBeschlag, true);
		}
		
		/// <summary>
		/// With inSetNull true a new entry is always created; with false a non-null ioBeschlag is
		/// added as passed. Duplicates are not checked.
		/// </summary>
		public void AddBeschlag(string inName, ref XBeschlag ioBeschlag, bool inSetNull)
		{
			if (inSetNull)
				ioBeschlag = null;
			if (ioBeschlag == null)
			{
				ioBeschlag = new XBeschlag();
				ioBeschlag.put_Artikelnummer(inName);
			}
			this.m_ListB.Add(ioBeschlag);
		}
		
		public void get_Beschlaege(ref ArrayList ioList)
		{
			ioList = new ArrayList(this.m_ListB);
		}
		
		public void get_BeschlagExists(string inName, ref bool ioResult)
		{			
       		string artikelnummer;
       		int type;
       		foreach (XBeschlag beschlag in this.m_ListB)
       		{
			artikelnummer = "";
			type = -1;
			beschlag.get_Artikelnummer(ref artikelnummer);
			beschlag.get_Type(ref type);
			if (string.Compare(inName, artikelnummer) == 0 && type == 0)
         		{
				ioResult = true;
         			return;
			}
 		}
		ioResult = false;
		}
		
		public void save()
		{
			using (StreamWriter streamWriter = new StreamWriter(m_Settings.top_stocks_def, false, Encoding.Default))
			{
				foreach (string section in this.m_ListA)
					streamWriter.WriteLine(section + "\n");
				foreach (XBeschlag beschlag in this.m_ListB)
					streamWriter.WriteLine(beschlag.GetSection());
			}
		}
	}
}
