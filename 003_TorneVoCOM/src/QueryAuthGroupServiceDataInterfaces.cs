/*
 * Picks the object that QueryAuthGroupServiceClass.GetDataInterface returns. The values are
 * implicit and run from qagsQueryAuthGroupParams = 0 to qagsCategoryGroup = 4.
 */
namespace TorneVoCOM
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;

    [Guid("A6E1B09A-23A8-4EA8-9315-4F7DFF3F6320")]
    public enum QueryAuthGroupServiceDataInterfaces
    {
        qagsQueryAuthGroupParams,
        qagsQueryAuthGroupCollection,
        qagsQueryAuthGroup,
        qagsCategoryGroupCollection,
        qagsCategoryGroup
    }
}
