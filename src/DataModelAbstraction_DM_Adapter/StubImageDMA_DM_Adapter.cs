using DataModelAbstraction;
using System;

#pragma warning disable CS1591 // Нет комментария XML для открытого видимого типа или члена
namespace DataModelAbstraction_DM_Adapter
{
    /// <summary>
    /// Stub image: a record in the NotSet state, which the adapter treats as stub.
    /// </summary>
    internal class StubImageDMA_DM_Adapter : IStubImageDMA
    {
        #region Interface IStubImageDMA
        /// <summary>
        /// The ID and the SOP instance UID are copied in the constructor, so later changes to the
        /// wrapped image are not reflected.
        /// </summary>
        private long mID;
        private string mSOPInstanceUID;
        public long ID
        {
            get => mID;
            set => throw new NotImplementedException();
        }
        public string SOPInstanceUID
        {
            get => mSOPInstanceUID;
            set => throw new NotImplementedException();
        }
        #endregion

        public StubImageDMA_DM_Adapter(DM.IImage _image) => Initialize(_image);

        #region Private Methods
        private void Initialize(DM.IImage _image)
        {
            if (_image == null)
                throw new NullReferenceException();

            // Only NotSet is accepted. A fully Complete image is rejected as NotSupported, so a
            // real image cannot be treated as a stub.
            if (_image?.CompletenessStateInterface?.CompletenessState is null ||
                _image.CompletenessStateInterface.CompletenessState != DM.CompletenessStateType.NotSet)
                throw new NotSupportedException();

            if (_image.ObjectID != null)
                mID = (long)_image.ObjectID;
            else
                throw new NullReferenceException();

            mSOPInstanceUID = _image.SOPInstanceUID;
        }
        #endregion
    }
}
#pragma warning restore CS1591 // Нет комментария XML для открытого видимого типа или члена
