/*
 * Tests for the four stock collections that read and write top_stocks.def in the group folder, one
 * per TYPE value. Section builds one section of tab-separated lines. Stocks writes sections into
 * the file with a blank line between them. Exists opens a fresh collection of the given type, so
 * it sees only what is on disk. The save tests add an item, save, reload through a new instance
 * and then check that sections of other types are still in the file.
 */
using System.Collections;
using Xunit;

namespace NORVARIX.Tests
{
    /// <summary>
    /// Sheets (TYPE 2), long parts (TYPE 1), solid wood (TYPE 3) and fittings (TYPE 0), all in
    /// the sections of top_stocks.def.
    /// </summary>
    public class StocksTests
    {
        /// <summary>
        /// Lines are joined by "\n" with no trailing newline, so a section written last ends
        /// without a terminator. Every section gets the same sizes, so a sheet read back has a
        /// length of 2800.
        /// </summary>
        private static string Section(string inReference, int inType)
        {
            return "REFERENCE\t" + inReference + "\nDESIGNATION\tD-" + inReference + "\nTYPE\t" + inType +
                "\nLENGTH\t2800\nWIDTH\t2070\nTHICKNESS\t19\nMATTER\t##%Holz%Eiche\nCOATING\t##%Dekor%Weiss";
        }

        private static CadEnvironment Stocks(params string[] inSections)
        {
            CadEnvironment env = new CadEnvironment();
            // Sections are separated by "\n\n", and the file ends right after the last COATING
            // value.
            env.Write("group/top_stocks.def", string.Join("\n\n", inSections));
            return env;
        }

        /// <summary>
        /// A new collection is built on each call so that the file is read again. A type outside 0
        /// to 3 matches no case and returns false.
        /// </summary>
        private static bool Exists(string inReference, int inType)
        {
            bool result = false;
            switch (inType)
            {
                case 0: new XBeschlaege().get_BeschlagExists(inReference, ref result); break;
                case 1: new XLangteile().get_LangteilExists(inReference, ref result); break;
                case 2: new XPlatten().get_PlatteExists(inReference, ref result); break;
                case 3: new XMassivhoelzer().get_MassivholzExists(inReference, ref result); break;
            }
            return result;
        }

        [Fact]
        public void EachCollectionTakesTheSectionsOfItsType()
        {
            // X1 with TYPE 12 belongs to no collection, and Assert.Single below proves that none
            // of the four picks it up.
            Stocks(Section("B1", 0), Section("L1", 1), Section("P1", 2), Section("M1", 3), Section("X1", 12));
            XMaterialImport import = new XMaterialImport();
            XBeschlaege beschlaege = null;
            XLangteile langteile = null;
            XPlatten platten = null;
            XMassivhoelzer massivhoelzer = null;
            import.get_Beschlaege(ref beschlaege);
            import.get_Langteile(ref langteile);
            import.get_Platten(ref platten);
            import.get_Massivhoelzer(ref massivhoelzer);
            ArrayList b = null, l = null, p = null, m = null;
            beschlaege.get_Beschlaege(ref b);
            langteile.get_Langteile(ref l);
            platten.get_Platten(ref p);
            massivhoelzer.get_Massivhoelzer(ref m);

            // One string is reused for every reference, and each get overwrites it.
            string reference = "";
            ((XBeschlag)Assert.Single(b)).get_Artikelnummer(ref reference);
            Assert.Equal("B1", reference);
            ((XLangteil)Assert.Single(l)).get_Artikelnummer(ref reference);
            Assert.Equal("L1", reference);
            ((XPlatte)Assert.Single(p)).get_Artikelnummer(ref reference);
            Assert.Equal("P1", reference);
            ((XMassivholz)Assert.Single(m)).get_Artikelnummer(ref reference);
            Assert.Equal("M1", reference);
        }

        [Fact]
        public void SheetsAddSaveAndReloadKeepingTheOtherSections()
        {
            CadEnvironment env = Stocks(Section("P1", 2), Section("L1", 1), Section("X1", 12));
            XPlatten platten = new XPlatten();
            XPlatte platte = null;
            platten.GetPlatteByName("P1", ref platte);
            double length = 0;
            platte.get_Length(ref length);
            Assert.Equal(2800, length);
            // AddPlatte hands the new sheet back through the ref argument, and its setters change
            // what save writes out.
            platten.AddPlatte("P2", ref platte);
            platte.put_Thickness(18.5);
            platte.put_MatterName("##%Holz%Buche");
            platten.save();

            // A new instance reads the saved file, so the checks below test what reached disk.
            platten = new XPlatten();
            platten.GetPlatteByName("P2", ref platte);
            double thickness = 0;
            string matter = "";
            platte.get_Thickness(ref thickness);
            platte.get_MatterName(ref matter);
            Assert.Equal(18.5, thickness);
            Assert.Equal("##%Holz%Buche", matter);
            Assert.True(Exists("L1", 1));
            // The TYPE 12 section is checked as raw text because no collection loads it.
            Assert.Contains("TYPE\t12", env.Read("group/top_stocks.def"));
        }

        [Fact]
        public void LongPartsAddSaveAndReload()
        {
            Stocks(Section("L1", 1));
            XLangteile langteile = new XLangteile();
            XLangteil langteil = null;
            langteile.AddLangteil("L2", ref langteil);
            langteil.put_Length(2000);
            langteil.put_Info1("Leiste");
            langteile.save();

            new XLangteile().GetLangteilByName("L2", ref langteil);
            double length = 0;
            string designation = "";
            langteil.get_Length(ref length);
            langteil.get_Info1(ref designation);
            Assert.Equal(2000, length);
            Assert.Equal("Leiste", designation);
            // The existing L1 must still be present after the long-part save rewrote the file.
            Assert.True(Exists("L1", 1));
        }

        [Fact]
        public void SolidWoodAddSaveAndReload()
        {
            Stocks(Section("M1", 3));
            XMassivhoelzer massivhoelzer = new XMassivhoelzer();
            XMassivholz massivholz = null;
            massivhoelzer.AddMassivholz("M2", ref massivholz);
            massivholz.put_Width(120.25);
            massivhoelzer.save();

            new XMassivhoelzer().GetMassivholzByName("M2", ref massivholz);
            double width = 0, length = 0;
            massivholz.get_Width(ref width);
            massivholz.get_Length(ref length);
            Assert.Equal(120.25, width);
            // Not set: the default of a new solid wood.
            Assert.Equal(10, length);
            Assert.True(Exists("M1", 3));
        }

        [Fact]
        public void FittingsAddSaveAndReload()
        {
            Stocks(Section("B1", 0));
            XBeschlaege beschlaege = new XBeschlaege();
            XBeschlag beschlag = null;
            beschlaege.AddBeschlag("B2", ref beschlag);
            beschlag.put_Info1("Topfband");
            beschlaege.save();

            new XBeschlaege().GetBeschlagByName("B2", ref beschlag);
            string designation = "";
            beschlag.get_Info1(ref designation);
            Assert.Equal("Topfband", designation);
            Assert.True(Exists("B1", 0));
        }

        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        [InlineData(2)]
        [InlineData(3)]
        public void AnUnterminatedLastSectionSurvivesSavesBySheetsAndSolidWood(int inType)
        {
            // LAST is the final, unterminated section, and it is tried with each of the four
            // types, including those of the two collections that save.
            Stocks(Section("P1", 2), Section("LAST", inType));
            Assert.True(Exists("LAST", inType));
            // Both saves are made without changes, so they only rewrite what they loaded.
            new XPlatten().save();
            new XMassivhoelzer().save();
            Assert.True(Exists("LAST", inType));
            // P1 is checked as well, so a save must not merge it with or lose it to the following
            // section.
            Assert.True(Exists("P1", 2));
        }
    }
}
