/*
 * Loads a materials XML file into a tree of XFamily objects holding XMaterial objects, lets COM
 * callers look up and add top-level families, and writes the tree back to the same path. The
 * constructor reads each top-level Family element and builds it and its nested families
 * recursively in DecodeFamily. It attaches each Material element to the family whose IdKey equals
 * its Families text, and keeps materials that point at an unknown IdKey as raw XML. save writes
 * the family tree first, then every family's materials flattened and linked back by IdKey, then
 * those raw materials, so a later load rebuilds the same tree.
 */
using System;
using System.IO;
using System.Text;
using System.Linq;
using System.Xml;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Globalization;
using System.Text.RegularExpressions;

namespace NORVARIX
{
    /// <summary>
    /// The Guid and ClassInterfaceType.None make COM clients reach this class only through the
    /// _XMaterials interface.
    /// </summary>
    [Guid("1A117D83-CF8A-41F4-8C4E-EA1F2713C514")]
    [ClassInterface(ClassInterfaceType.None)]
    public class XMaterials : _XMaterials
    {
        /// <summary>
        /// Supplies topmaterials_xml, the path that the constructor reads and save rewrites.
        /// </summary>
        private XSettings m_Settings = new XSettings();
        /// <summary>
        /// Holds only top-level families; nested ones are reached through each family's own list,
        /// as GetAllFamilies and SetTree do.
        /// </summary>
        private List<XFamily> m_ListFamilies;
        /// <summary>
        /// Material elements kept as their OuterXml text because their Families value matches no
        /// family in the tree; save writes them back after all other materials.
        /// </summary>
        private List<string> m_ListOrphanMaterials;
        /// <summary>
        /// Read from /Materials/Version and written back by save; it stays empty if the element is
        /// missing, and save then writes an empty Version element.
        /// </summary>
        private string m_Version = "";

        public XMaterials()
        {
            XmlDocument xmlDoc = new XmlDocument();
            // Load throws if the file is missing or not well-formed XML, so the object cannot be
            // built without a readable file.
            xmlDoc.Load(m_Settings.topmaterials_xml);
            XmlNode node = xmlDoc.SelectSingleNode("/Materials/Version");
            if (node != null)
                m_Version = node.InnerText;

            m_ListFamilies = new List<XFamily>();
            // Only direct children of the root are top-level; DecodeFamily recurses into nested
            // Family elements and pulls each family's materials from the whole document.
            foreach (XmlNode familyNode in xmlDoc.SelectNodes("/Materials/Family"))
                m_ListFamilies.Add(DecodeFamily(familyNode));

            m_ListOrphanMaterials = new List<string>();
            // Built once after all families are decoded, so nested IdKeys count too: a material
            // whose Families matches a family three levels down is not an orphan.
            List<XFamily> allFamilies = GetAllFamilies();
            foreach (XmlNode materialNode in xmlDoc.SelectNodes("/Materials/Material"))
            {
                // A missing Families element gives null through ?. and is handled like an empty
                // one.
                string idKeyFamily = materialNode.SelectSingleNode("Families")?.InnerText;
                if (string.IsNullOrEmpty(idKeyFamily))
                    continue; // This material cannot be orphan if an empty string
                // A match anywhere in the tree means DecodeFamily has already attached this
                // material to that family.
                if(allFamilies.Any(x => x.IdKey == idKeyFamily))
                    continue; // This material is not an orphan

                // Kept verbatim, so for these materials every element, including ones this class
                // does not model, is written back as it was read.
                m_ListOrphanMaterials.Add(materialNode.OuterXml);
            }

            foreach (XFamily family in m_ListFamilies)
            {
                // Tree is a path prefix: top-level families get "##" and SetTree appends each
                // parent's Name below them, so this must run after decoding, once every child list
                // is complete.
                family.Tree = @"##";
                SetTree(family);
            }
        }

        /// <summary>
        /// Counts top-level families only, which is the index range GetFamilyByIndex accepts: 0 to
        /// n - 1.
        /// </summary>
        public void FamiliesCount(ref int n)
        {
            n = m_ListFamilies.Count;
        }

        public void GetFamilyByIndex(int inIndex, ref XFamily ioFamily)
        {
            // The List indexer throws ArgumentOutOfRangeException for an index outside 0 to Count
            // - 1.
            ioFamily = m_ListFamilies[inIndex];
        }

        // Famille de premier niveau uniquement
        public void GetFamilyByName(string inName, ref XFamily ioFamily)
        {
            // string.Compare is case-sensitive and culture-aware; the first family with an equal
            // name wins, and ioFamily becomes null if none does.
            foreach (XFamily family in m_ListFamilies)
            {
                string name = "";
                family.get_Name(ref name);
                if(string.Compare(inName, name) == 0)
                {
                    ioFamily = family;
                    return;
                }
            }
            ioFamily = null;
        }

        public void AddFamily(string inName, ref XFamily ioFamily)
        {
            // Passing true discards whatever the caller put in ioFamily, so this overload always
            // creates a new family.
            AddFamily(inName, ref ioFamily, true);
        }

        /// <summary>
        /// With inSetNull false a non-null ioFamily is appended as given, keeping its own IdKey and
        /// Tree; otherwise a new family is built. No name check is made, so adding an existing name
        /// yields two top-level families with that name but different IdKeys.
        /// </summary>
        public void AddFamily(string inName, ref XFamily ioFamily, bool inSetNull)
        {
            if (inSetNull)
                ioFamily = null;

            if (ioFamily == null)
            {
                ioFamily = new XFamily();
                // The suffix from GenerateRandomString keeps IdKeys apart even for repeated names:
                // "Wood" gives something like "Wood_3F0A9C12B", ten characters after the name.
                ioFamily.put_IdKey(inName + @"_" + GenerateRandomString());
                ioFamily.put_Name(inName);
                // SetTree is not called here; the new family has no children yet, so only its own
                // Tree needs setting.
                ioFamily.Tree = @"##";
            }
            m_ListFamilies.Add(ioFamily);
        }

        // Famille de premier niveau uniquement
        public void get_Families(ref System.Collections.ArrayList ioList)
        {
            // A new ArrayList on each call: adding to or removing from it leaves m_ListFamilies
            // unchanged, though the XFamily objects in it are the live ones.
            ioList = new System.Collections.ArrayList();
            foreach(XFamily family in m_ListFamilies)
                ioList.Add(family);
        }

        // Famille de premier niveau uniquement
        public void get_FamilyExists(string inName, ref bool ioResult)
        {
            // Same name test as GetFamilyByName; ioResult is set on every path.
            foreach(XFamily family in m_ListFamilies)
            {
                string _name = "";
                family.get_Name(ref _name);
                if (string.Compare(inName, _name) == 0)
                {
                    ioResult = true;
                    return;
                }
            }
            ioResult = false;
        }

        public void save()
        {
            XmlWriterSettings xwSettings = new XmlWriterSettings();
            xwSettings.Indent = true;
            xwSettings.Encoding = Encoding.UTF8;

            // The old backup is deleted first because File.Move throws when the destination
            // exists; the current file then becomes the .bak, so if writing below fails the
            // previous content is still on disk.
            if(File.Exists(m_Settings.topmaterials_xml + @".bak"))
                File.Delete(m_Settings.topmaterials_xml + @".bak");
            if (File.Exists(m_Settings.topmaterials_xml))
                File.Move(m_Settings.topmaterials_xml, m_Settings.topmaterials_xml + @".bak");

            // The writer creates the file anew, since the old one was moved away.
            XmlWriter xmlWriter = XmlWriter.Create(m_Settings.topmaterials_xml, xwSettings);
            xmlWriter.WriteStartDocument();
            xmlWriter.WriteStartElement(@"Materials");
            xmlWriter.WriteElementString(@"Version", m_Version);
            // All Family elements are written before any Material element; the constructor reads
            // both with absolute XPaths, so this order is only layout.
            foreach (XFamily family in m_ListFamilies)
            {
                WriteFamily(family, xmlWriter);
            }
            // A second pass over the same families turns every material of every nesting level
            // into a sibling of the Family elements, linked by IdKey.
            foreach (XFamily family in m_ListFamilies)
            {
                WriteFamilyMaterials(family, xmlWriter);
            }
            foreach (string node in m_ListOrphanMaterials)
            {
                // Each stored OuterXml string is parsed again, and its Material element is copied
                // into the writer.
                XmlDocument xmlDocument = new XmlDocument();
                xmlDocument.LoadXml(node);
                xmlDocument.WriteContentTo(xmlWriter);
            }
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndDocument();
            // Close flushes the writer and releases the file.
            xmlWriter.Close();
        }

        /// <summary>
        /// Builds one XFamily from a Family element and recurses into its nested Family elements.
        /// The IdKey child and the name attribute must exist, or a NullReferenceException ends the
        /// load. Materials are not children of the Family element: they are searched for in the
        /// whole document by their Families text, so each recursion level picks up only its own
        /// family's materials.
        /// </summary>
        private XFamily DecodeFamily(XmlNode inXmlNodeFamily)
        {
            XFamily family = new XFamily();
            family.put_IdKey(inXmlNodeFamily.SelectSingleNode("IdKey").InnerText);
            family.put_Name(inXmlNodeFamily.Attributes["name"].Value);

            // XPathLiteral quotes the IdKey so that a key holding quotes still forms a valid
            // predicate, e.g. Families='Wood_3F0A9C12B'.
            foreach (XmlNode materialNode in inXmlNodeFamily.OwnerDocument.SelectNodes("/Materials/Material[Families=" + XPathLiteral(inXmlNodeFamily.SelectSingleNode("IdKey").InnerText) + @"]"))
            {
                // Materials with an empty Name are skipped; a missing Name element throws instead.
                if (string.IsNullOrEmpty(materialNode.SelectSingleNode(@"Name").InnerText))
                    continue;

                XMaterial material = new XMaterial();
                material.put_FullName(materialNode.SelectSingleNode("Name").InnerText);
                // The regex takes the last segment that starts with "%" and runs to the end of the
                // text, "%" included: "Wood%Oak" gives "%Oak", and "Wood%Oak%Light" gives
                // "%Light". Without any "%" the match is empty, and Name is set to the empty
                // string.
                string _regMat = @"%[^%]+?\Z";
                material.put_Name(new Regex(_regMat).Match(materialNode.SelectSingleNode("Name").InnerText).Value);
                // Each flag is false only for the exact text "0"; "1", an empty text or any other
                // text reads as true.
                material.put_Matter(String.Compare(materialNode.SelectSingleNode(@"Matter").InnerText, "0") == 0 ? false : true);
                material.put_Coating(String.Compare(materialNode.SelectSingleNode(@"Coating").InnerText, "0") == 0 ? false : true);
                // InvariantCulture makes a dot the decimal separator whatever the machine's
                // locale; text that does not parse throws FormatException.
                material.put_Density(double.Parse(materialNode.SelectSingleNode(@"Density").InnerText, CultureInfo.InvariantCulture));
                material.put_RefractionAngle(double.Parse(materialNode.SelectSingleNode(@"RefractionAngle").InnerText, CultureInfo.InvariantCulture));
                material.put_GrainOrientation(String.Compare(materialNode.SelectSingleNode(@"GrainOrientation").InnerText, "0") == 0 ? false : true);
                // Obsolete is the only optional element here; when it is absent put_Obsolete is
                // not called. Every other element read below must be present.
                if (materialNode.SelectSingleNode(@"Obsolete") != null)
                    material.put_Obsolete(String.Compare(materialNode.SelectSingleNode(@"Obsolete").InnerText, "0") == 0 ? false : true);
                material.put_Texture(materialNode.SelectSingleNode(@"Texture").InnerText);
                material.put_Pattern(materialNode.SelectSingleNode(@"Pattern").InnerText);
                material.put_PatternTopPath(materialNode.SelectSingleNode(@"PatternTopPath").InnerText);
                material.put_PatternUserName(materialNode.SelectSingleNode(@"PatternUserName").InnerText);
                material.put_TexParamPosUScl(double.Parse(materialNode.SelectSingleNode(@"TexParamPosUScl").InnerText, CultureInfo.InvariantCulture));
                material.put_TexParamPosVScl(double.Parse(materialNode.SelectSingleNode(@"TexParamPosVScl").InnerText, CultureInfo.InvariantCulture));
                material.put_BumpTextParamPosRot(double.Parse(materialNode.SelectSingleNode(@"BumpTextParamPosRot").InnerText, CultureInfo.InvariantCulture));
                material.put_TextParamPosRot(double.Parse(materialNode.SelectSingleNode(@"TextParamPosRot").InnerText, CultureInfo.InvariantCulture));

                family.AddMaterial(materialNode.SelectSingleNode("Name").InnerText, ref material, false);
            }

            // Only direct Family children are read here; deeper levels come from the recursive
            // call, which also finds their materials.
            foreach (XmlNode childNode in inXmlNodeFamily.SelectNodes(@"Family"))
            {
                XFamily child = DecodeFamily(childNode);
                family.AddFamily(childNode.Attributes["name"].Value, ref child, false);
            }

            return family;
        }

        /// <summary>
        /// XPath 1.0 string literals have no escape character, so the value is wrapped in whichever
        /// quote it lacks, or split with concat when it holds both: it's becomes "it's", and a'b"c
        /// becomes concat('a', "'", 'b"c').
        /// </summary>
        private static string XPathLiteral(string inValue)
        {
            if (!inValue.Contains("'"))
                return "'" + inValue + "'";
            if (!inValue.Contains("\""))
                return "\"" + inValue + "\"";
            return "concat('" + inValue.Replace("'", "', \"'\", '") + "')";
        }

        /// <summary>
        /// Writes the nested Family structure with just the name and IdKey, the two values
        /// DecodeFamily reads from a Family element; materials go out separately through
        /// WriteFamilyMaterials.
        /// </summary>
        private void WriteFamily(XFamily inFamily, XmlWriter inXmlWriter)
        {
            string name = "";
            string idKey = "";
            System.Collections.ArrayList families = null;

            inFamily.get_Name(ref name);
            inFamily.get_IdKey(ref idKey);
            inFamily.get_Families(ref families);

            inXmlWriter.WriteStartElement("Family");
            inXmlWriter.WriteAttributeString("name", name);
            inXmlWriter.WriteElementString("IdKey", idKey);

            foreach (XFamily child in families)
                WriteFamily(child, inXmlWriter);

            inXmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Writes this family's materials, then recurses into each child, so materials appear in
        /// depth-first order of families, each tagged with the IdKey of the family that directly
        /// owns it.
        /// </summary>
        private void WriteFamilyMaterials(XFamily inFamily, XmlWriter inXmlWriter)
        {
            string IdKey = "";
            System.Collections.ArrayList materials = null;
            System.Collections.ArrayList children = null;

            inFamily.get_IdKey(ref IdKey);
            inFamily.get_Materials(ref materials);
            inFamily.get_Families(ref children);

            foreach(XMaterial material in materials)
            {
                string fullName = "";
                bool matter = false;
                bool coating = false;
                double density = 0;
                double angle = 0;
                bool grain = false;
                bool obsolete = false;
                string texture = "";
                string pattern = "";
                string path = "";
                string userName = "";
                double scl_u = 0;
                double scl_v = 0;
                double bRot = 0;
                double tRot = 0;

                material.get_FullName(ref fullName);
                material.get_Matter(ref matter);
                material.get_Coating(ref coating);
                material.get_Density(ref density);
                material.get_RefractionAngle(ref angle);
                material.get_GrainOrientation(ref grain);
                material.get_Obsolete(ref obsolete);
                material.get_Texture(ref texture);
                material.get_Pattern(ref pattern);
                material.get_PatternTopPath(ref path);
                material.get_PatternUserName(ref userName);
                material.get_TexParamPosUScl(ref scl_u);
                material.get_TexParamPosVScl(ref scl_v);
                material.get_BumpTextParamPosRot(ref bRot);
                material.get_TextParamPosRot(ref tRot);

                inXmlWriter.WriteStartElement("Material");
                inXmlWriter.WriteElementString("Name", fullName);
                // This IdKey is the link that DecodeFamily's Families query follows on the next
                // load.
                inXmlWriter.WriteElementString("Families", IdKey);
                inXmlWriter.WriteElementString("Matter", matter ? "1" : "0");
                inXmlWriter.WriteElementString("Coating", coating ? "1" : "0");
                // Fixed values are written for every element that XMaterial does not carry, so for
                // family materials the values the loaded file held in those elements are not kept.
                inXmlWriter.WriteElementString("Finishing", "0");
                inXmlWriter.WriteElementString("UserMat", "1");
                inXmlWriter.WriteElementString("GrainOrientation", grain ? "1" : "0");
                inXmlWriter.WriteElementString("Obsolete", obsolete ? "1" : "0");
                // "0.####" keeps at most four decimals and drops trailing zeros: 7.85 stays
                // "7.85", 0.123456 becomes "0.1235", and 2.0 becomes "2".
                inXmlWriter.WriteElementString("Density", density.ToString("0.####", CultureInfo.InvariantCulture));
                inXmlWriter.WriteElementString("DensityTol", "0");
                inXmlWriter.WriteElementString("YoungModulus", "0");
                inXmlWriter.WriteElementString("PoissonRatio", "0");
                inXmlWriter.WriteElementString("Expansion", "0");
                inXmlWriter.WriteElementString("ElasticLimit", "0");
                inXmlWriter.WriteElementString("ShearModulus", "0");
                inXmlWriter.WriteElementString("ShrinkageFactor", "0");
                inXmlWriter.WriteElementString("ShrinkageFactorMin", "1");
                inXmlWriter.WriteElementString("ShrinkageFactorMax", "1");
                inXmlWriter.WriteElementString("InjectionPressureMin", "1200");
                inXmlWriter.WriteElementString("InjectionPressureMax", "1200");
                inXmlWriter.WriteElementString("Conductivity", "0");
                inXmlWriter.WriteElementString("ThermicInertia", "0");
                inXmlWriter.WriteElementString("Colour", "1 1 1");
                inXmlWriter.WriteElementString("Specularity", "1 1 1 1");
                inXmlWriter.WriteElementString("SpecularitySpreading", "0.1");
                inXmlWriter.WriteElementString("Ambient", "1 1 1");
                inXmlWriter.WriteElementString("Translucency", "0");
                inXmlWriter.WriteElementString("Texture", texture);
                inXmlWriter.WriteElementString("Pattern", pattern);
                inXmlWriter.WriteElementString("PatternTopPath", path);
                inXmlWriter.WriteElementString("PatternUserName", userName);
                inXmlWriter.WriteElementString("Designation", "NONE");
                inXmlWriter.WriteElementString("Reference", "NONE");
                inXmlWriter.WriteElementString("Supplier", "NONE");
                inXmlWriter.WriteElementString("Reflection", "0");
                inXmlWriter.WriteElementString("ReflectionAngle", "0");
                inXmlWriter.WriteElementString("Refraction", "1");
                // Angles keep at most two decimals, e.g. 1.23456 becomes "1.23"; density and the
                // texture scales use four.
                inXmlWriter.WriteElementString("RefractionAngle", angle.ToString("0.##", CultureInfo.InvariantCulture));
                inXmlWriter.WriteElementString("Anisotropy", "0");
                inXmlWriter.WriteElementString("FresnelRef", "0");
                inXmlWriter.WriteElementString("ReceiveShadow", "1");
                inXmlWriter.WriteElementString("CastShadow", "1");
                inXmlWriter.WriteElementString("TextParam", "4");
                inXmlWriter.WriteElementString("TexParamPosUScl", scl_u.ToString("0.####", CultureInfo.InvariantCulture));
                inXmlWriter.WriteElementString("TexParamPosVScl", scl_v.ToString("0.####", CultureInfo.InvariantCulture));
                inXmlWriter.WriteElementString("TextParamPosRot", tRot.ToString("0.##", CultureInfo.InvariantCulture));
                inXmlWriter.WriteElementString("BumpTexture", "NONE");
                inXmlWriter.WriteElementString("BumpTextParam", "4");
                inXmlWriter.WriteElementString("BumpTexParamPosUScl", "0.05");
                inXmlWriter.WriteElementString("BumpTexParamPosVScl", "0.05");
                inXmlWriter.WriteElementString("BumpTextParamPosRot", bRot.ToString("0.##", CultureInfo.InvariantCulture));
                inXmlWriter.WriteElementString("FinishingColour", "1 1 1");
                inXmlWriter.WriteElementString("FinishingPercent", "0");
                inXmlWriter.WriteElementString("ModifDate", "NONE");
                inXmlWriter.WriteElementString("Other", "0");

                inXmlWriter.WriteEndElement();
            }

            foreach (XFamily child in children)
                WriteFamilyMaterials(child, inXmlWriter);
        }

        /// <summary>
        /// Always returns 9 characters, because the loop stops only once the length exceeds 8. A
        /// new Random is seeded from a new Guid, so calls made in quick succession differ.
        /// </summary>
        private string GenerateRandomString()
        {
            Random rnd = new Random(Guid.NewGuid().GetHashCode());
            char[] chars = "0123456789ABCDEF".ToCharArray();
            StringBuilder builder = new StringBuilder();
            do
            {
                builder.Append(chars[rnd.Next(0, chars.Length)]);
            }
            while (builder.Length <= 8);

            return builder.ToString();
        }

        /// <summary>
        /// Gives each child the parent's Tree plus the parent's Name with no separator, then
        /// recurses. A top-level "Wood" keeps "##", its child "Oak" gets "##Wood", and a grandchild
        /// under Oak gets "##WoodOak". The parent's Tree must be set before the call.
        /// </summary>
        private void SetTree(XFamily inFamily)
        {
            System.Collections.ArrayList families = null;
            inFamily.get_Families(ref families);
            foreach(XFamily family in families)
            {
                family.Tree = inFamily.Tree + inFamily.Name;
                SetTree(family);
            }
        }

        /// <summary>
        /// Flattens the tree in pre-order. With no argument it starts from the top-level list;
        /// otherwise it starts from the given family's children and leaves out that family itself.
        /// For A containing B containing C, plus D at top level, the result is A, B, C, D.
        /// </summary>
        private List<XFamily> GetAllFamilies(XFamily inFamily = null)
        {
            List<XFamily> families = new List<XFamily>();

            if(inFamily == null)
            {
                foreach(XFamily family in m_ListFamilies)
                {
                    families.Add(family);
                    families.AddRange(GetAllFamilies(family));
                }
            }
            else
            {
                foreach (XFamily family in inFamily.ListFamilies)
                {
                    families.Add(family);
                    families.AddRange(GetAllFamilies(family));
                }
            }

            return families;
        }
    }
}
