/*
 * Asks BELMEVANLicenseCheck for the licence type on every GetLicense call. Any type other than
 * None gives a licence whose key names the licensed type and the licence type. Otherwise the
 * caller's allowExceptions flag chooses between throwing and returning null.
 */
using System;
using System.ComponentModel;
using ZalveTia.Data;

namespace ZalveTia.Globe
{
    /// <summary>
    /// Grants a licence only when BELMEVANLicenseCheck reports one.
    /// </summary>
    public class BELMEVANDotNetLicenseProvider : LicenseProvider
    {
        public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
        {
            EnumLicType licType = BELMEVANLicenseCheck.GetLicType();
            if (licType != EnumLicType.None)
            {
                // The enum is appended by name. For example, a member X on type
                // ZalveTia.Globe.BELMEVANGlobeControl gives the key
                // ZalveTia.Globe.BELMEVANGlobeControl:X.
                return new BELMEVANDotNetLicense(type.FullName + ":" + licType);
            }
            if (allowExceptions)
            {
                throw instance == null ? new LicenseException(type) : new LicenseException(type, instance);
            }
            return null;
        }

        private class BELMEVANDotNetLicense : License
        {
            private readonly string m_key;

            public BELMEVANDotNetLicense(string key)
            {
                m_key = key;
            }

            public override string LicenseKey
            {
                get { return m_key; }
            }

            /// <summary>
            /// The licence holds only a string, so there is nothing to release.
            /// </summary>
            public override void Dispose()
            {
            }
        }
    }
}
