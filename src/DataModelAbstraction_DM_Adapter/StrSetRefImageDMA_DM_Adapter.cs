/*
 * Builds a link record from a structure set and an image, copying both object IDs once in the
 * constructor. Both inputs must be in the Complete completeness state. Anything else, including a
 * null input, interface or state, ends construction with NotSupportedException before any ID is
 * read.
 */
using System;
using DataModelAbstraction;

#pragma warning disable CS1591 // Нет комментария XML для открытого видимого типа или члена
namespace DataModelAbstraction_DM_Adapter
{
    public class StrSetRefImageDMA_DM_Adapter : IStrSetRefImageDMA
    {
        #region Interface IStrSetRefImageDMA
        #region Interface IDBIntegratedObject
        public long ID => throw new NotImplementedException();

        public long StructureSetID { get; private set; }

        public long ImageID { get; private set; }
        #endregion


        public StrSetRefImageDMA_DM_Adapter(DM.IStructureSet _structure_set, DM.IImage _image) => Initialize(_structure_set, _image);
        #endregion

        #region Private Methods
        private void Initialize(DM.IStructureSet _str_set, DM.IImage _image)
        {
            // The null-conditional chains turn a null object, interface or state into the
            // NotSupported case. Once this test passes, the unguarded dereferences below cannot
            // meet null. For example, an image in the NotSet state fails the fourth clause.
            if (_str_set?.CompletenessStateInterface?.CompletenessState is null ||
                _str_set.CompletenessStateInterface.CompletenessState != DM.CompletenessStateType.Complete ||
                _image?.CompletenessStateInterface?.CompletenessState is null ||
                _image.CompletenessStateInterface.CompletenessState != DM.CompletenessStateType.Complete)
                throw new NotSupportedException();

            // A Complete object without an ObjectID still fails, but with NullReferenceException.
            // This separates a wrong state from a missing ID.
            if (_str_set.ObjectID != null)
                StructureSetID = (long)_str_set.ObjectID;
            else
                throw new NullReferenceException();

            if (_image.ObjectID != null)
                ImageID = (long)_image.ObjectID;
            else
                throw new NullReferenceException();
        }
        #endregion
    }
}
#pragma warning restore CS1591 // Нет комментария XML для открытого видимого типа или члена
