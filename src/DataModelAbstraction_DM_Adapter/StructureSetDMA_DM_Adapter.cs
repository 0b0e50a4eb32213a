/*
 * Forwards structure-set properties to the wrapped object on every read, exposing the same wrapped
 * ObjectID through both ID and ObjectID. StructureSetCreationDateTime reads the wrapped
 * StructureSetDateTime, while CreationDateTime reads the wrapped CreationDateTime, so the two
 * dates come from separate source fields.
 */
using System;
using DataModelAbstraction;

namespace DataModelAbstraction_DM_Adapter
{
    public class StructureSetDMA_DM_Adapter : IStructureSetDMA
    {
        /// <summary>
        /// Set once by the constructor with no null check; all getters read through this reference.
        /// </summary>
        private DM.IStructureSet mStructureSet;
        #region Interface IStructureSetDMA
        public long ID
        {
            get
            {
                // ID and ObjectID repeat the same nullable-to-long conversion and throw when the
                // wrapped ObjectID is absent. A change to one should be mirrored in the other so
                // that both keep returning the same number.
                if (mStructureSet.ObjectID != null)
                    return (long)mStructureSet.ObjectID;
                else
                    throw new NullReferenceException();
            }
            set => throw new NotImplementedException();
        }
        public long ObjectID
        {
            get
            {
                if (mStructureSet.ObjectID != null)
                    return (long)mStructureSet.ObjectID;
                else
                    throw new NullReferenceException();
            }
            set => throw new NotImplementedException();
        }

        public DateTime? CreationDateTime
        {
            get => mStructureSet.CreationDateTime;
            set => throw new NotImplementedException();
        }

        public DateTime? StructureSetCreationDateTime
        {
            // The source property has a different name: this reads StructureSetDateTime.
            get => mStructureSet.StructureSetDateTime;
            set => throw new NotImplementedException();
        }

        public string Description
        {
            get => mStructureSet.Description;
            set => throw new NotImplementedException();
        }

        public string Name
        {
            get => mStructureSet.Name;
            set => throw new NotImplementedException();
        }
        #endregion

        /// <summary>
        /// Only the reference is stored; the adapter keeps no values of its own, so later changes
        /// to the structure set show up in subsequent reads.
        /// </summary>
        public StructureSetDMA_DM_Adapter(DM.IStructureSet _structure_set) => mStructureSet = _structure_set;
    }
}
