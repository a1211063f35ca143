/*
 * Finds an installation's environment folders in the registry and turns them into paths for a set
 * of configuration files, then exposes them through properties and ref-style getters. The
 * constructor does all the work: it picks the first registry key with both TOPGROUP and TOPCONFIG
 * set and derives a version tag from TOPHOME. It then resolves each file by looking in the group
 * folder first and the config folder second. Along the way it reads single values out of two
 * tab-separated config files, collects block names and keys from top.prd into UserProps, and may
 * create a minimal materials XML file. Each step is appended to a log file in the temp folder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using IO = System.IO;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using Xml = System.Xml;
using System.Text.RegularExpressions;

namespace NORVARIX
{
    /// <summary>
    /// ClassInterfaceType.None exposes no automatic class interface to COM, so COM clients reach
    /// the object only through the interfaces it implements, here _XSettings; the fixed Guid keeps
    /// its class identity the same across builds.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("F7B1B3A9-02E4-477C-BC12-DE81D9CE34D7")]
    public class XSettings : _XSettings
    {
        /// <summary>
        /// Every path field starts as an empty string, not null; the constructor fills the ones it
        /// can resolve, and any caller may overwrite them through the setters.
        /// </summary>
        private string m_TOPHOME = "";
        public string TOPHOME
        {
            get { return m_TOPHOME; }
            set { m_TOPHOME = value; }
        }
        private string m_TOPCONFIG = "";
        public string TOPCONFIG
        {
            get { return m_TOPCONFIG; }
            set { m_TOPCONFIG = value; }
        }
        private string m_TOPGROUP = "";
        public string TOPGROUP
        {
            get { return m_TOPGROUP; }
            set { m_TOPGROUP = value; }
        }
        private string m_TOPLANG = "";
        public string TOPLANG
        {
            get { return m_TOPLANG; }
            set { m_TOPLANG = value; }
        }
        private string m_TOPWORK = "";
        public string TOPWORK
        {
            get { return m_TOPWORK; }
            set { m_TOPWORK = value; }
        }
        private string m_TOPVERSION = "";
        public string TOPVERSION
        {
            get { return m_TOPVERSION; }
            set { m_TOPVERSION = value; }
        }
        private string m_top_cod = "";
        public string top_cod
        {
            get { return m_top_cod; }
            set { m_top_cod = value; }
        }
        /// <summary>
        /// Set only together with top_cod_88, when both companions of top.cod exist; otherwise both
        /// stay empty.
        /// </summary>
        private string m_top_cod_00 = "";
        public string top_cod_00
        {
            get { return m_top_cod_00; }
            set { m_top_cod_00 = value; }
        }
        private string m_top_cod_88 = "";
        public string top_cod_88
        {
            get { return m_top_cod_88; }
            set { m_top_cod_88 = value; }
        }
        private string m_top_cfg = "";
        public string top_cfg
        {
            get { return m_top_cfg; }
            set { m_top_cfg = value; }
        }
        private string m_topzwood_cfg = "";
        public string topzwood_cfg
        {
            get { return m_topzwood_cfg; }
            set { m_topzwood_cfg = value; }
        }
        private string m_topzwoo_cfg = "";
        public string topzwoo_cfg
        {
            get { return m_topzwoo_cfg; }
            set { m_topzwoo_cfg = value; }
        }
        private string m_edge_laminate_cfg = "";
        public string edge_laminate_cfg
        {
            get { return m_edge_laminate_cfg; }
            set { m_edge_laminate_cfg = value; }
        }
        private string m_ZMI_WOOD_MILL_MULTIMACH_SUBDIR_ISO = "";
        public string ZMI_WOOD_MILL_MULTIMACH_SUBDIR_ISO
        {
            get { return m_ZMI_WOOD_MILL_MULTIMACH_SUBDIR_ISO; }
            set { m_ZMI_WOOD_MILL_MULTIMACH_SUBDIR_ISO = value; }
        }
        /// <summary>
        /// CNC_INTERFACE, CNC_PATH and CNC_EXTENSION are set together from topzwoo.cfg and stay
        /// empty when neither recognised key is found there.
        /// </summary>
        private string m_CNC_INTERFACE = "";
        public string CNC_INTERFACE
        {
            get { return m_CNC_INTERFACE; }
            set { m_CNC_INTERFACE = value; }
        }
        private string m_CNC_PATH = "";
        public string CNC_PATH
        {
            get { return m_CNC_PATH; }
            set { m_CNC_PATH = value; }
        }
        private string m_CNC_EXTENSION = "";
        public string CNC_EXTENSION
        {
            get { return m_CNC_EXTENSION; }
            set { m_CNC_EXTENSION = value; }
        }
        private string m_top_stocks_def = "";
        public string top_stocks_def
        {
            get { return m_top_stocks_def; }
            set { m_top_stocks_def = value; }
        }
        private string m_topmaterials_xml = "";
        public string topmaterials_xml
        {
            get { return m_topmaterials_xml; }
            set { m_topmaterials_xml = value; }
        }
        private string m_top_prd = "";
        public string top_prd
        {
            get { return m_top_prd; }
            set { m_top_prd = value; }
        }
        /// <summary>
        /// Maps each block name in top.prd to its keys in file order; every value is an empty
        /// string because the parser records names only.
        /// </summary>
        public Dictionary<string, List<XKeyValuePairOfStringString>> UserProps = new Dictionary<string, List<XKeyValuePairOfStringString>>();
        private string m_top_tex = "";
        public string top_tex
        {
            get { return m_top_tex; }
            set { m_top_tex = value; }
        }

        /// <summary>
        /// Each step appends to NORVARIX.log in the temp folder; the dashed line separates runs,
        /// since the file is never truncated.
        /// </summary>
        public XSettings()
        {
            IO.File.AppendAllText(IO.Path.Combine(IO.Path.GetTempPath(), "NORVARIX.log"), ("".PadLeft(32, '-')) + "\r\n");

            // Candidate Environment keys are queued from newest to oldest: vindex 26 gives the
            // v626 subkey, down to v616 for 16. For each version the current-user key comes before
            // the local-machine key, so a user's settings win over machine-wide ones. OpenSubKey
            // gives null for absent keys, and those nulls stay in the list.
            List<RegistryKey> lregistrys = new List<RegistryKey>();
            for (int vindex = 26; vindex >= 16; vindex--)
            {
                lregistrys.Add(Registry.CurrentUser.OpenSubKey(@"Software\Missler Software\TopSolid by Missler Software\v6" + vindex.ToString() + @"\Environment"));
                lregistrys.Add(Registry.LocalMachine.OpenSubKey(@"Software\Missler Software\TopSolid by Missler Software\v6" + vindex.ToString() + @"\Environment"));
            }

            // An explicit version name in NORVARIX_TOPSOLID_VERSION replaces the whole search
            // list. The process environment is checked first, then the user's stored variables,
            // which also catches a variable set after the process started.
            String s = System.Environment.GetEnvironmentVariable("NORVARIX_TOPSOLID_VERSION");
            if (String.IsNullOrEmpty(s)) s = System.Environment.GetEnvironmentVariable("NORVARIX_TOPSOLID_VERSION", EnvironmentVariableTarget.User);
            if (!String.IsNullOrEmpty(s))
            {
                // The keys opened by the scan are closed before the list is replaced, so none of
                // their handles stays open.
                lregistrys.ForEach(k => k?.Close());
                lregistrys = new List<RegistryKey>();
                lregistrys.Add(Registry.CurrentUser.OpenSubKey(@"Software\Missler Software\TopSolid by Missler Software\" + s + @"\Environment"));
                lregistrys.Add(Registry.LocalMachine.OpenSubKey(@"Software\Missler Software\TopSolid by Missler Software\" + s + @"\Environment"));
            }

            foreach (RegistryKey lregistry in lregistrys)
            {
                if (lregistry != null)
                {
                    // A key counts only if both TOPGROUP and TOPCONFIG are non-empty; the first
                    // such key in list order supplies every value, and the loop stops there.
                    if (String.IsNullOrEmpty(lregistry.GetValue("TOPGROUP", "").ToString()) == false
                        & String.IsNullOrEmpty(lregistry.GetValue("TOPCONFIG", "").ToString()) == false)
                    {
                        // Trailing separators are cut so later Path.Combine calls and the log show
                        // C:\Group rather than C:\Group\.
                        m_TOPHOME = lregistry.GetValue("TOPHOME", "").ToString().TrimEnd(IO.Path.DirectorySeparatorChar);
                        m_TOPGROUP = lregistry.GetValue("TOPGROUP", "").ToString().TrimEnd(IO.Path.DirectorySeparatorChar);
                        m_TOPCONFIG = lregistry.GetValue("TOPCONFIG", "").ToString().TrimEnd(IO.Path.DirectorySeparatorChar);
                        m_TOPLANG = lregistry.GetValue("TOPLANG", "").ToString().TrimEnd(IO.Path.DirectorySeparatorChar);
                        m_TOPWORK = lregistry.GetValue("TOPWORK", "").ToString().TrimEnd(IO.Path.DirectorySeparatorChar);
                        // Takes the last four characters of TOPHOME, e.g. "C:\Apps\v617" gives
                        // "v617".
                        m_TOPVERSION = m_TOPHOME.Substring(m_TOPHOME.Length - 4);
                        break;
                    }
                }
            }
            // Every opened key is closed here, including the matching one and any left unread
            // after the break.
            lregistrys.ForEach(k => k?.Close());

            IO.File.AppendAllText(IO.Path.Combine(IO.Path.GetTempPath(), "NORVARIX.log"), "TOPHOME=" + m_TOPHOME + "\r\n");
            IO.File.AppendAllText(IO.Path.Combine(IO.Path.GetTempPath(), "NORVARIX.log"), "TOPGROUP=" + m_TOPGROUP + "\r\n");
            IO.File.AppendAllText(IO.Path.Combine(IO.Path.GetTempPath(), "NORVARIX.log"), "TOPCONFIG=" + m_TOPCONFIG + "\r\n");
            IO.File.AppendAllText(IO.Path.Combine(IO.Path.GetTempPath(), "NORVARIX.log"), "TOPVERSION=" + m_TOPVERSION + "\r\n");
            // No usable key: there is no environment, so every catalogue path stays empty.
            if (String.IsNullOrEmpty(m_TOPVERSION)) return;

            // The group folder is preferred; otherwise the config-folder path is kept whether or
            // not that file exists.
            m_top_cod = IO.Path.Combine(m_TOPGROUP, "top.cod");
            if (IO.File.Exists(m_top_cod) == false) m_top_cod = IO.Path.Combine(m_TOPCONFIG, "top.cod");
            // The _00 and _88 variants are recorded only as a pair: with top.cod at
            // C:\Cfg\top.cod, both C:\Cfg\top.cod_00 and C:\Cfg\top.cod_88 must exist.
            if (IO.File.Exists(m_top_cod + "_00") && IO.File.Exists(m_top_cod + "_88"))
            {
                m_top_cod_00 = m_top_cod + "_00";
                m_top_cod_88 = m_top_cod + "_88";
            }
            IO.File.AppendAllText(IO.Path.Combine(IO.Path.GetTempPath(), "NORVARIX.log"), "top.cod=" + m_top_cod + "\r\n");
            IO.File.AppendAllText(IO.Path.Combine(IO.Path.GetTempPath(), "NORVARIX.log"), "top.cod_00=" + m_top_cod_00 + "\r\n");
            IO.File.AppendAllText(IO.Path.Combine(IO.Path.GetTempPath(), "NORVARIX.log"), "top.cod_88=" + m_top_cod_88 + "\r\n");

            // top.cfg is not checked for existence; it always points into the config folder.
            m_top_cfg = IO.Path.Combine(m_TOPCONFIG, "top.cfg");
            IO.File.AppendAllText(IO.Path.Combine(IO.Path.GetTempPath(), "NORVARIX.log"), "top.cfg=" + m_top_cfg + "\r\n");

            IO.File.AppendAllText(IO.Path.Combine(IO.Path.GetTempPath(), "NORVARIX.log"), "topzwood.cfg start" + "\r\n");
            // Group folder first, then config folder; if neither holds the file, the path reverts
            // to the group-folder location and the read below is skipped.
            m_topzwood_cfg = IO.Path.Combine(m_TOPGROUP, "topzwood.cfg");
            if (IO.File.Exists(m_topzwood_cfg) == false) m_topzwood_cfg = IO.Path.Combine(m_TOPCONFIG, "topzwood.cfg");
            if (IO.File.Exists(m_topzwood_cfg) == false) m_topzwood_cfg = IO.Path.Combine(m_TOPGROUP, "topzwood.cfg");
            IO.File.AppendAllText(IO.Path.Combine(IO.Path.GetTempPath(), "NORVARIX.log"), "   Path=" + m_topzwood_cfg + "\r\n");
            if (IO.File.Exists(m_topzwood_cfg))
            {
                List<string> lines = IO.File.ReadAllLines(m_topzwood_cfg).ToList<string>();
                // Only the first line starting with the key is used. The value is the third
                // tab-separated field with surrounding quotes removed: a line of the form
                // key<TAB>x<TAB>"sub" yields sub.
                int vindex = lines.FindIndex(x => x.StartsWith(@"ZMI_WOOD_MILL_MULTIMACH_SUBDIR"));
                if (vindex != -1) m_ZMI_WOOD_MILL_MULTIMACH_SUBDIR_ISO = lines[vindex].Split('\t')[2].Trim('"');
                lines = null;
                IO.File.AppendAllText(IO.Path.Combine(IO.Path.GetTempPath(), "NORVARIX.log"), "   ZMI_WOOD_MILL_MULTIMACH_SUBDIR_ISO=" + m_ZMI_WOOD_MILL_MULTIMACH_SUBDIR_ISO + "\r\n");
            }
            IO.File.AppendAllText(IO.Path.Combine(IO.Path.GetTempPath(), "NORVARIX.log"), "topzwood.cfg end" + "\r\n");

            IO.File.AppendAllText(IO.Path.Combine(IO.Path.GetTempPath(), "NORVARIX.log"), "topzwoo.cfg start" + "\r\n");
            // Unlike topzwood.cfg, this file sits in a per-version subfolder, so TOPVERSION v617
            // gives group\v617\topzwoo.cfg, with the same group, config, group fallback.
            m_topzwoo_cfg = IO.Path.Combine(m_TOPGROUP, m_TOPVERSION, "topzwoo.cfg");
            if (IO.File.Exists(m_topzwoo_cfg) == false) m_topzwoo_cfg = IO.Path.Combine(m_TOPCONFIG, m_TOPVERSION, "topzwoo.cfg");
            if (IO.File.Exists(m_topzwoo_cfg) == false) m_topzwoo_cfg = IO.Path.Combine(m_TOPGROUP, m_TOPVERSION, "topzwoo.cfg");
            IO.File.AppendAllText(IO.Path.Combine(IO.Path.GetTempPath(), "NORVARIX.log"), "   Path=" + m_topzwoo_cfg + "\r\n");
            if (IO.File.Exists(m_topzwoo_cfg))
            {
                List<string> lines = IO.File.ReadAllLines(m_topzwoo_cfg).ToList<string>();
                // MPR is tested before HOP, so when both keys are present the HOP settings
                // overwrite the MPR ones. The path comes from the second tab-separated field with
                // quotes trimmed.
                int vindex = lines.FindIndex(x => x.StartsWith(@"ZX_ZWOO_CAM_MPR_PATH"));
                if (vindex != -1)
                {
                    m_CNC_INTERFACE = "MPR";
                    m_CNC_PATH = lines[vindex].Split('\t')[1].Trim('"');
                    m_CNC_EXTENSION = ".mpr";
                }
                vindex = lines.FindIndex(x => x.StartsWith(@"ZX_ZWOO_CAM_HOP_PATH"));
                if (vindex != -1)
                {
                    m_CNC_INTERFACE = "HOP";
                    m_CNC_PATH = lines[vindex].Split('\t')[1].Trim('"');
                    m_CNC_EXTENSION = ".hop";
                }
                lines = null;
                IO.File.AppendAllText(IO.Path.Combine(IO.Path.GetTempPath(), "NORVARIX.log"), "   CNC_INTERFACE=" + m_CNC_INTERFACE + "\r\n");
                IO.File.AppendAllText(IO.Path.Combine(IO.Path.GetTempPath(), "NORVARIX.log"), "   CNC_PATH=" + m_CNC_PATH + "\r\n");
                IO.File.AppendAllText(IO.Path.Combine(IO.Path.GetTempPath(), "NORVARIX.log"), "   CNC_EXTENSION=" + m_CNC_EXTENSION + "\r\n");
            }
            IO.File.AppendAllText(IO.Path.Combine(IO.Path.GetTempPath(), "NORVARIX.log"), "topzwoo.cfg end" + "\r\n");

            // The first character of the version tag is dropped and the rest is parsed: v617 gives
            // 617, v616 gives 616. A remainder that is not a number makes Convert throw.
            Int32 vversion = Convert.ToInt32(m_TOPVERSION.Substring(1));
            // Edge-Laminate.cfg is resolved only from 617 upward; for lower versions its path
            // stays empty.
            if (vversion >= 617)
            {
                m_edge_laminate_cfg = IO.Path.Combine(m_TOPGROUP, m_TOPVERSION, "Edge-Laminate.cfg");
                if (IO.File.Exists(m_edge_laminate_cfg) == false) m_edge_laminate_cfg = IO.Path.Combine(m_TOPCONFIG, m_TOPVERSION, "Edge-Laminate.cfg");
                if (IO.File.Exists(m_edge_laminate_cfg) == false) m_edge_laminate_cfg = IO.Path.Combine(m_TOPGROUP, m_TOPVERSION, "Edge-Laminate.cfg");
            }

            // Same group, config, group fallback as above, with no read; a missing file leaves the
            // group-folder path.
            m_top_stocks_def = IO.Path.Combine(m_TOPGROUP, "top_stocks.def");
            if (IO.File.Exists(m_top_stocks_def) == false) m_top_stocks_def = IO.Path.Combine(m_TOPCONFIG, "top_stocks.def");
            if (IO.File.Exists(m_top_stocks_def) == false) m_top_stocks_def = IO.Path.Combine(m_TOPGROUP, "top_stocks.def");

            m_topmaterials_xml = IO.Path.Combine(m_TOPGROUP, "topmaterials.xml");
            if (IO.File.Exists(m_topmaterials_xml) == false) m_topmaterials_xml = IO.Path.Combine(m_TOPCONFIG, "topmaterials.xml");
            // When topmaterials.xml is in neither folder, a minimal file is written in the group
            // folder so later readers find one. It is an indented UTF-8 document whose Materials
            // root holds a single Version element.
            if (IO.File.Exists(m_topmaterials_xml) == false)
            {
                m_topmaterials_xml = IO.Path.Combine(m_TOPGROUP, "topmaterials.xml");
                Xml.XmlWriterSettings vsettings = new Xml.XmlWriterSettings();
                vsettings.Indent = true;
                vsettings.Encoding = System.Text.Encoding.UTF8;
                Xml.XmlWriter writer = Xml.XmlWriter.Create(m_topmaterials_xml, vsettings);
                writer.WriteStartDocument();
                writer.WriteStartElement("Materials");
                writer.WriteElementString("Version", "616200");
                writer.WriteEndElement();
                writer.WriteEndDocument();
                writer.Close();
            }

            // top.prd is parsed only if found in the group or config folder; otherwise UserProps
            // stays empty.
            m_top_prd = IO.Path.Combine(m_TOPGROUP, "top.prd");
            if (IO.File.Exists(m_top_prd) == false) m_top_prd = IO.Path.Combine(m_TOPCONFIG, "top.prd");
            if (IO.File.Exists(m_top_prd))
            {
                string lname = "";
                string lkey = "";
                // The file is decoded with Encoding.Default, whose code page depends on the
                // runtime and system, which matters for the umlauts the name pattern accepts.
                using (IO.StreamReader lsr = new IO.StreamReader(m_top_prd, Encoding.Default))
                {
                    string lline = lsr.ReadLine();
                    while (lline != null)
                    {
                        // A line ending in a space and an opening brace starts a block, and its
                        // name is the first run of letters, digits, underscores or umlauts, so
                        // "Door_1 {" names the block Door_1. Dictionary.Add throws if the same
                        // block name appears twice.
                        if (new Regex(@"^.+ \{$").IsMatch(lline))
                        {
                            lname = new Regex(@"[0-9a-zA-Z_äöüÄÖÜ]+").Match(lline).Value;
                            UserProps.Add(lname, new List<NORVARIX.XKeyValuePairOfStringString>());
                        }
                        else if (lline == @"}")
                        {
                            // Only a line that is exactly } ends a block; lines after it and
                            // before the next header are ignored because the name is empty.
                            lname = "";
                        }
                        else if (String.IsNullOrEmpty(lname) == false)
                        {
                            // Inside a block each line contributes its first word as a key: "
                            // Width = 10" adds Width with an empty value, and the rest of the line
                            // is dropped.
                            lkey = new Regex(@"[0-9a-zA-Z_äöüÄÖÜ]+").Match(lline).Value;
                            UserProps[lname].Add(new XKeyValuePairOfStringString(lkey, ""));
                        }
                        lline = lsr.ReadLine();
                    }
                }
            }

            // Same group, config, group fallback; the file is not required to exist.
            m_top_tex = IO.Path.Combine(m_TOPGROUP, "top.tex");
            if (IO.File.Exists(m_top_tex) == false) m_top_tex = IO.Path.Combine(m_TOPCONFIG, "top.tex");
            if (IO.File.Exists(m_top_tex) == false) m_top_tex = IO.Path.Combine(m_TOPGROUP, "top.tex");
        }

        /// <summary>
        /// These ref-parameter getters return the same values as the matching properties; each
        /// overwrites whatever the caller passed in.
        /// </summary>
        public void get_TOPHOME(ref String ioValue)
        {
            ioValue = m_TOPHOME;
        }

        public void get_TOPCONFIG(ref String ioValue)
        {
            ioValue = m_TOPCONFIG;
        }

        public void get_TOPGROUP(ref String ioValue)
        {
            ioValue = m_TOPGROUP;
        }

        public void get_TOPLANG(ref String ioValue)
        {
            ioValue = m_TOPLANG;
        }

        public void get_TOPWORK(ref String ioValue)
        {
            ioValue = m_TOPWORK;
        }
    }
}
