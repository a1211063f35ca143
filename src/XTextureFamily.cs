using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace NORVARIX
{
    /// <summary>
    /// A node of the texture tree, holding sub-families and textures as XFamily does for
    /// materials.
    /// </summary>
    [Guid("ABEF1F5F-1659-4E9F-A112-2503705357E6")]
    [ClassInterface(ClassInterfaceType.None)]
    public class XTextureFamily : _XTextureFamily
    {
        private string m_Name = "";
        private string m_Path = "";
        private List<XTextureFamily> m_ListFamilies = new List<XTextureFamily>();
        private List<XTexture> m_ListTextures = new List<XTexture>();

        /// <summary>
        /// The family names from the root down to this family, joined with '%', for example
        /// "Holz%Eiche"; the keys of added textures start with it.
        /// </summary>
        public string Path
        {
            get { return m_Path; }
            set { m_Path = value; }
        }

        public void FamiliesCount(ref int n)
        {
            n = m_ListFamilies.Count;
        }

        public void GetTextureFamilyByIndex(int inIndex, ref XTextureFamily ioTextureFamily)
        {
            ioTextureFamily = m_ListFamilies[inIndex];
        }

        /// <summary>
        /// As in XFamily, ioTextureFamily keeps what the caller passed in when no name matches.
        /// </summary>
        public void GetTextureFamilyByName(string inName, ref XTextureFamily ioTextureFamily)
        {
            foreach (XTextureFamily f in m_ListFamilies)
            {
                if (string.Compare(inName, f.m_Name) == 0)
                {
                    ioTextureFamily = f;
                    return;
                }
            }
        }

        public void AddTextureFamily(string inName, ref XTextureFamily ioTextureFamily)
        {
            ioTextureFamily = new XTextureFamily();
            ioTextureFamily.put_Name(inName);
            ioTextureFamily.Path = m_Path + "%" + inName;
            m_ListFamilies.Add(ioTextureFamily);
        }

        public void get_Name(ref string ioValue)
        {
            ioValue = m_Name;
        }

        public void put_Name(string inValue)
        {
            m_Name = inValue;
        }

        public void get_TextureFamilies(ref System.Collections.ArrayList ioList)
        {
            ioList = new System.Collections.ArrayList(m_ListFamilies);
        }

        public void get_Textures(ref System.Collections.ArrayList ioList)
        {
            ioList = new System.Collections.ArrayList(m_ListTextures);
        }

        public void get_TextureExists(string name, ref bool ioResult)
        {
            XTexture texture = null;
            GetTextureByName(name, ref texture);
            ioResult = texture != null;
        }

        public void AddTexture(string inName, ref XTexture ioTexture)
        {
            AddTexture(inName, ref ioTexture, true);
        }

        /// <summary>
        /// With inSetNull false, a texture passed in is added as it is, with its own key. A new
        /// texture gets the key "##%" + Path + "%" + its name.
        /// </summary>
        public void AddTexture(string inName, ref XTexture ioTexture, bool inSetNull)
        {
            if (inSetNull)
                ioTexture = null;
            if (ioTexture == null)
            {
                ioTexture = new XTexture();
                ioTexture.put_Name(inName);
                ioTexture.put_Key("##%" + m_Path + "%" + inName);
            }
            m_ListTextures.Add(ioTexture);
        }

        public void TexturesCount(ref int n)
        {
            n = m_ListTextures.Count;
        }

        public void GetTextureByIndex(int inIndex, ref XTexture ioTexture)
        {
            ioTexture = m_ListTextures[inIndex];
        }

        /// <summary>
        /// As GetTextureFamilyByName, ioTexture keeps its incoming value when no name matches.
        /// </summary>
        public void GetTextureByName(string inName, ref XTexture ioTexture)
        {
            string texture_name;
            foreach (XTexture t in m_ListTextures)
            {
                texture_name = "";
                t.get_Name(ref texture_name);
                if (string.Compare(inName, texture_name) == 0)
                {
                    ioTexture = t;
                    return;
                }
            }
        }

        public void get_TextureFamilyExists(string inName, ref bool ioResult)
        {
            XTextureFamily family = null;
            GetTextureFamilyByName(inName, ref family);
            ioResult = family != null;
        }
    }
}
