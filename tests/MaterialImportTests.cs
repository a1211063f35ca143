/*
 * Tests for SchreibeKantenUndBelaegeInTopZWoo. From v617, the edge and laminate lines of
 * Edge-Laminate.cfg replace those in topzwoo.cfg, and the other lines are kept in order. For v616,
 * topzwoo.cfg is left unchanged.
 */
using System.IO;
using Xunit;

namespace NORVARIX.Tests
{
    public class MaterialImportTests
    {
        [Fact]
        public void FromV617EdgesAndLaminatesAreWrittenIntoTopzwooCfg()
        {
            CadEnvironment env = new CadEnvironment();
            env.Write("group/v617/Edge-Laminate.cfg", "# edge-laminate", KantenBelaegeTests.EdgeLine, KantenBelaegeTests.LaminateLine);
            env.Write("group/v617/topzwoo.cfg", "A", "ZWOO_EDGE_ASSOC\t\"OLD\"", "B", "ZWOO_LAMINATE_ASSOC\t0\t\"OLD\"");

            new XMaterialImport().SchreibeKantenUndBelaegeInTopZWoo();

            // The old ZWOO lines are dropped, A and B keep their order, and the copied lines
            // follow them. The "# edge-laminate" comment line is not copied.
            Assert.Equal("A\nB\n" + KantenBelaegeTests.EdgeLine + "\n" + KantenBelaegeTests.LaminateLine + "\n",
                env.Read("group/v617/topzwoo.cfg").Replace("\r", ""));
        }

        [Fact]
        public void BeforeV617TopzwooCfgStaysAsItWas()
        {
            CadEnvironment env = new CadEnvironment("v616");
            string topzwoo = env.Write("group/v616/topzwoo.cfg", "A", "ZWOO_EDGE_ASSOC\t\"OLD\"");
            env.Write("group/v616/Edge-Laminate.cfg", KantenBelaegeTests.EdgeLine);

            new XMaterialImport().SchreibeKantenUndBelaegeInTopZWoo();

            // Without a "\r" replacement, this check also shows that the file was not rewritten at
            // all.
            Assert.Equal("A\nZWOO_EDGE_ASSOC\t\"OLD\"\n", File.ReadAllText(topzwoo));
        }
    }
}
