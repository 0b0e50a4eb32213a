/*
 * Captures the IDs of an RT image and of its plan once, at construction, so later reads of
 * RTImageID and StubPlanID return those stored values without touching the wrapped image again.
 */
using System;
using DataModelAbstraction;

#pragma warning disable CS1591 // Нет комментария XML для открытого видимого типа или члена
namespace DataModelAbstraction_DM_Adapter
{
    public class RTImageStubPlanDMA_DM_Adapter : IRTImageStubPlanDMA
    {
        #region Interface IRTImageStubPlanDMA
        #region Interface IDBIntegratedObject
        public long ID => throw new NotImplementedException();

        public long RTImageID { get; private set; }

        public long StubPlanID { get; private set; }
        #endregion

        public RTImageStubPlanDMA_DM_Adapter(DM.IRTImage _rt_image) => Initialize(_rt_image);
        #endregion

        #region Private Methods
        private void Initialize(DM.IRTImage _rt_image)
        {
            // A null image or a null Plan is rejected before any ObjectID is read, so the reads
            // below never dereference null.
            if(_rt_image == null || _rt_image.Plan is null)
                throw new NullReferenceException();
            else
            {
                // ObjectID is nullable. A missing value aborts construction, so no instance is
                // ever returned holding the default ID of 0.
                if (_rt_image.ObjectID != null)
                    RTImageID = (long)_rt_image.ObjectID;
                else
                    throw new NullReferenceException();

                if (_rt_image.Plan.ObjectID != null)
                    StubPlanID = (long)_rt_image.Plan.ObjectID;
                else
                 throw new NullReferenceException();
            }
        }
        #endregion
    }
}
#pragma warning restore CS1591 // Нет комментария XML для открытого видимого типа или члена
