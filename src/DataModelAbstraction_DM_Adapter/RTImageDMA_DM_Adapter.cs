/*
 * Presents a DM.IRTImage as an IRTImageDMA by forwarding each getter to the wrapped image at call
 * time, with no values copied. The constructor does no checks, so a null image fails on the first
 * getter, and every setter throws NotImplementedException.
 */
using System;

namespace DataModelAbstraction_DM_Adapter
{
    public class RTImageDMA_DM_Adapter : DataModelAbstraction.IRTImageDMA
    {
        private DM.IRTImage mRTImage;

        /// <summary>
        /// The image reference is kept as given; the adapter never replaces it.
        /// </summary>
        public RTImageDMA_DM_Adapter(DM.IRTImage _rtimage)
        {
            mRTImage = _rtimage;
        }

        /// <summary>
        /// ID and ObjectID both return the image's ObjectID and throw NullReferenceException rather
        /// than returning 0 when it has none.
        /// </summary>
        public long ID
        {
            get
            {
                if (mRTImage.ObjectID.HasValue)
                {
                    return mRTImage.ObjectID.Value;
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
                if (mRTImage.ObjectID.HasValue)
                {
                    return mRTImage.ObjectID.Value;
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

        /// <summary>
        /// Description, label and type strings pass through unchanged, null included.
        /// </summary>
        public string RTImageDescription
        {
            get
            {
                return mRTImage.RTImageDescription;
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public string RTImageLabel
        {
            get
            {
                return mRTImage.RTImageLabel;
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public string RTImageType
        {
            get
            {
                return mRTImage.RTImageType;
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public DateTime? CreationDateTime
        {
            get
            {
                // Nullable, so an image without a creation time yields null instead of throwing.
                return mRTImage.CreationDateTime;
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// The isocenter comes as three separate nullable coordinates read straight from the image,
        /// with no grouping or conversion.
        /// </summary>
        public double? IsocenterPositionX
        {
            get
            {
                return mRTImage.IsocenterPositionX;
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public double? IsocenterPositionY
        {
            get
            {
                return mRTImage.IsocenterPositionY;
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public double? IsocenterPositionZ
        {
            get
            {
                return mRTImage.IsocenterPositionZ;
            }
            set
            {
                throw new NotImplementedException();
            }
        }
    }
}
