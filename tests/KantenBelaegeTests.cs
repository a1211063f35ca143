/*
 * Tests for the edge and laminate catalogues. Each test builds its own CadEnvironment, writes the
 * cfg and XML files the catalogues read, and checks values after loading. Saving tests also check
 * the rewritten files and a reload. The v617 tests use Edge-Laminate.cfg, and the v616 test reads
 * laminates from topzwoo.cfg. Edge saves also create component and .cat files below the edge
 * library and a lib.cfg next to them.
 */
using System.IO;
using Xunit;

namespace NORVARIX.Tests
{
    /// <summary>
    /// Edges and laminates: the ZWOO_EDGE_ASSOC and ZWOO_LAMINATE_ASSOC lines of Edge-Laminate.cfg
    /// from v617 on, of topzwoo.cfg before.
    /// </summary>
    public class KantenBelaegeTests
    {
        /// <summary>
        /// The edge line's component path ends in "K-ABS2#V=2mm_gerundet#I=00#R=NR.top", and its
        /// two quoted "##%" keys are texture keys.
        /// </summary>
        public const string EdgeLine = "ZWOO_EDGE_ASSOC\t\"K-ABS2\"\t$STD=LIB\\edge\\K-ABS2#V=2mm_gerundet#I=00#R=NR.top\t0.02\t0.001\t2mm\t\"##%Kunststoff%ABS\"\t\"##%Kunststoff%ABS\"\t0";
        public const string LaminateLine = "ZWOO_LAMINATE_ASSOC\t0\t\"HPL-W\"\t\"##%Dekor%Weiss\"\t\"##%Dekor%Grau\"\t0.8";

        /// <summary>
        /// One KantenHoehe element of KantenHoehen.xml. Only the edge code and the height vary, and
        /// every other child is fixed or empty.
        /// </summary>
        private static string Height(string inEdge, string inHeight)
        {
            return "<KantenHoehe><Kante_Kodifizierung>" + inEdge + "</Kante_Kodifizierung><Hoehe>" + inHeight +
                "</Hoehe><HoeheMax>0</HoeheMax><Artikelnummer>A</Artikelnummer><Bestellnummer/><Lieferant/>" +
                "<EK>0</EK><VK>0</VK><Info1/><Info2/><Info3/><Info4/><Info5/></KantenHoehe>";
        }

        /// <summary>
        /// Loads the edge catalogue through XMaterialImport, with "LIB" as the library name that
        /// the component paths and lib.cfg refer to.
        /// </summary>
        private static XKanten Kanten()
        {
            XMaterialImport import = new XMaterialImport();
            import.put_KantenBibliotheksName("LIB");
            XKanten kanten = null;
            import.get_Kanten(ref kanten);
            return kanten;
        }

        /// <summary>
        /// Returns the first height of the named edge. An edge with no heights, or an unknown name,
        /// fails here rather than returning a default.
        /// </summary>
        private static double FirstHeight(XKanten inKanten, string inEdge)
        {
            XKante kante = null;
            XKantenHoehe hoehe = null;
            double value = 0;
            inKanten.GetKanteByName(inEdge, ref kante);
            kante.GetKantenHoeheByIndex(0, ref hoehe);
            hoehe.get_Hoehe(ref value);
            return value;
        }

        [Fact]
        public void EdgesWithHeightsSaveTheirComponentsAndReload()
        {
            CadEnvironment env = new CadEnvironment();
            env.Write("group/v617/Edge-Laminate.cfg", "# other", EdgeLine, LaminateLine);
            // "GONE" names no edge in the cfg. Its height is used only to check that the old XML
            // is still found in the .bak after saving.
            env.Write("group/v617/KantenHoehen.xml", "<KantenHoehen>" + Height("K-ABS2", "23") + Height("GONE", "1") + "</KantenHoehen>");
            XKanten kanten = Kanten();
            XKante kante = null;
            XKantenHoehe hoehe = null;
            kanten.GetKanteByName("K-ABS2", ref kante);
            XGeometrie geometrie = XGeometrie.gerade;
            double zugabe = 0;
            // The line names "gerundet" only in the component path "2mm_gerundet", so the geometry
            // is expected to be read from there.
            kante.get_KantenGeometrie(ref geometrie);
            kante.get_ZugabeLaenge(ref zugabe);
            Assert.Equal(XGeometrie.gerundet, geometrie);
            // The line's fifth field is 0.02, and the test expects 20.
            Assert.Equal(20, zugabe);
            Assert.Equal(23, FirstHeight(kanten, "K-ABS2"));

            kanten.AddKante("K1", ref kante);
            kante.put_Dicke(1.5);
            kante.put_KantenGeometrie(XGeometrie.gefast);
            kante.AddKantenHoehe(19, ref hoehe);
            kanten.save();

            string edge = Path.Combine(env.Library, "edge");
            // The new edge's component name writes thickness 1.5 with a decimal comma, "1,5mm",
            // followed by the geometry "_gefast".
            Assert.StartsWith("Placeholder", File.ReadAllText(Path.Combine(edge, "K1#V=1,5mm_gefast#I=00#R=NR.top")));
            // The catalogue file is named after the component without its "#R=NR.top" suffix. The
            // existing edge gets one too, not just the added one.
            Assert.True(File.Exists(Path.Combine(edge, "K-ABS2#V=2mm_gerundet#I=00.cat")));
            // TrimEnd lets the single expected line pass whatever line ending follows it.
            Assert.Equal("D_SH_ZWOO_EDGE_FAMILY\t\"edge\"", File.ReadAllText(Path.Combine(env.Library, "lib.cfg")).TrimEnd());
            Assert.Contains("GONE", env.Read("group/v617/KantenHoehen.xml.bak"));
            string cfg = env.Read("group/v617/Edge-Laminate.cfg");
            // After saving, the kept "# other" line comes first, then the laminate line, then the
            // edges. This is the reverse of the order in which the file was written.
            Assert.StartsWith("# other\n" + LaminateLine + "\n" + EdgeLine + "\n", cfg);
            Assert.Contains("\t$STD=LIB\\edge\\K1#V=1,5mm_gefast#I=00#R=NR.top\t", cfg);

            kanten = Kanten();
            Assert.Equal(19, FirstHeight(kanten, "K1"));
            Assert.Equal(23, FirstHeight(kanten, "K-ABS2"));
        }

        /// <summary>
        /// Deleting group/v617 leaves no folder for Edge-Laminate.cfg or KantenHoehen.xml, so the
        /// save must still produce files that a reload can read.
        /// </summary>
        [Fact]
        public void EdgesWithHeightsSavedInAFreshV617InstallationReload()
        {
            CadEnvironment env = new CadEnvironment();
            Directory.Delete(Path.Combine(env.Group, "v617"));
            XKanten kanten = Kanten();
            XKante kante = null;
            XKantenHoehe hoehe = null;
            kanten.AddKante("K1", ref kante);
            kante.AddKantenHoehe(19, ref hoehe);
            kanten.save();

            Assert.Equal(19, FirstHeight(Kanten(), "K1"));
        }

        /// <summary>
        /// In every row, the catalogue's third column, where present, is the thickness less 0.001,
        /// as in 0.8 to 0.799 and 1.5 to 1.499. The component name writes a decimal comma, and the
        /// catalogue writes a point.
        /// </summary>
        [Theory]
        [InlineData(XGeometrie.gerade, 2, "K#V=2mm_gerade#I=00", "$code\tep\n2mm\t2\n")]
        [InlineData(XGeometrie.gerundet, 0.8, "K#V=0,8mm_gerundet#I=00", "$code\tep\tRadius\n0.8mm\t0.8\t0.799\n")]
        [InlineData(XGeometrie.gefast, 1.5, "K#V=1,5mm_gefast#I=00", "$code\tep\tFasenlaenge\n1.5mm\t1.5\t1.499\n")]
        public void EachGeometryNamesItsComponentAndCatalogue(XGeometrie inGeometrie, double inDicke, string inComponent, string inCatalogue)
        {
            CadEnvironment env = new CadEnvironment();
            XKante kante = new XKante();
            kante.put_Kodifizierung("K");
            kante.put_Dicke(inDicke);
            kante.put_KantenGeometrie(inGeometrie);
            kante.put_MatterName("##%Holz%Eiche");
            kante.WriteComponentAndCatalog(env.Library);

            Assert.Equal(inComponent, kante.GetComponentName());
            Assert.True(File.Exists(Path.Combine(env.Library, inComponent + "#R=NR.top")));
            // Removing "\r" makes the check independent of the line ending. After the header and
            // value rows, the catalogue holds "$matter" and then the matter name.
            Assert.StartsWith(inCatalogue + "\n$matter\n##%Holz%Eiche\n", File.ReadAllText(Path.Combine(env.Library, inComponent + ".cat")).Replace("\r", ""));
            XGeometrie reread = XGeometrie.gerade;
            // Round-trips the edge through its own cfg line to check that the geometry survives
            // writing and reading.
            new XKante(kante.GetLine("LIB")).get_KantenGeometrie(ref reread);
            Assert.Equal(inGeometrie, reread);
        }

        [Fact]
        public void LaminatesFromV617LiveInEdgeLaminateCfg()
        {
            CadEnvironment env = new CadEnvironment();
            env.Write("group/v617/Edge-Laminate.cfg", "# other", LaminateLine, EdgeLine);
            // From v617, this topzwoo.cfg laminate should be neither read nor changed by the save.
            string topzwoo = env.Write("group/v617/topzwoo.cfg", "ZWOO_LAMINATE_ASSOC\t0\t\"OLD\"\t\"\"\t\"\"\t1");
            XBelaege belaege = null;
            new XMaterialImport().get_Belaege(ref belaege);
            XBelag belag = null;
            belaege.GetBelagByName("HPL-W", ref belag);
            double dicke = 0;
            string coating = "";
            belag.get_Dicke(ref dicke);
            belag.get_CoatingName(ref coating);
            Assert.Equal(0.8, dicke);
            // Of the laminate line's two quoted keys, the second is expected as the coating.
            Assert.Equal("##%Dekor%Grau", coating);

            belaege.AddBelag("HPL-S", ref belag);
            belag.put_Dicke(1.2);
            belaege.save();

            new XBelaege().GetBelagByName("HPL-S", ref belag);
            belag.get_Dicke(ref dicke);
            Assert.Equal(1.2, dicke);
            // Here the saved file keeps the edge line before the laminates, the opposite of the
            // order in the edge save test.
            Assert.StartsWith("# other\n" + EdgeLine + "\n" + LaminateLine + "\n", env.Read("group/v617/Edge-Laminate.cfg"));
            Assert.Contains("OLD", File.ReadAllText(topzwoo));
        }

        [Fact]
        public void BeforeV617LaminatesLiveInTopzwooCfg()
        {
            // For v616 there is no Edge-Laminate.cfg, and the laminate is found in topzwoo.cfg.
            CadEnvironment env = new CadEnvironment("v616");
            env.Write("group/v616/topzwoo.cfg", LaminateLine);
            bool exists = false;
            new XBelaege().get_BelagExists("HPL-W", ref exists);
            Assert.True(exists);
        }
    }
}
