/*
 * Acts as a client of the catalogue classes. Main creates one XMaterialImport and sets its edge
 * library name. It then asks the import for seven catalogue objects in turn and prints each one's
 * items to the console with a few of their fields. Every value comes from a get_ method that
 * writes into a ref argument, so each local gets a start value first. The material families and
 * the texture families are trees, which PrintFamily and PrintTextureFamily walk recursively,
 * indenting two more spaces per level.
 */
using System;
using System.Collections;
using NORVARIX;

/// <summary>
/// The part a COM client plays: it creates XMaterialImport and prints each catalogue that it
/// hands out, with a few fields each.
/// </summary>
class Program
{
    static void Main()
    {
        // The same import object supplies every catalogue below, so the edge library name set on
        // it next is in place before any catalogue is requested.
        XMaterialImport import = new XMaterialImport();
        import.put_KantenBibliotheksName("NORVARIX");
        // One ArrayList variable is shared by all the catalogue calls; each loop iterates whatever
        // the call just before it left in list.
        ArrayList list = null;

        XMaterials materials = null;
        import.get_Materials(ref materials);
        materials.get_Families(ref list);
        Console.WriteLine("Materialfamilien");
        foreach (XFamily family in list)
            PrintFamily(family, "  ");

        XPlatten platten = null;
        import.get_Platten(ref platten);
        platten.get_Platten(ref list);
        Console.WriteLine("Platten");
        foreach (XPlatte platte in list)
        {
            // C# requires a variable passed by ref to be assigned beforehand, which is why every
            // output local starts as "" or 0.
            string reference = "", matter = "";
            double length = 0, width = 0, thickness = 0;
            platte.get_Artikelnummer(ref reference);
            platte.get_Length(ref length);
            platte.get_Width(ref width);
            platte.get_Thickness(ref thickness);
            platte.get_MatterName(ref matter);
            Console.WriteLine("  {0}  {1} x {2} x {3}  {4}", reference, length, width, thickness, matter);
        }

        XLangteile langteile = null;
        import.get_Langteile(ref langteile);
        langteile.get_Langteile(ref list);
        Console.WriteLine("Langteile");
        foreach (XLangteil langteil in list)
        {
            string reference = "", designation = "";
            double length = 0;
            langteil.get_Artikelnummer(ref reference);
            langteil.get_Info1(ref designation);
            langteil.get_Length(ref length);
            Console.WriteLine("  {0}  {1}  Laenge {2}", reference, designation, length);
        }

        XMassivhoelzer massivhoelzer = null;
        import.get_Massivhoelzer(ref massivhoelzer);
        massivhoelzer.get_Massivhoelzer(ref list);
        Console.WriteLine("Massivhoelzer");
        foreach (XMassivholz massivholz in list)
        {
            string reference = "", matter = "";
            double thickness = 0;
            massivholz.get_Artikelnummer(ref reference);
            massivholz.get_Thickness(ref thickness);
            massivholz.get_MatterName(ref matter);
            Console.WriteLine("  {0}  Dicke {1}  {2}", reference, thickness, matter);
        }

        XBeschlaege beschlaege = null;
        import.get_Beschlaege(ref beschlaege);
        beschlaege.get_Beschlaege(ref list);
        Console.WriteLine("Beschlaege");
        foreach (XBeschlag beschlag in list)
        {
            string reference = "", designation = "";
            beschlag.get_Artikelnummer(ref reference);
            beschlag.get_Info1(ref designation);
            Console.WriteLine("  {0}  {1}", reference, designation);
        }

        XBelaege belaege = null;
        import.get_Belaege(ref belaege);
        belaege.get_Belaege(ref list);
        Console.WriteLine("Belaege");
        foreach (XBelag belag in list)
        {
            string reference = "", matter = "";
            double thickness = 0;
            belag.get_Artikelnummer(ref reference);
            belag.get_Dicke(ref thickness);
            belag.get_MatterName(ref matter);
            Console.WriteLine("  {0}  Dicke {1}  {2}", reference, thickness, matter);
        }

        XKanten kanten = null;
        import.get_Kanten(ref kanten);
        kanten.get_Kanten(ref list);
        Console.WriteLine("Kanten");
        foreach (XKante kante in list)
        {
            string code = "";
            double thickness = 0;
            // gerade is only a start value for the ref argument; the printed geometry is whatever
            // get_KantenGeometrie writes.
            XGeometrie geometrie = XGeometrie.gerade;
            int n = 0;
            kante.get_Kodifizierung(ref code);
            kante.get_Dicke(ref thickness);
            kante.get_KantenGeometrie(ref geometrie);
            // The heights of an edge are read by count and index rather than as a list: n from
            // KantenHoehenCount, then indices 0 to n - 1, so an edge with n = 0 prints no height
            // lines.
            kante.KantenHoehenCount(ref n);
            Console.WriteLine("  {0}  Dicke {1}  {2}", code, thickness, geometrie);
            for (int i = 0; i < n; i++)
            {
                XKantenHoehe hoehe = null;
                string article = "";
                double height = 0;
                kante.GetKantenHoeheByIndex(i, ref hoehe);
                hoehe.get_Hoehe(ref height);
                hoehe.get_Artikelnummer(ref article);
                Console.WriteLine("    Hoehe {0}  {1}", height, article);
            }
        }

        XTextures textures = null;
        import.get_Textures(ref textures);
        textures.get_TextureFamilies(ref list);
        Console.WriteLine("Texturen");
        foreach (XTextureFamily family in list)
            PrintTextureFamily(family, "  ");
    }

    /// <summary>
    /// Prints the family name at inIndent, its materials one step further in, then recurses into
    /// the sub-families with two more spaces; a root printed with "  " puts its materials at "    -
    /// " and its sub-families' names at "    ".
    /// </summary>
    static void PrintFamily(XFamily inFamily, string inIndent)
    {
        string name = "";
        ArrayList list = null;
        inFamily.get_Name(ref name);
        Console.WriteLine(inIndent + name);
        inFamily.get_Materials(ref list);
        foreach (XMaterial material in list)
        {
            string fullName = "";
            double density = 0;
            material.get_FullName(ref fullName);
            material.get_Density(ref density);
            Console.WriteLine("{0}  - {1}  Dichte {2}", inIndent, fullName, density);
        }
        // list is reused here: after the materials loop it is refilled with the sub-families, and
        // the materials are not read again.
        inFamily.get_Families(ref list);
        foreach (XFamily family in list)
            PrintFamily(family, inIndent + "  ");
    }

    /// <summary>
    /// Walks a texture family the same way PrintFamily walks a material family: name, then each
    /// texture's key and URI, then the sub-families two spaces deeper.
    /// </summary>
    static void PrintTextureFamily(XTextureFamily inFamily, string inIndent)
    {
        string name = "";
        ArrayList list = null;
        inFamily.get_Name(ref name);
        Console.WriteLine(inIndent + name);
        inFamily.get_Textures(ref list);
        foreach (XTexture texture in list)
        {
            string key = "", uri = "";
            texture.get_Key(ref key);
            texture.get_Uri(ref uri);
            Console.WriteLine("{0}  - {1}  {2}", inIndent, key, uri);
        }
        inFamily.get_TextureFamilies(ref list);
        foreach (XTextureFamily family in list)
            PrintTextureFamily(family, inIndent + "  ");
    }
}
