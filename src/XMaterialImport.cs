/*
 * Hands out the catalogue collections. Each get_ creates a new object on every call, so two calls
 * give independent instances that each load their own data; XLangteile, for one, reads its file in
 * its constructor. The only state kept is the edge library name, which is read when get_Kanten
 * builds its XKanten, so put_KantenBibliotheksName must come before that call.
 * SchreibeKantenUndBelaegeInTopZWoo merges configuration files on its own and uses no other
 * member.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;


namespace NORVARIX
{
    [Guid("D37508B8-88C1-4FDE-80B7-64B280C22977")]
    public class XMaterialImport : _XMaterialImport
    {
        private string m_KantenBibliotheksName = "";

        public void get_Materials(ref XMaterials ioMaterials)
        {
            ioMaterials = new XMaterials();
        }

        public void get_Platten(ref XPlatten ioPlatten)
        {
            ioPlatten = new XPlatten();
        }

        public void get_Beschlaege(ref XBeschlaege ioBeschlaege)
        {
            ioBeschlaege = new XBeschlaege();
        }

        public void get_Langteile(ref XLangteile ioLangteile)
        {
            ioLangteile = new XLangteile();
        }

        public void get_Massivhoelzer(ref XMassivhoelzer ioMassivhoelzer)
        {
            ioMassivhoelzer = new XMassivhoelzer();
        }

        public void get_Belaege(ref XBelaege ioBelaege)
        {
            ioBelaege = new XBelaege();
        }

        public void get_Kanten(ref XKanten ioKanten)
        {
            ioKanten = new XKanten(m_KantenBibliotheksName);
        }

        public void get_Textures(ref XTextures ioTextures)
        {
            ioTextures = new XTextures();
        }

        /// <summary>
        /// From v617 on XKanten and XBelaege keep edges and laminates in Edge-Laminate.cfg. This
        /// writes them into topzwoo.cfg as well: its other lines stay in order, and its edge and
        /// laminate lines are replaced by those of Edge-Laminate.cfg, after them. Before v617
        /// they already live in topzwoo.cfg and nothing changes.
        /// </summary>
        public void SchreibeKantenUndBelaegeInTopZWoo()
        {
            XSettings settings = new XSettings();
            // An empty path returns before anything is read or written.
            if (String.IsNullOrEmpty(settings.edge_laminate_cfg))
                return;
            List<String> lines = new List<String>();
            // If topzwoo.cfg is missing, the result holds only the edge and laminate lines. If
            // Edge-Laminate.cfg is missing, topzwoo.cfg loses its edge and laminate lines and gets
            // none back. Either way the file is written.
            if (File.Exists(settings.topzwoo_cfg))
                lines.AddRange(File.ReadAllLines(settings.topzwoo_cfg, Encoding.Default).Where(x => !IsKanteOderBelag(x)));
            if (File.Exists(settings.edge_laminate_cfg))
                lines.AddRange(File.ReadAllLines(settings.edge_laminate_cfg, Encoding.Default).Where(IsKanteOderBelag));
            File.WriteAllLines(settings.topzwoo_cfg, lines, Encoding.Default);
        }

        /// <summary>
        /// A prefix test, so any line starting with one of the two keys counts, including longer
        /// keys that share the prefix.
        /// </summary>
        private static bool IsKanteOderBelag(String inLine)
        {
            return inLine.StartsWith("ZWOO_EDGE_ASSOC") || inLine.StartsWith("ZWOO_LAMINATE_ASSOC");
        }

        public void get_KantenBibliotheksName(ref string ioName)
        {
            ioName = m_KantenBibliotheksName;
        }

        public void put_KantenBibliotheksName(string inName)
        {
            m_KantenBibliotheksName = inName;
        }
    }
}
