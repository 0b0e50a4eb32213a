/*
 * A series row; SeriesNumber and SeriesDateTime are nullable, so a series without them still fits.
 */
using System;

namespace DataModelAbstraction
{
    /// <summary>
    /// A series row.
    /// </summary>
    public interface ISeriesDMA
    {
        long ID { get; set; }
        string SeriesInstanceUID { get; set; }
        long? SeriesNumber { get; set; }
        string Description { get; set; }
        string Name { get; set; }
        DateTime? SeriesDateTime { get; set; }
    }
}
