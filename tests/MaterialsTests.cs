/*
 * Tests for the material catalogue in group/topmaterials.xml. Families are nested elements with an
 * IdKey, and each material names its family by that key in Families. Names start with '%', and a
 * material's full name joins "##" with the family names and its own. A save backs up the old file
 * to .bak, and a new XMaterials reloads the saved file.
 */
using System.IO;
using Xunit;

namespace NORVARIX.Tests
{
    public class MaterialsTests
    {
        /// <summary>
        /// One material element. Only the name, the family IdKey and the density vary.
        /// </summary>
        private static string Material(string inName, string inFamilyKey, string inDensity)
        {
            return "<Material><Name>" + inName + "</Name><Families>" + inFamilyKey + "</Families>" +
                "<Matter>1</Matter><Coating>0</Coating><Density>" + inDensity + "</Density><RefractionAngle>0</RefractionAngle>" +
                "<GrainOrientation>1</GrainOrientation><Texture>NONE</Texture><Pattern>6</Pattern>" +
                "<PatternTopPath>NONE</PatternTopPath><PatternUserName>NONE</PatternUserName>" +
                "<TexParamPosUScl>0.05</TexParamPosUScl><TexParamPosVScl>0.05</TexParamPosVScl>" +
                "<BumpTextParamPosRot>0</BumpTextParamPosRot><TextParamPosRot>0</TextParamPosRot></Material>";
        }

        /// <summary>
        /// Holz holds Buche directly and Natur through its sub-family Eiche. The key Alt_9 of Stahl
        /// matches no family.
        /// </summary>
        private static CadEnvironment Catalogue()
        {
            CadEnvironment env = new CadEnvironment();
            env.Write("group/topmaterials.xml",
                "<Materials><Version>616200</Version>",
                "<Family name=\"%Holz\"><IdKey>Holz_1</IdKey><Family name=\"%Eiche\"><IdKey>Eiche_2</IdKey></Family></Family>",
                Material("##%Holz%Buche", "Holz_1", "0.72"),
                Material("##%Holz%Eiche%Natur", "Eiche_2", "0.69"),
                Material("##%Alt%Stahl", "Alt_9", "7.85"),
                "</Materials>");
            return env;
        }

        [Fact]
        public void BrowseAddSaveAndReload()
        {
            CadEnvironment env = Catalogue();
            XMaterials materials = null;
            new XMaterialImport().get_Materials(ref materials);

            XFamily holz = null, eiche = null;
            XMaterial buche = null, ahorn = null;
            // Lookups use the '%'-prefixed names as stored in the file, not the bare names.
            materials.GetFamilyByName("%Holz", ref holz);
            holz.GetFamilyByName("%Eiche", ref eiche);
            holz.GetMaterialByName("%Buche", ref buche);
            double density = 0;
            buche.get_Density(ref density);
            Assert.Equal(0.72, density);
            int n = 0;
            eiche.MaterialsCount(ref n);
            // Eiche's single material is Natur, linked by Eiche_2, so Buche is not counted here.
            Assert.Equal(1, n);

            holz.AddMaterial("%Ahorn", ref ahorn);
            ahorn.put_Density(0.65);
            materials.save();

            // The .bak still holds Buche, so it is the file as it was before the save.
            Assert.Contains("##%Holz%Buche", File.ReadAllText(Path.Combine(env.Group, "topmaterials.xml.bak")));
            materials = new XMaterials();
            materials.GetFamilyByName("%Holz", ref holz);
            XMaterial reread = null;
            holz.GetMaterialByName("%Ahorn", ref reread);
            string fullName = "";
            reread.get_FullName(ref fullName);
            reread.get_Density(ref density);
            // The added material's full name is built from its family tree, as "##" + "%Holz" +
            // "%Ahorn".
            Assert.Equal("##%Holz%Ahorn", fullName);
            Assert.Equal(0.65, density);
            holz.GetFamilyByName("%Eiche", ref eiche);
            eiche.MaterialsCount(ref n);
            // Saving a new material must not move Natur out of the nested family.
            Assert.Equal(1, n);
        }

        [Fact]
        public void AMaterialOfNoKnownFamilyIsKeptOnSave()
        {
            CadEnvironment env = Catalogue();
            new XMaterials().save();
            string xml = File.ReadAllText(Path.Combine(env.Group, "topmaterials.xml"));
            Assert.Contains("<Name>##%Alt%Stahl</Name>", xml);
            // A material whose family key matches no family is written back unchanged, with the
            // same key.
            Assert.Contains("<Families>Alt_9</Families>", xml);
        }

        [Fact]
        public void AnAddedFamilyNamesItsMaterialsByItsTree()
        {
            Catalogue();
            XMaterials materials = new XMaterials();
            XFamily metall = null, guss = null;
            XMaterial grau = null;
            materials.AddFamily("%Metall", ref metall);
            metall.AddFamily("%Guss", ref guss);
            guss.AddMaterial("%Grau", ref grau);
            materials.save();

            new XMaterials().GetFamilyByName("%Metall", ref metall);
            string key = "", fullName = "";
            metall.get_IdKey(ref key);
            metall.GetFamilyByName("%Guss", ref guss);
            guss.GetMaterialByIndex(0, ref grau);
            grau.get_FullName(ref fullName);
            // Only the prefix is fixed: the new family's IdKey is its name followed by "_" and a
            // generated part.
            Assert.StartsWith("%Metall_", key);
            // Each family level adds its name to the full name, giving three parts for a material
            // two families deep.
            Assert.Equal("##%Metall%Guss%Grau", fullName);
        }
    }
}
