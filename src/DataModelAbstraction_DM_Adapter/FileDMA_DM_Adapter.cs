/*
 * Describes a file for IFileDMA from values the caller supplies: a root folder ID, an object ID,
 * and a data source whose relative source serves as the path. Nothing is validated, and ID and
 * every setter throw NotImplementedException.
 */
using DM;
using System;

namespace DataModelAbstraction_DM_Adapter
{
    public class FileDMA_DM_Adapter : DataModelAbstraction.IFileDMA
    {
        int mRootID;
        IDataSourceInfo mDataSourceInfo;
        long mObjectID;

        public FileDMA_DM_Adapter(IDataSourceInfo _data_source_info, int _root_id, long _object_id)
        {
            mRootID = _root_id;
            mDataSourceInfo = _data_source_info;
            mObjectID = _object_id;
        }

        public long ID
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Built from a non-nullable long, so this never returns null.
        /// </summary>
        public long? ObjectId
        {
            get
            {
                return mObjectID;
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// The int root ID widens to long?, so 7 becomes 7 and the result is never null.
        /// </summary>
        public long? RootFolderID
        {
            get
            {
                return mRootID;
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
                // Read from the data source on each call; a null data source throws here, not in
                // the constructor.
                return mDataSourceInfo.RelativeSource;
            }
            set
            {
                throw new NotImplementedException();
            }
        }
    }
}
