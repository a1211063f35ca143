/*
 * Holds the settings of one material: names, matter and coating flags, density, refraction angle,
 * grain orientation, an obsolete flag, texture and pattern references, and texture scale and
 * rotation values. Each value has a get_ method that writes into a ref parameter and a put_ method
 * that stores the argument as given. Nothing here checks ranges or combinations. XFamily fills
 * Name and FullName when it creates a material, and XLangteil copies FullName into the material
 * and coating names it writes to its catalogue sections.
 */
using System;
using System.Runtime.InteropServices;

namespace NORVARIX
{
    [Guid("56A51595-9EFB-40C4-84D6-CD0EA2E1CEA4")]
    [ClassInterface(ClassInterfaceType.None)]
    public class XMaterial : _XMaterial
    {
        /// <summary>
        /// XFamily.AddMaterial sets this to the family path plus the name, with no separator;
        /// XLangteil's putref_ setters copy it.
        /// </summary>
        private string m_FullName = "";
        /// <summary>
        /// The value XFamily's name lookups compare against, case-sensitively.
        /// </summary>
        private string m_Name = "";
        /// <summary>
        /// Matter and coating are independent flags: a new material is matter only, and nothing
        /// keeps the two exclusive.
        /// </summary>
        private bool m_Matter = true;
        private bool m_Coating = false;
        private double m_Density = 0.0;
        private double m_RefractionAngle = 0.0;
        private bool m_GrainOrientation = false;
        private bool m_Obsolete = false;
        /// <summary>
        /// These texture and pattern strings start as the text "NONE" rather than empty, so callers
        /// testing for "" will not see an unset value.
        /// </summary>
        private string m_Texture = "NONE";
        private string m_Pattern = "6";
        private string m_PatternTopPath = "NONE";
        private string m_PatternUserName = "NONE";
        /// <summary>
        /// Both texture scales start at 0.05 and are stored unchanged by their setters.
        /// </summary>
        private double m_TexParamPosUScl = 0.05;
        private double m_TexParamPosVScl = 0.05;
        private double m_BumpTextParamPosRot = 0.0;
        private double m_TextParamPosRot = 0.0;

        public XMaterial()
        {
        }

        public void get_FullName(ref string ioValue)
        {
            ioValue = m_FullName;
        }

        public void put_FullName(string inValue)
        {
            m_FullName = inValue;
        }

        public void get_Name(ref string ioValue)
        {
            ioValue = m_Name;
        }

        public void put_Name(string inValue)
        {
            m_Name = inValue;
        }

        public void get_Matter(ref bool ioValue)
        {
            ioValue = m_Matter;
        }

        public void put_Matter(bool inValue)
        {
            m_Matter = inValue;
        }

        public void get_Coating(ref bool ioValue)
        {
            ioValue = m_Coating;
        }

        public void put_Coating(bool inValue)
        {
            m_Coating = inValue;
        }

        public void get_Density(ref double ioValue)
        {
            ioValue = m_Density;
        }

        public void put_Density(double inValue)
        {
            m_Density = inValue;
        }

        public void get_RefractionAngle(ref double ioValue)
        {
            ioValue = m_RefractionAngle;
        }

        public void put_RefractionAngle(double inValue)
        {
            m_RefractionAngle = inValue;
        }

        public void get_GrainOrientation(ref bool ioValue)
        {
            ioValue = m_GrainOrientation;
        }

        public void put_GrainOrientation(bool inValue)
        {
            m_GrainOrientation = inValue;
        }

        public void get_Obsolete(ref bool ioValue)
        {
            ioValue = m_Obsolete;
        }

        public void put_Obsolete(bool inValue)
        {
            m_Obsolete = inValue;
        }

        public void get_Texture(ref string ioValue)
        {
            ioValue = m_Texture;
        }

        public void put_Texture(string inValue)
        {
            m_Texture = inValue;
        }

        public void get_Pattern(ref string ioValue)
        {
            ioValue = m_Pattern;
        }

        public void put_Pattern(string inValue)
        {
            m_Pattern = inValue;
        }

        public void get_PatternTopPath(ref string ioValue)
        {
            ioValue = m_PatternTopPath;
        }

        public void put_PatternTopPath(string inValue)
        {
            m_PatternTopPath = inValue;
        }

        public void get_PatternUserName(ref string ioValue)
        {
            ioValue = m_PatternUserName;
        }

        public void put_PatternUserName(string inValue)
        {
            m_PatternUserName = inValue;
        }

        public void get_TexParamPosUScl(ref double ioValue)
        {
            ioValue = m_TexParamPosUScl;
        }

        public void put_TexParamPosUScl(double inValue)
        {
            m_TexParamPosUScl = inValue;
        }

        public void get_TexParamPosVScl(ref double ioValue)
        {
            ioValue = m_TexParamPosVScl;
        }

        public void put_TexParamPosVScl(double inValue)
        {
            m_TexParamPosVScl = inValue;
        }

        public void get_BumpTextParamPosRot(ref double ioValue)
        {
            ioValue = m_BumpTextParamPosRot;
        }

        public void put_BumpTextParamPosRot(double inValue)
        {
            m_BumpTextParamPosRot = inValue;
        }

        public void get_TextParamPosRot(ref double ioValue)
        {
            ioValue = m_TextParamPosRot;
        }

        public void put_TextParamPosRot(double inValue)
        {
            m_TextParamPosRot = inValue;
        }
    }
}
