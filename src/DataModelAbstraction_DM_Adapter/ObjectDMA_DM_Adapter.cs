/*
 * Exposes any IObjectCommon through IObjectDMA by reading it on each call: its ObjectID, its
 * modality, and the ObjectIDs of its patient and series.
 */
using DM;
using System;

namespace DataModelAbstraction_DM_Adapter
{
    public class ObjectDMA_DM_Adapter : DataModelAbstraction.IObjectDMA
    {
        IObjectCommon mDataObject;

        public ObjectDMA_DM_Adapter(IObjectCommon _data_object)
        {
            mDataObject = _data_object;
        }

        public long ID
        {
            get
            {
                // A missing ObjectID throws NullReferenceException instead of returning 0.
                if (!mDataObject.ObjectID.HasValue)
                {
                    throw new NullReferenceException();
                }
                return mDataObject.ObjectID.Value;
            }
        }

        public string Modality
        {
            get
            {
                return mDataObject.Modality;
            }
        }

        public long? PatientID
        {
            get
            {
                // Patient is dereferenced without ?., so a null Patient throws, and SeriesID
                // behaves the same; a null ObjectID passes through as null.
                return mDataObject.Patient.ObjectID;
            }
        }

        public long? SeriesID
        {
            get
            {
                return mDataObject.Series.ObjectID;
            }
        }

    }
}
