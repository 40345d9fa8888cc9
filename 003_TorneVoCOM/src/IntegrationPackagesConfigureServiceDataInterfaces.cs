/*
 * Selects which data object GetDataInterface creates. The numbers go to COM unchanged and are
 * declared out of numeric order, so renumbering would pick a different object.
 */
namespace TorneVoCOM
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;

    [Guid("3968930D-3E71-4259-91F6-2984AE93BC34")]
    public enum IntegrationPackagesConfigureServiceDataInterfaces
    {
        ipcsIntegrationPackageConfigure = 0,
        ipcsIntegrationPackageParams = 2,
        ipcsIntegrationPackagesParams = 1
    }
}
