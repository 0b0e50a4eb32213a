/*
 * A flat RT image row with the isocenter given as three separate nullable coordinates.
 */
using System;

namespace DataModelAbstraction
{
    /// <summary>
    /// A complete RT image row.
    /// </summary>
    public interface IRTImageDMA
    {
        /// <summary>
        /// ID and ObjectID are the only value-type fields that cannot be null.
        /// </summary>
        long ID { get; set; }
        long ObjectID { get; set; }
        string RTImageDescription { get; set; }
        string RTImageLabel { get; set; }
        string RTImageType { get; set; }
        DateTime? CreationDateTime { get; set; }
        double? IsocenterPositionX { get; set; }
        double? IsocenterPositionY { get; set; }
        double? IsocenterPositionZ { get; set; }
    }
}
