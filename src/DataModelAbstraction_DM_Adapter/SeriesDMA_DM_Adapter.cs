/*
 * Wraps a series object and forwards each property read to it on demand. Values therefore reflect
 * the wrapped series at the moment of the read, not a copy taken in the constructor.
 */
using System;
using DataModelAbstraction;

namespace DataModelAbstraction_DM_Adapter
{
    public class SeriesDMA_DM_Adapter : ISeriesDMA
    {
        /// <summary>
        /// Set once by the constructor, which does no null check; every getter dereferences it.
        /// </summary>
        private DM.ISeries mSeries;
        #region Interface ISeriesDMA
        public long ID
        {
            get
            {
                // The wrapped ObjectID is nullable. It is converted to a plain long, and a missing
                // value raises NullReferenceException, so callers never see a placeholder 0.
                if (mSeries.ObjectID != null)
                    return (long)mSeries.ObjectID;
                else
                    throw new NullReferenceException();
            }
            set => throw new NotImplementedException();
        }

        public string SeriesInstanceUID
        {
            get => mSeries.SeriesInstanceUID;
            set => throw new NotImplementedException();
        }

        public long? SeriesNumber
        {
            get => mSeries.SeriesNumber;
            set => throw new NotImplementedException();
        }

        public string Description
        {
            get => mSeries.Description;
            set => throw new NotImplementedException();
        }

        public string Name
        {
            get => mSeries.Name;
            set => throw new NotImplementedException();
        }

        public DateTime? SeriesDateTime
        {
            get => mSeries.SeriesDateTime;
            set => throw new NotImplementedException();
        }
        #endregion

        public SeriesDMA_DM_Adapter(DM.ISeries _series) => mSeries = _series;
    }
}
