/*
 * Presents a DM.IFolder as an IFolderDMA, pairing it with an ID chosen by the caller rather than
 * taken from the folder. Path and LockedState are read from the folder on each call, and every
 * setter throws NotImplementedException.
 */
using System;

namespace DataModelAbstraction_DM_Adapter
{
    public class FolderDMA_DM_Adapter:DataModelAbstraction.IFolderDMA
    {
        private DM.IFolder mFolder;
        private long mID;

        public FolderDMA_DM_Adapter(long _id, DM.IFolder _folder)
        {
            mFolder = _folder;
            mID = _id;
        }

        public long ID
        {
            get
            {
                return mID;
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public string Path
        {
            get
            {
                return mFolder.Path;
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public bool? Active
        {
            get
            {
                // Constant, independent of the folder's state.
                return true; // as of now always true
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public int? LockedState
        {
            get
            {
                // The enum is returned as its underlying int, so the value is never null despite
                // the nullable type.
                return (int) mFolder.LockedState;
            }
            set
            {
                throw new NotImplementedException();
            }
        }
    }
}
