/*
 * Links a structure set to an image by copying their two object IDs at construction. Unlike
 * StrSetRefImageDMA_DM_Adapter, it checks no completeness state, so an image in any state is
 * accepted as long as both objects and their ObjectIDs are present.
 */
using System;
using DataModelAbstraction;

#pragma warning disable CS1591 // Нет комментария XML для открытого видимого типа или члена
namespace DataModelAbstraction_DM_Adapter
{
    /// <summary>
    /// Link between a structure set and a stub image, holding both IDs.
    /// </summary>
    public class StrSetRefStubImageDMA_DM_Adapter : IStrSetRefStubImageDMA
    {
        #region Interface IStrSetRefStubImageDMA
        public long ID => throw new NotImplementedException();

        public long StructureSetID { get; private set; }

        public long StubImageID { get; private set; }
        #endregion

        public StrSetRefStubImageDMA_DM_Adapter(DM.IStructureSet _structure_set, DM.IImage _image) => Initialize(_structure_set, _image);

        #region Private Methods
        private void Initialize(DM.IStructureSet _str_set, DM.IImage _image)
        {
            // Null inputs are rejected up front, so both ObjectID reads below run on real objects.
            if (_str_set == null || _image == null)
                throw new NullReferenceException();

            // The structure set ID is stored first. If the image then lacks an ObjectID, the
            // constructor still throws and no partly filled instance reaches the caller.
            if (_str_set.ObjectID != null)
                StructureSetID = (long)_str_set.ObjectID;
            else
                throw new NullReferenceException();

            if(_image.ObjectID != null)
                StubImageID = (long)_image.ObjectID;
            else
                throw new NullReferenceException();
        }
        #endregion
    }
}
#pragma warning restore CS1591 // Нет комментария XML для открытого видимого типа или члена
