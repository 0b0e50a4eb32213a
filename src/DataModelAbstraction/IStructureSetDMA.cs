/*
 * A structure set row that carries two separate nullable timestamps: the object's creation time
 * and the structure set's own date.
 */
using System;

namespace DataModelAbstraction
{
    /// <summary>
    /// A complete structure set row.
    /// </summary>
    public interface IStructureSetDMA
    {
        long ID { get; set; }
        long ObjectID { get; set; }
        DateTime? CreationDateTime { get; set; }
        DateTime? StructureSetCreationDateTime { get; set; }
        string Description { get; set; }
        string Name { get; set; }
    }
}
