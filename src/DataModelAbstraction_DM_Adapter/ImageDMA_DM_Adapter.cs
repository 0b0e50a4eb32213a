/*
 * Presents a DM.IImage as an IImageDMA by reading the wrapped image on each getter call, with no
 * copies kept. Position, row orientation and column orientation are split into separate X, Y and Z
 * values, and the frame of reference is reduced to its ObjectID. The constructor does no checks,
 * and every setter throws NotImplementedException.
 */
using System;

namespace DataModelAbstraction_DM_Adapter
{
    public class ImageDMA_DM_Adapter: DataModelAbstraction.IImageDMA
    {
        private DM.IImage mImage;

        public ImageDMA_DM_Adapter(DM.IImage _image)
        {
            mImage = _image;
        }

        /// <summary>
        /// ID and ObjectID both return the image's ObjectID and throw NullReferenceException when
        /// it has none.
        /// </summary>
        public long ID
        {
            get
            {
                if (mImage.ObjectID.HasValue)
                {
                    return mImage.ObjectID.Value;
                }
                else
                {
                    throw new NullReferenceException();
                }
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public long ObjectID
        {
            get
            {
                if (mImage.ObjectID.HasValue)
                {
                    return mImage.ObjectID.Value;
                }
                else
                {
                    throw new NullReferenceException();
                }
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public int? ImgColumns
        {
            // Column and row counts pass through as nullable values, so a missing count stays
            // null.
            get { return mImage.Colums; }
            set { throw new NotImplementedException(); }
        }

        public int? ImgRows
        {
            get { return mImage.Rows; }
            set { throw new NotImplementedException(); }
        }

        public long? FORID
        {
            // A missing frame of reference yields null through ?. rather than an exception.
            get { return mImage.FOR?.ObjectID; }
            set { throw new NotImplementedException(); }
        }

        public double? PositionX
        {
            // Position is read without ?., so a null Position throws NullReferenceException;
            // OrientationRow and OrientationColumn behave the same way.
            get { return mImage.Position.X; }
            set { throw new NotImplementedException(); }
        }

        public double? PositionY
        {
            get { return mImage.Position.Y; }
            set { throw new NotImplementedException(); }
        }

        public double? PositionZ
        {
            get { return mImage.Position.Z; }
            set { throw new NotImplementedException(); }
        }

        public double? RowX
        {
            // Row values come from OrientationRow and Column values from OrientationColumn, each
            // component passed through unchanged.
            get { return mImage.OrientationRow.X; }
            set { throw new NotImplementedException(); }
        }

        public double? RowY
        {
            get { return mImage.OrientationRow.Y; }
            set { throw new NotImplementedException(); }
        }

        public double? RowZ
        {
            get { return mImage.OrientationRow.Z; }
            set { throw new NotImplementedException(); }
        }

        public double? ColumnX
        {
            get { return mImage.OrientationColumn.X; }
            set { throw new NotImplementedException(); }
        }

        public double? ColumnY
        {
            get { return mImage.OrientationColumn.Y; }
            set { throw new NotImplementedException(); }
        }

        public double? ColumnZ
        {
            get { return mImage.OrientationColumn.Z; }
            set { throw new NotImplementedException(); }
        }

        public double? PixelSpacingX
        {
            // X maps to the image's PixelSpacingRow and Y to PixelSpacingColumn; swapping them
            // would exchange the two spacings callers see.
            get { return mImage.PixelSpacingRow; }
            set { throw new NotImplementedException(); }
        }

        public double? PixelSpacingY
        {
            get { return mImage.PixelSpacingColumn; }
            set { throw new NotImplementedException(); }
        }

        public double? SliceLocation
        {
            // Slice location and thickness pass through without conversion, nulls included.
            get { return mImage.SliceLocation; }
            set { throw new NotImplementedException(); }
        }

        public double? SliceThickness
        {
            get { return mImage.SliceThickness; }
            set { throw new NotImplementedException(); }
        }

        public DateTime? CreationDateTime
        {
            get { return mImage.CreationDateTime; }
            set { throw new NotImplementedException(); }
        }
    }
}
