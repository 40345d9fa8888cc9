/*
 * Picks the object that ProjectsServiceClass.GetDataInterface returns. The values are implicit:
 * psProject is 0, psProjectsParams is 1 and psProjectParams is 2.
 */
namespace TorneVoCOM
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;

    [Guid("8521AC07-1CE9-4CDD-BE0F-24904534E508")]
    public enum ProjectsServiceDataInterfaces
    {
        psProject,
        psProjectsParams,
        psProjectParams
    }
}
