using System;
using System.Runtime.InteropServices;


namespace NORVARIX
{
    /// <summary>
    /// Entry object for the CAD system. Each getter builds a new collection object on every call,
    /// so changes made to one instance are not seen through another.
    /// </summary>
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

        /// <summary>
        /// The new XLangteile rereads the stock definition file.
        /// </summary>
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

        /// <summary>
        /// Passes the library name as it is at call time, so set it first.
        /// </summary>
        public void get_Kanten(ref XKanten ioKanten)
        {
            ioKanten = new XKanten(m_KantenBibliotheksName);
        }

        public void get_Textures(ref XTextures ioTextures)
        {
            ioTextures = new XTextures();
        }

        public void SchreibeKantenUndBelaegeInTopZWoo()
        {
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
