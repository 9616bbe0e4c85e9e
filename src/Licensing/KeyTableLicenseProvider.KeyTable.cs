using System;
using System.ComponentModel;
using System.IO;

namespace Licensing
{
    /// <summary>
    /// Grants a licence only to a type whose key, as saved in the licence context, is that type's
    /// entry in the key table: KeyTable.txt beside this assembly, one "type full name=key" a line.
    /// </summary>
    partial class KeyTableLicenseProvider
    {
        public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
        {
            string key = context.GetSavedLicenseKey(type, null);
            string table = Path.Combine(Path.GetDirectoryName(typeof(KeyTableLicenseProvider).Assembly.Location), "KeyTable.txt");
            if (key != null && File.Exists(table) && Array.IndexOf(File.ReadAllLines(table), type.FullName + "=" + key) >= 0)
            {
                return new KeyTableLicense(key);
            }
            if (allowExceptions)
            {
                throw new LicenseException(type);
            }
            return null;
        }

        private class KeyTableLicense : License
        {
            private readonly string key;

            public KeyTableLicense(string key)
            {
                this.key = key;
            }

            public override string LicenseKey
            {
                get { return key; }
            }

            public override void Dispose()
            {
            }
        }
    }
}
