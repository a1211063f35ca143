using System;
using System.Runtime.InteropServices;

namespace NORVARIX
{
    /// <summary>
    /// One texture of top.tex, a line KEY, tab, URI. The key is the texture's family path and
    /// name behind "##%", for example "##%Holz%Eiche".
    /// </summary>
    [Guid("7D887437-DAED-4763-8E09-013D7892532D")]
    [ClassInterface(ClassInterfaceType.None)]
    public class XTexture : _XTexture
    {
        private string m_Key = "";
        private string m_Uri = "";
        private string m_Name = "";

        public XTexture()
        {
        }

        /// <summary>
        /// Reads a line as GetLine writes it. The name is the text after the key's last '%'.
        /// </summary>
        public XTexture(string inLine)
        {
            string[] fields = inLine.Split('\t');
            m_Key = fields[0];
            m_Uri = fields[1];
            m_Name = m_Key.Substring(m_Key.LastIndexOf('%') + 1);
        }

        public void get_Key(ref string value)
        {
            value = m_Key;
        }

        public void put_Key(string value)
        {
            m_Key = value;
        }

        public void get_Uri(ref string value)
        {
            value = m_Uri;
        }

        public void put_Uri(string value)
        {
            m_Uri = value;
        }

        public void get_Name(ref string value)
        {
            value = m_Name;
        }

        public void put_Name(string value)
        {
            m_Name = value;
        }

        public string GetLine()
        {
            return m_Key + "\t" + m_Uri;
        }
    }
}
