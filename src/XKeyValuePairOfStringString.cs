/*
 * Holds a string key and a string value, set by the constructor and read either through the
 * properties or through the ref-parameter getters. Only the properties can replace them later.
 */
using System;
using System.Runtime.InteropServices;

namespace NORVARIX
{
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("28AD171C-C36C-485B-AE80-E760958C771C")]
    public class XKeyValuePairOfStringString : _XKeyValuePairOfStringString
    {
        private string m_Key = "";
        private string m_Value = "";
        public string Key
        {
            get { return m_Key; }
            set { m_Key = value; }
        }
        public string Value
        {
            get { return m_Value; }
            set { m_Value = value; }
        }

        /// <summary>
        /// Arguments are stored as given, so a null passed here replaces the empty-string defaults.
        /// </summary>
        public XKeyValuePairOfStringString(string inKey, string inValue)
        {
            this.m_Key = inKey;
            this.m_Value = inValue;
        }

        public void get_Key(ref string ioKey)
        {
            ioKey = m_Key;
        }

        public void get_Value(ref string ioValue)
        {
            ioValue = m_Value;
        }
    }
}
