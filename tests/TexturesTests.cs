/*
 * Tests for the texture catalogue top.tex in the group folder. Each entry line is a
 * "##%"-separated key, a tab and a URI. Families are taken from the key, and lines that are not
 * entries are kept on save. The tests browse, add and save, then compare the exact file text and
 * reload through a new XTextures.
 */
using System.IO;
using Xunit;

namespace NORVARIX.Tests
{
    public class TexturesTests
    {
        [Fact]
        public void BrowseAddSaveAndReload()
        {
            CadEnvironment env = new CadEnvironment();
            env.Write("group/top.tex", "# other", "##%Holz%Eiche\ttex/eiche.jpg", "##%Stein%Granit\ttex/granit.jpg", "##%Holz%Buche\ttex/buche.jpg");
            XTextures textures = null;
            new XMaterialImport().get_Textures(ref textures);
            int n = 0;
            textures.TextureFamiliesCount(ref n);
            // The "# other" line is not an entry, so only Holz and Stein count.
            Assert.Equal(2, n);
            XTextureFamily holz = null, eiche = null;
            XTexture texture = null;
            textures.GetTextureFamilyByName("Holz", ref holz);
            holz.TexturesCount(ref n);
            Assert.Equal(2, n);
            holz.GetTextureByName("Buche", ref texture);
            string uri = "";
            texture.get_Uri(ref uri);
            Assert.Equal("tex/buche.jpg", uri);

            // The nested family's name is added to the key path, which gives
            // "##%Holz%Eiche%Natur".
            holz.AddTextureFamily("Eiche", ref eiche);
            eiche.AddTexture("Natur", ref texture);
            texture.put_Uri("tex/natur.jpg");
            textures.save();

            // Granit sat between Eiche and Buche, yet Holz entries are written together before
            // Stein, with the new one last. Removing "\r" makes the check independent of line
            // endings.
            Assert.Equal("# other\n##%Holz%Eiche\ttex/eiche.jpg\n##%Holz%Buche\ttex/buche.jpg\n##%Holz%Eiche%Natur\ttex/natur.jpg\n##%Stein%Granit\ttex/granit.jpg\n",
                env.Read("group/top.tex").Replace("\r", ""));
            new XTextures().GetTextureFamilyByName("Holz", ref holz);
            // After the reload, Natur is found directly under Holz by its last key segment.
            holz.GetTextureByName("Natur", ref texture);
            string key = "";
            texture.get_Key(ref key);
            Assert.Equal("##%Holz%Eiche%Natur", key);
        }

        [Fact]
        public void WithoutAFileTheCatalogueIsEmptyAndSaveCreatesIt()
        {
            CadEnvironment env = new CadEnvironment();
            XTextures textures = new XTextures();
            // Starting at -1 proves that the count is actually written.
            int n = -1;
            textures.TextureFamiliesCount(ref n);
            Assert.Equal(0, n);
            XTextureFamily stein = null;
            XTexture granit = null;
            textures.AddTextureFamily("Stein", ref stein);
            stein.AddTexture("Granit", ref granit);
            textures.save();

            // A texture with no URI is saved with an empty value after the tab, in a file created
            // in the group folder.
            Assert.Equal("##%Stein%Granit\t\n", File.ReadAllText(Path.Combine(env.Group, "top.tex")).Replace("\r", ""));
        }
    }
}
