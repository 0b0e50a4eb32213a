/*
 * A flat dose grid row: position and column orientation are split into X, Y and Z numbers, and
 * summation type and units travel as integer codes.
 */
using System;

namespace DataModelAbstraction
{
    /// <summary>
    /// A complete dose grid row.
    /// </summary>
    public interface IDoseDMA
    {
        long ID { get; set; }
        long ObjectID { get; set; }
        long? FORID { get; set; }
        string DoseType { get; set; }
        string DoseComment { get; set; }
        int DoseSummationType { get; set; }
        DateTime? CreationDateTime { get; set; }
        /// <summary>
        /// Nullable, so a missing position stays null instead of becoming 0.
        /// </summary>
        double? PositionX { get; set; }
        double? PositionY { get; set; }
        double? PositionZ { get; set; }
        double? OrientationColumnX { get; set; }
        double? OrientationColumnY { get; set; }
        double? OrientationColumnZ { get; set; }
        int? Columns { get; set; }
        int? Rows { get; set; }
        double? PixelSpacingRow { get; set; }
        double? PixelSpacingColumn { get; set; }
        double? DoseGridScaling { get; set; }
        int Units { get; set; }
        int? NumberOfFrames { get; set; }
    }
}
