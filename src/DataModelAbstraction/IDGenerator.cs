/*
 * Packs the hash codes of a patient's name and ID into one 64-bit number, counting a null name or
 * ID as zero.
 */
namespace DataModelAbstraction
{
    class IDGenerator
    {
        public static long PatientID(DM.IPatient _pat)
        {
            int name_hash_code = 0;
            int id_hash_code = 0;
            if (_pat.Name != null)
            {
                name_hash_code = _pat.Name.GetHashCode();
            }
            if (_pat.ID != null)
            {
                id_hash_code = _pat.ID.GetHashCode();
            }
            // A negative ID hash borrows from the high half: name hash 1 with ID hash -1 gives
            // 4294967295.
            return ((long)name_hash_code << 32) + id_hash_code;
        }
    }
}
