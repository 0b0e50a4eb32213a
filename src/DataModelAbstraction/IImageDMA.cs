/*
 * A flat image slice row: position, row and column vectors are split into X, Y and Z numbers, so
 * no vector type is needed.
 */
using System;

namespace DataModelAbstraction
{
    /// <summary>
    /// A complete image slice row.
    /// </summary>
    public interface IImageDMA
    {
        /// <summary>
        /// ID and ObjectID are the only values here that cannot be null.
        /// </summary>
        long ID { get; set; }
        long ObjectID { get; set; }
        int? ImgColumns { get; set; }
        int? ImgRows { get; set; }
        long? FORID { get; set; }
        double? PositionX { get; set; }
        double? PositionY { get; set; }
        double? PositionZ { get; set; }
        double? RowX { get; set; }
        double? RowY { get; set; }
        double? RowZ { get; set; }
        double? ColumnX { get; set; }
        double? ColumnY { get; set; }
        double? ColumnZ { get; set; }
        double? PixelSpacingX { get; set; }
        double? PixelSpacingY { get; set; }
        double? SliceLocation { get; set; }
        double? SliceThickness { get; set; }
        DateTime? CreationDateTime { get; set; }
    }
}
