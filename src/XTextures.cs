using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace NORVARIX
{
    /// <summary>
    /// The texture catalogue of top.tex. Lines KEY, tab, URI whose key starts with "##%" become
    /// textures of the key's root family; every other line is kept verbatim so that save writes
    /// it back, before the textures.
    /// </summary>
    [Guid("5EC2E113-9ABF-4DCD-BA9F-ACD22EA9553E")]
    [ClassInterface(ClassInterfaceType.None)]
    public class XTextures : _XTextures
    {
        private XSettings m_Settings = new XSettings();
        private List<string> m_ListA;
        /// <summary>
        /// The root families, each made when its first texture is read.
        /// </summary>
        private List<XTextureFamily> m_ListB;

        /// <summary>
        /// A missing file leaves the catalogue empty, and save then creates it.
        /// </summary>
        public XTextures()
        {
            m_ListA = new List<string>();
            m_ListB = new List<XTextureFamily>();
            if (File.Exists(m_Settings.top_tex))
            {
                using (StreamReader sr = new StreamReader(m_Settings.top_tex, Encoding.Default))
                {
                    string line = sr.ReadLine();
                    while (line != null)
                    {
                        string[] fields = line.Split('\t');
                        string root = fields[0].RootFamily();
                        if (fields.Length == 2 && !string.IsNullOrEmpty(root))
                        {
                            XTextureFamily family = null;
                            GetTextureFamilyByName(root, ref family);
                            if (family == null)
                                AddTextureFamily(root, ref family);
                            XTexture texture = new XTexture(line);
                            family.AddTexture("", ref texture, false);
                        }
                        else
                            m_ListA.Add(line);
                        line = sr.ReadLine();
                    }
                }
            }
        }

        public void TextureFamiliesCount(ref int n)
        {
            n = m_ListB.Count;
        }

        public void GetTextureFamilyByIndex(int inIndex, ref XTextureFamily ioTextureFamily)
        {
            ioTextureFamily = m_ListB[inIndex];
        }

        /// <summary>
        /// Sets ioTextureFamily to null when no root family has that name.
        /// </summary>
        public void GetTextureFamilyByName(string inName, ref XTextureFamily ioTextureFamily)
        {
            foreach (XTextureFamily family in m_ListB)
            {
                string name = "";
                family.get_Name(ref name);
                if (string.Compare(inName, name) == 0)
                {
                    ioTextureFamily = family;
                    return;
                }
            }
            ioTextureFamily = null;
        }

        public void AddTextureFamily(string inName, ref XTextureFamily ioTextureFamily)
        {
            ioTextureFamily = new XTextureFamily();
            ioTextureFamily.put_Name(inName);
            ioTextureFamily.Path = inName;
            m_ListB.Add(ioTextureFamily);
        }

        public void get_TextureFamilies(ref System.Collections.ArrayList ioList)
        {
            ioList = new System.Collections.ArrayList(m_ListB);
        }

        public void get_TextureFamilyExists(string inName, ref bool ioResult)
        {
            XTextureFamily family = null;
            GetTextureFamilyByName(inName, ref family);
            ioResult = family != null;
        }

        /// <summary>
        /// Rewrites the whole file: the kept lines, then the textures family by family, each
        /// family's own textures before those of its sub-families.
        /// </summary>
        public void save()
        {
            using (StreamWriter sw = new StreamWriter(m_Settings.top_tex, false, Encoding.Default))
            {
                foreach (string line in m_ListA)
                    sw.WriteLine(line);
                foreach (XTextureFamily family in m_ListB)
                    WriteFamily(family, sw);
            }
        }

        private void WriteFamily(XTextureFamily inFamily, StreamWriter inWriter)
        {
            System.Collections.ArrayList textures = null;
            System.Collections.ArrayList families = null;
            inFamily.get_Textures(ref textures);
            inFamily.get_TextureFamilies(ref families);
            foreach (XTexture texture in textures)
                inWriter.WriteLine(texture.GetLine());
            foreach (XTextureFamily family in families)
                WriteFamily(family, inWriter);
        }
    }
}
