/*
 * A plain managed record of a field's name, type and width, with a readable ToString. It holds no
 * native resources.
 */
using System;
using System.Runtime;
using System.Globalization;

namespace ZalveTia.Data
{
    public class BELMEVANFieldDefn
    {
        #region profile members

        private string m_strName;
        /// <summary>
        /// Gets or sets the name of the field definition.
        /// </summary>
        public string Name
        {
            get { return m_strName; }
            set { m_strName = value; }
        }


        private int m_nWidth;
        /// <summary>
        /// Gets or sets the field width.
        /// </summary>
        public int Width
        {
            get { return m_nWidth; }
            set { m_nWidth = value; }
        }

        private EnumFieldType m_enType;
        /// <summary>
        /// Gets or sets the type of field  
        /// </summary>
        public EnumFieldType Type
        {
            get { return m_enType; }
            set { m_enType = value; }
        }


        #endregion


        #region constructions

        /// <summary>
        /// Stores the arguments as given, with no validation of name or width.
        /// </summary>
        public BELMEVANFieldDefn(string name, EnumFieldType eType, int width)
        {
            m_strName = name;
            m_nWidth = width;
            m_enType = eType;
        }

        /// <summary>
        /// Defaults are an empty name, EnumFieldType.None and width 0.
        /// </summary>
        public BELMEVANFieldDefn()
        {
            this.m_strName = "";
            this.m_enType = EnumFieldType.None;
            this.m_nWidth = 0;
        }

        #endregion

        
        #region methods

        public override string ToString()
        {
            // Formats with the current culture. A default-constructed instance gives
            // "{Name=,Type=None,Width=0}". A null name shows as nothing after "Name=", because
            // string concatenation treats null as empty.
            string strResult = ((("{Name=" + this.m_strName) + ",Type=") + this.m_enType.ToString(CultureInfo.CurrentCulture)) + ",Width=" + this.m_nWidth.ToString(CultureInfo.CurrentCulture) + "}";

            GC.KeepAlive(this);
            return strResult;
        }

        #endregion

    }
}
