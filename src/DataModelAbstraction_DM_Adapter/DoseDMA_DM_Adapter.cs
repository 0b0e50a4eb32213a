/*
 * Presents a DM.IDose as an IDoseDMA by reading the wrapped dose on each getter call, with nothing
 * copied at construction. Enum-typed values are returned as integers, and the position and
 * column-orientation vectors are split into separate X, Y and Z values. The constructor does no
 * checks, so problems surface when a getter runs, and every setter throws NotImplementedException.
 */
using System;

namespace DataModelAbstraction_DM_Adapter
{
    public class DoseDMA_DM_Adapter : DataModelAbstraction.IDoseDMA
    {
        private DM.IDose mDose;

        /// <summary>
        /// Stores the dose unchecked; a null dose fails on the first getter call.
        /// </summary>
        public DoseDMA_DM_Adapter(DM.IDose _dose)
        {
            mDose = _dose;
        }

        /// <summary>
        /// ID and ObjectID both return the dose's ObjectID and throw NullReferenceException when it
        /// has none.
        /// </summary>
        public long ID
        {
            get
            {
                if (mDose.ObjectID.HasValue)
                {
                    return mDose.ObjectID.Value;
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
                if (mDose.ObjectID.HasValue)
                {
                    return mDose.ObjectID.Value;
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

        public long? FORID
        {
            // The ?. turns a missing frame of reference into a null FORID instead of an exception.
            get { return mDose.FOR?.ObjectID; }
            set { throw new NotImplementedException(); }
        }

        public string DoseType
        {
            get { return mDose.DoseType; }
            set { throw new NotImplementedException(); }
        }

        public string DoseComment
        {
            get { return mDose.DoseComment; }
            set { throw new NotImplementedException(); }
        }

        public int DoseSummationType
        {
            // The int is the enum's underlying value; Units is converted the same way.
            get { return ((Int32)mDose.DoseSummationType); }
            set { throw new NotImplementedException(); }
        }

        public DateTime? CreationDateTime
        {
            get { return mDose.CreationDateTime; }
            set { throw new NotImplementedException(); }
        }

        public double? PositionX
        {
            // Position is dereferenced without ?., so a null Position throws
            // NullReferenceException rather than giving null; the same holds for
            // OrientationColumn.
            get { return mDose.Position.X; }
            set { throw new NotImplementedException(); }
        }

        public double? PositionY
        {
            get { return mDose.Position.Y; }
            set { throw new NotImplementedException(); }
        }

        public double? PositionZ
        {
            get { return mDose.Position.Z; }
            set { throw new NotImplementedException(); }
        }

        public double? OrientationColumnX
        {
            get { return mDose.OrientationColumn.X; }
            set { throw new NotImplementedException(); }
        }

        public double? OrientationColumnY
        {
            get { return mDose.OrientationColumn.Y; }
            set { throw new NotImplementedException(); }
        }

        public double? OrientationColumnZ
        {
            get { return mDose.OrientationColumn.Z; }
            set { throw new NotImplementedException(); }
        }

        public int? Columns
        {
            get { return mDose.Colums; }
            set { throw new NotImplementedException(); }
        }

        public int? Rows
        {
            get { return mDose.Rows; }
            set { throw new NotImplementedException(); }
        }

        public double? PixelSpacingRow
        {
            // Row and column spacing map to the same-named dose members, unlike the image adapter,
            // which renames them X and Y.
            get { return mDose.PixelSpacingRow; }
            set { throw new NotImplementedException(); }
        }

        public double? PixelSpacingColumn
        {
            get { return mDose.PixelSpacingColumn; }
            set { throw new NotImplementedException(); }
        }

        public double? DoseGridScaling
        {
            // Passed through unchanged; a null in the source stays null here, as for Rows, Columns
            // and NumberOfFrames.
            get { return mDose.DoseGridScaling; }
            set { throw new NotImplementedException(); }
        }

        public int Units
        {
            get { return (int)mDose.Units; }
            set { throw new NotImplementedException(); }
        }

        public int? NumberOfFrames
        {
            get { return mDose.NumberOfFrames; }
            set { throw new NotImplementedException(); }
        }
    }
}
