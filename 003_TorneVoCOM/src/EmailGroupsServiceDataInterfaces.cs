/*
 * Lists the three object kinds that EmailGroupsServiceClass.GetDataInterface can return, selected
 * by integer value.
 */
namespace TorneVoCOM
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("00AF8737-C489-475C-BEEF-B7AD74D1DDA3")]
    public enum EmailGroupsServiceDataInterfaces
    {
        /// <summary>
        /// The members have implicit values 0, 1 and 2 in declaration order. Reordering them would
        /// change the number sent to the COM server.
        /// </summary>
        egsEmailGroup,
        egsEmailGroupParamsCollection,
        egsEmailGroupParams
    }
}
