/*
 * Tests for how XSettings finds the CAD version, its home, group and config folders, and each
 * catalogue file. Each test sets up a CadEnvironment, writes files into its folders and then
 * builds a new XSettings, whose properties are read right after construction. The tests show that
 * group is searched before config. They also show that the newest registered version whose key has
 * TOPCONFIG is chosen, unless NORVARIX_TOPSOLID_VERSION names a version. The CNC interface comes
 * from topzwoo.cfg, and the user property blocks come from top.prd.
 */
using System;
using System.IO;
using System.Linq;
using Microsoft.Win32;
using Xunit;

namespace NORVARIX.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void ResolvesTheEnvironmentAndEachCatalogueFileGroupBeforeConfig()
        {
            // A CadEnvironment built without arguments is expected to be version v617, as the
            // asserts on home and TOPVERSION show.
            CadEnvironment env = new CadEnvironment();
            // The same file is written to both group and config, and the group copy is expected to
            // win.
            env.Write("group/top_stocks.def", "");
            env.Write("config/top_stocks.def", "");
            // top.tex exists only in config, so the lookup is expected to fall back to it.
            env.Write("config/top.tex", "");
            env.Write("config/v617/topzwoo.cfg", "");

            XSettings settings = new XSettings();
            string home = "", group = "", config = "";
            // The getters fill a ref argument instead of returning a value.
            settings.get_TOPHOME(ref home);
            settings.get_TOPGROUP(ref group);
            settings.get_TOPCONFIG(ref config);

            Assert.Equal(Path.Combine(env.Root, "home", "v617"), home);
            Assert.Equal(env.Group, group);
            Assert.Equal(env.Config, config);
            Assert.Equal("v617", settings.TOPVERSION);
            Assert.Equal(Path.Combine(env.Group, "top_stocks.def"), settings.top_stocks_def);
            Assert.Equal(Path.Combine(env.Config, "top.tex"), settings.top_tex);
            Assert.Equal(Path.Combine(env.Config, "v617", "topzwoo.cfg"), settings.topzwoo_cfg);
            // Found nowhere: the group folder's path.
            Assert.Equal(Path.Combine(env.Group, "v617", "Edge-Laminate.cfg"), settings.edge_laminate_cfg);
            // top.cfg is not written either, yet its expected path is in config, unlike the edge
            // laminate path above.
            Assert.Equal(Path.Combine(env.Config, "top.cfg"), settings.top_cfg);
            // A missing material catalogue is created, empty, in the group folder.
            Assert.Equal(Path.Combine(env.Group, "topmaterials.xml"), settings.topmaterials_xml);
            // Only the version element of the created catalogue is checked.
            Assert.Contains("<Version>616200</Version>", File.ReadAllText(settings.topmaterials_xml));
        }

        [Fact]
        public void TakesTheNewestUsableVersionUnlessOneIsNamed()
        {
            CadEnvironment env = new CadEnvironment("v617");
            // This registers a second, newer version that shares the group and config folders.
            CadEnvironment.Register("v620", Path.Combine(env.Root, "home", "v620"), env.Group, env.Config);
            // A key without TOPCONFIG does not count.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(CadEnvironment.Key + @"v626\Environment"))
                key.SetValue("TOPGROUP", env.Group);

            // v626 is skipped for lacking TOPCONFIG, so v620 beats v617 as the newest usable key.
            Assert.Equal("v620", new XSettings().TOPVERSION);

            Environment.SetEnvironmentVariable("NORVARIX_TOPSOLID_VERSION", "v617");
            Assert.Equal("v617", new XSettings().TOPVERSION);

            // No usable key: no environment, and no catalogue path.
            Environment.SetEnvironmentVariable("NORVARIX_TOPSOLID_VERSION", "v626");
            // Naming an unusable version does not fall back to another key, so every derived value
            // stays empty.
            XSettings none = new XSettings();
            Assert.Equal("", none.TOPVERSION);
            Assert.Equal("", none.topmaterials_xml);
        }

        [Fact]
        public void EdgeLaminateFileOnlyFromV617On()
        {
            // In a v616 environment the edge laminate path is empty, not a fallback path.
            new CadEnvironment("v616");
            Assert.Equal("", new XSettings().edge_laminate_cfg);
        }

        [Fact]
        public void ReadsTheCncInterfaceAndTheUserPropertyBlocks()
        {
            CadEnvironment env = new CadEnvironment();
            // Each line holds a key, a tab and a quoted path, and the asserts expect the quotes to
            // be removed.
            env.Write("group/v617/topzwoo.cfg", "ZX_ZWOO_CAM_MPR_PATH\t\"/cnc/mpr\"", "ZX_ZWOO_CAM_HOP_PATH\t\"/cnc/hop\"");
            // A block opens with "Name {" and closes with "}", and the "#" line is skipped.
            env.Write("config/top.prd", "# ignored", "Fertigung {", "KANTENBILD text", "OBERFLAECHE text", "}", "Kunde {", "KUNDENNR text", "}");

            XSettings settings = new XSettings();

            // HOP is read after MPR and wins.
            Assert.Equal("HOP", settings.CNC_INTERFACE);
            Assert.Equal("/cnc/hop", settings.CNC_PATH);
            // The extension is the interface name in lower case with a leading dot.
            Assert.Equal(".hop", settings.CNC_EXTENSION);
            // The blocks are keyed in the order they appear in the file.
            Assert.Equal(new[] { "Fertigung", "Kunde" }, settings.UserProps.Keys.ToArray());
            Assert.Equal(new[] { "KANTENBILD", "OBERFLAECHE" }, settings.UserProps["Fertigung"].Select(x => x.Key).ToArray());
        }
    }
}
