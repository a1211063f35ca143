/*
 * Keeps one node of a naming tree: a group name with its own list of child XFamily nodes and a
 * list of XMaterial entries, which AddFamily and AddMaterial append to and which callers read by
 * index or by exact name. Tree holds the ancestors' names run together. A child made by AddFamily
 * gets its parent's Tree plus the parent's Name, and a material made by AddMaterial gets Tree +
 * Name + its own name as its full name, with no separators. Values go out through ref-parameter
 * getters and in through put_ methods. get_Families and get_Materials return fresh ArrayLists, so
 * adding to or removing from them leaves this node's own lists unchanged.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace NORVARIX
{
    [Guid("C5E31F15-3857-4A0A-9475-EB9450312D68")]
    [ClassInterface(ClassInterfaceType.None)]
    public class XFamily : _XFamily
    {
        /// <summary>
        /// For a family made by a parent's AddFamily, this is the given name, "_", and nine random
        /// hex digits, so two siblings with the same name still get different keys.
        /// </summary>
        private string m_IdKey = "";
        private string m_Name = "";
        private string m_Tree = "";

        public string IdKey
        {
            get
            {
                return m_IdKey;
            }
            set
            {
                m_IdKey = value;
            }
        }
        public string Name
        {
            get
            {
                return m_Name;
            }
            set
            {
                m_Name = value;
            }
        }
        /// <summary>
        /// Returns the live list that the count, lookup and add methods use, not a copy; assigning
        /// replaces that list for all of them.
        /// </summary>
        public List<XFamily> ListFamilies
        {
            get
            {
                return m_ListFamilies;
                
            }
            set
            {
                m_ListFamilies = value;
            }
        }

        private List<XFamily> m_ListFamilies;
        private List<XMaterial> m_ListMaterials;


        public XFamily()
        {
            m_ListFamilies = new List<XFamily>();
            m_ListMaterials = new List<XMaterial>();
        }

        public void FamiliesCount(ref int n)
        {
            n = m_ListFamilies.Count;
        }

        /// <summary>
        /// An index outside 0..count-1 throws ArgumentOutOfRangeException from List&lt;T&gt;.
        /// </summary>
        public void GetFamilyByIndex(int inIndex, ref XFamily ioFamily)
        {
            ioFamily = m_ListFamilies[inIndex];
        }

        /// <summary>
        /// The first family whose name equals inName wins; the comparison is case-sensitive and
        /// culture-sensitive. If none matches, ioFamily keeps whatever the caller passed in.
        /// </summary>
        public void GetFamilyByName(string inName, ref XFamily ioFamily)
        {
            string family_name;
            foreach (XFamily f in m_ListFamilies)
            {
                family_name = "";
                f.get_Name(ref family_name);
                if (string.Compare(inName, family_name) == 0)
                {
                    ioFamily = f;
                    return;
                }
            }
        }

        public void AddFamily(string inName, ref XFamily ioFamily)
        {
            AddFamily(inName, ref ioFamily, true);
        }

        /// <summary>
        /// With inSetNull true a new family is always built. With false and a non-null ioFamily,
        /// the caller's object is added unchanged, keeping its own key, name and Tree. Duplicate
        /// names are not checked. Example: parent Tree "" and Name "Holz", AddFamily("Eiche") gives
        /// a child with Tree "Holz" and IdKey "Eiche_" plus nine hex digits.
        /// </summary>
        public void AddFamily(string inName, ref XFamily ioFamily, bool inSetNull)
        {
            if (inSetNull)
                ioFamily = null;
            if (ioFamily == null)
            {
                ioFamily = new XFamily();
                ioFamily.put_IdKey(inName + "_" + GenerateRandomString());
                ioFamily.put_Name(inName);
                ioFamily.Tree = m_Tree + m_Name;
            }
            m_ListFamilies.Add(ioFamily);
        }

        public void get_IdKey(ref string ioValue)
        {
            ioValue = m_IdKey;
        }

        public void put_IdKey(string inValue)
        {
            m_IdKey = inValue;
        }

        public void get_Name(ref string ioValue)
        {
            ioValue = m_Name;
        }

        public void put_Name(string inValue)
        {
            m_Name = inValue;
        }

        /// <summary>
        /// The new list holds the same family objects in list order, so changes to an element do
        /// show up in this node.
        /// </summary>
        public void get_Families(ref System.Collections.ArrayList ioList)
        {
            ioList = new System.Collections.ArrayList();
            foreach (XFamily f in m_ListFamilies)
                ioList.Add(f);
        }

        public void get_Materials(ref System.Collections.ArrayList ioList)
        {
            ioList = new System.Collections.ArrayList();
            foreach (XMaterial m in m_ListMaterials)
                ioList.Add(m);
        }

        /// <summary>
        /// ioResult is set on every path, to true on the first name match and false otherwise.
        /// </summary>
        public void get_MaterialExists(string inName, ref bool ioResult)
        {
            string material_name;
            foreach (XMaterial m in m_ListMaterials)
            {
                material_name = "";
                m.get_Name(ref material_name);
                if (string.Compare(inName, material_name) == 0)
                {
                    ioResult = true;
                    return;
                }
            }
            ioResult = false;
        }

        public void AddMaterial(string inName, ref XMaterial ioMaterial)
        {
            AddMaterial(inName, ref ioMaterial, true);
        }

        /// <summary>
        /// Example: Tree "Holz", Name "Eiche", inName "Natur" gives FullName "HolzEicheNatur". A
        /// material passed in with inSetNull false keeps its existing name and FullName.
        /// </summary>
        public void AddMaterial(string inName, ref XMaterial ioMaterial, bool inSetNull)
        {
            if (inSetNull)
                ioMaterial = null;
            if (ioMaterial == null)
            {
                ioMaterial = new XMaterial();
                ioMaterial.put_Name(inName);
                ioMaterial.put_FullName(m_Tree + m_Name + inName);
            }
            m_ListMaterials.Add(ioMaterial);
        }

        public void MaterialsCount(ref int n)
        {
            n = m_ListMaterials.Count;
        }

        public void GetMaterialByIndex(int inIndex, ref XMaterial ioMaterial)
        {
            ioMaterial = m_ListMaterials[inIndex];
        }
               
        /// <summary>
        /// As with families, no match leaves ioMaterial as the caller passed it.
        /// </summary>
        public void GetMaterialByName(string inName, ref XMaterial ioMaterial)
        {
            string material_name;
            foreach (XMaterial m in m_ListMaterials)
            {
                material_name = "";
                m.get_Name(ref material_name);
                if (string.Compare(inName, material_name) == 0)
                {
                    ioMaterial = m;
                    return;
                }
            }
        }

        public void get_FamilyExists(string inName, ref bool ioResult)
        {
            string family_name;
            foreach (XFamily f in m_ListFamilies)
            {
                family_name = "";
                f.get_Name(ref family_name);
                if (string.Compare(inName, family_name) == 0)
                {
                    ioResult = true;
                    return;
                }
            }
            ioResult = false;
        }

        /// <summary>
        /// The loop appends one digit and stops only once the length exceeds 8, so the result is
        /// always nine uppercase hex digits. Random.Next(0, 16) excludes 16, so every index is
        /// valid.
        /// </summary>
        private string GenerateRandomString()
        {
            // Seeded from a new Guid, so that calls in quick succession get different suffixes.
            Random random = new Random(Guid.NewGuid().GetHashCode());
            char[] hexDigits = "0123456789ABCDEF".ToCharArray();
            StringBuilder sb = new StringBuilder();
            do
            {
                sb.Append(hexDigits[random.Next(0, hexDigits.Length)]);
            } while (!(sb.Length > 8));
            return sb.ToString();
        }

        /// <summary>
        /// AddFamily and AddMaterial read this together with Name to derive the paths of new
        /// children.
        /// </summary>
        public string Tree
        {
            get { return m_Tree; }
            set { m_Tree = value; }
        }

        public override string ToString()
        {
            return m_Name;
        }
    }
}
