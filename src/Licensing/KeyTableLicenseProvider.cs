using System.ComponentModel;


namespace Licensing
{
    partial class KeyTableLicenseProvider : LicenseProvider
    {
    }
}
