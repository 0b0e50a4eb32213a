/*
 * Wraps a DM data model behind IDataModelAbstraction and exposes its patients, plans, doses, RT
 * images, structure sets, images, series and watched folders as queryable adapter objects. Most
 * collections start from the private Complete* properties. These read the data model again on
 * every access and keep only objects whose completeness state is Complete. The relationship
 * collections then walk the children of those objects and pair them, using NotSet as the marker
 * for a stub partner. Patient lists can be paged, filtered by words and sorted by newest plan
 * date, name or ID, and a PatientAdded subscription made in the constructor relays each new
 * patient as PatientsChanged until Dispose removes it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DM;
using Usuals.EventTools;
using DataModelAbstraction_DM_Adapter;

namespace DataModelAbstraction
{
    /// <summary>
    /// Abstracts a DM.IDataModel so it can be used in place of a DM.IDataModel. The features this class is designed to handle are a subset of the features of DM.IDataModel. 
    /// This adapter is primarily meant to handle the completeness states, DM.CompletenessState, of the DM. 
    /// Completeness states which dictate how DM objects can be accessed are the following, leaving NotSet to be tied to stub state: 
    ///  - DM.CompletenessState.Stub:           Object only has data obtained from the Dicom index. 
    ///  - DM.CompletenessState.NotSet:         Missing DM.CompletenessState, treated like a DM.CompletenessState.Stub. 
    ///  - DM.CompletenessState.Complete:       Object is fully loaded, contains most DM properties, complete child access (Calculated props not available always), 
    /// 
    /// For example:
    ///  1. DM.IDataModel.GetPlans() contains both complete and stub Plans, where a stub Plan only contains data available in the dicom index, e.g. only the metadata of the Plan. 
    ///     Complete objects are always preferred over stub objects, e.g. if a Plan is stub and complete, then DM will only return the complete Plan. 
    /// </summary>
    public class DataModelAbstraction_DM_Adapter : IDataModelAbstraction
    {
        /// <summary>
        /// Source of every patient and object. It is set once in the constructor, which rejects
        /// null, and is not reassigned afterwards.
        /// </summary>
        private IDataModel mDataModel;
        /// <summary>
        /// Supplies the watched folder list. A folder's position in that list serves as its folder
        /// ID in Folders and GetFolderID.
        /// </summary>
        private ISetupDM mSetupDM;

        /// <summary>
        /// Raised by DataModel_PatientAdded, which wraps the added patient in a
        /// PatientDMA_DM_Adapter.
        /// </summary>
        public event EventHandler<AddedEventArgs<IPatientDMA>> PatientsChanged;

        /// <summary>
        /// Only the data model is null-checked. _setup_dm is stored as given and is read only by
        /// Folders and, through GetFolderID, by Files.
        /// </summary>
        public DataModelAbstraction_DM_Adapter(IDataModel _datamodel, ISetupDM _setup_dm)
        {
            if (_datamodel == null)
            {
                throw new NullReferenceException();
            }

            mDataModel = _datamodel;
            // Dispose removes this subscription again.
            mDataModel.PatientAdded += DataModel_PatientAdded;
            mSetupDM = _setup_dm;            
        }

        #region IDataModelAbstraction implementation

        /// <summary>
        /// Wraps every patient whatever its completeness. Each read builds new adapter instances,
        /// so adapters from two reads are distinct objects.
        /// </summary>
        public IQueryable<IPatientDMA> Patients => mDataModel.GetPatients().Select(pat => new PatientDMA_DM_Adapter(pat)).AsQueryable();

        public IQueryable<IPlanDMA> Plans => CompletePlans.Select(plan => new PlanDMA_DM_Adapter(plan)); 

        public IQueryable<IStructureSetDMA> StructureSets => CompleteStructureSets.Select(structure_set => new StructureSetDMA_DM_Adapter(structure_set)); 

        public IQueryable<IObjectDMA> Objects
        {
            get
            {
                // The order of concatenation fixes the result order: plans first, then doses, RT
                // images, structure sets and images, each already filtered to Complete.
                IEnumerable<IObjectDMA> objects = CompletePlans.Select(plan => new ObjectDMA_DM_Adapter(plan));
                objects = objects.Concat(CompleteDoses.Select(dose => new ObjectDMA_DM_Adapter(dose)));
                objects = objects.Concat(CompleteRTImages.Select(rt_image => new ObjectDMA_DM_Adapter(rt_image)));
                objects = objects.Concat(CompleteStructureSets.Select(structure_set => new ObjectDMA_DM_Adapter(structure_set)));
                objects = objects.Concat(CompleteImages.Select(image => new ObjectDMA_DM_Adapter(image)));
                return objects.AsQueryable();
            }
        }

        public IQueryable<IDosePlanDMA> DosePlans
        {
            get
            {
                // Pairs each complete dose with each of its plans that is itself complete. A dose
                // with two complete plans yields two entries, and a dose with only stub plans
                // yields none.
                IList<Tuple<IDose, IPlan>> tuples = new List<Tuple<IDose, IPlan>>();

                foreach(IDose dose in CompleteDoses)
                {
                    foreach(IPlan plan in dose.Plans)
                    {
                        // The null-conditional chain makes a null plan, or one without a
                        // completeness interface, compare unequal to Complete, so such plans are
                        // skipped.
                        if (plan?.CompletenessStateInterface?.CompletenessState == CompletenessStateType.Complete)
                        {
                            tuples.Add(new Tuple<IDose, IPlan>(dose, plan));
                        }
                    }
                }

                return tuples.Select(tuple => new DosePlanDMA_DM_Adapter(tuple.Item1, tuple.Item2)).AsQueryable(); 
            }
        }

        public IQueryable<IDoseDMA> Doses => CompleteDoses.Select(dose => new DoseDMA_DM_Adapter(dose)); 

        public IQueryable<IBeamDMA> Beams
        {
            get
            {
                // The owning plan is kept with each beam because the beam adapter takes both. Only
                // complete beams of complete plans are listed.
                IList<Tuple<IBeam, IPlan>> beams = new List<Tuple<IBeam, IPlan>>();

                foreach(IPlan plan in CompletePlans)
                {
                    foreach(IBeam beam in plan.Beams.Values)
                    {
                        if (beam?.CompletenessStateInterface?.CompletenessState == CompletenessStateType.Complete)
                        {
                            beams.Add(new Tuple<IBeam, IPlan>(beam, plan)); 
                        }
                    }
                }

                return beams.Select(tuple => new BeamDMA_DM_Adapter(tuple.Item1, tuple.Item2)).AsQueryable();
            }
        }

        public IQueryable<IDoseBeamDMA> DoseBeams
        {
            get
            {
                // Walks from plan to beam to dose rather than starting from doses. A dose
                // therefore appears once for each complete beam that lists it, and only when that
                // beam belongs to a complete plan.
                IList<Tuple<IDose, IBeam>> dose_beams = new List<Tuple<IDose, IBeam>>();

                foreach(IPlan plan in CompletePlans)
                {
                    foreach(IBeam beam in plan.Beams.Values)
                    {
                        if (beam?.CompletenessStateInterface?.CompletenessState == CompletenessStateType.Complete)
                        {
                            foreach(IDose dose in beam.Doses)
                            {
                                if (dose?.CompletenessStateInterface?.CompletenessState == CompletenessStateType.Complete)
                                {
                                    dose_beams.Add(new Tuple<IDose, IBeam>(dose, beam));
                                }
                            }
                        }
                    }
                }

                return dose_beams.Select(tuple => new DoseBeamDMA_DM_Adapter(tuple.Item1, tuple.Item2)).AsQueryable(); 
            }
        }

        /// <summary>
        /// Keeps complete plans whose structure set is also complete. PlanStubStrSets below lists
        /// the plans whose structure set is in NotSet state.
        /// </summary>
        public IQueryable<IPlanStrSetDMA> PlanStrSets => CompletePlans.Where(plan => plan.StructureSet != null && plan.StructureSet.CompletenessStateInterface != null && plan.StructureSet.CompletenessStateInterface.CompletenessState == CompletenessStateType.Complete).
                                                                       Select(plan => new PlanStrSetDMA_DM_Adapter(plan));

        public IQueryable<IPlanStubStrSetDMA> PlanStubStrSets => CompletePlans.Where(plan => plan.StructureSet != null && plan.StructureSet.CompletenessStateInterface != null && plan.StructureSet.CompletenessStateInterface.CompletenessState == CompletenessStateType.NotSet).
                                                                               Select(plan => new PlanStubStrSetDMA_DM_Adapter(plan));

        public IQueryable<IImageDMA> Images => CompleteImages.Select(image => new ImageDMA_DM_Adapter(image)).AsQueryable(); 

        /// <summary>
        /// Shares GetStrSetRefImages with StrSetRefStubImages. The two differ only in the image
        /// state they request: Complete here and NotSet for the stub variant.
        /// </summary>
        public IQueryable<IStrSetRefImageDMA> StrSetRefImages => GetStrSetRefImages(CompletenessStateType.Complete).Select(tuple => new StrSetRefImageDMA_DM_Adapter(tuple.Item1, tuple.Item2)).AsQueryable();

        public IQueryable<IStrSetRefStubImageDMA> StrSetRefStubImages => GetStrSetRefImages(CompletenessStateType.NotSet).Select(tuple => new StrSetRefStubImageDMA_DM_Adapter(tuple.Item1, tuple.Item2)).AsQueryable();

        /// <summary>
        /// Builds the whole list before returning, so the data model is read when this method runs,
        /// not later when the result is enumerated.
        /// </summary>
        public IEnumerable<Tuple<IStructureSet, IImage>> GetStrSetRefImages(CompletenessStateType _image_completeness_state)
        {
            IList<Tuple<IStructureSet, IImage>> tuples = new List<Tuple<IStructureSet, IImage>>(); 

            foreach(IStructureSet structure_set in CompleteStructureSets)
            {
                foreach(var referenced_image in structure_set.ReferencedContourImages)
                {
                    // Item2 of each referenced contour image entry is the image that gets
                    // compared. Item1 is not used here.
                    IImage img = referenced_image.Item2;

                    if (img?.CompletenessStateInterface?.CompletenessState == _image_completeness_state)
                    {
                        tuples.Add(new Tuple<IStructureSet, IImage>(structure_set, referenced_image.Item2)); 
                    }
                }
            }

            return tuples; 
        }

        /// <summary>
        /// Always empty, so this adapter lists no stub plans.
        /// </summary>
        public IQueryable<IStubPlanDMA> StubPlans => Enumerable.Empty<IStubPlanDMA>().AsQueryable();

        /// <summary>
        /// Starts from all images rather than CompleteImages and keeps only those whose state is
        /// NotSet.
        /// </summary>
        public IQueryable<IStubImageDMA> StubImages => mDataModel.GetImages().Where(image => image?.CompletenessStateInterface?.CompletenessState == CompletenessStateType.NotSet).Select(image => new StubImageDMA_DM_Adapter(image)).AsQueryable(); 

        public IQueryable<IRTImageDMA> RTImages => CompleteRTImages.Select(rtimage => new RTImageDMA_DM_Adapter(rtimage)); 

        /// <summary>
        /// Complete RT images whose plan is complete. RTImageStubPlans below picks the complete RT
        /// images whose plan is NotSet.
        /// </summary>
        public IQueryable<IRTImagePlanDMA> RTImagePlans => CompleteRTImages.Where(rt_image => rt_image.Plan != null && rt_image.Plan.CompletenessStateInterface != null && rt_image.Plan.CompletenessStateInterface.CompletenessState == CompletenessStateType.Complete).Select(rt_image => new RTImagePlanDMA_DM_Adapter(rt_image)).AsQueryable();

        public IQueryable<IRTImageStubPlanDMA> RTImageStubPlans
        {
            get
            {
                if (CompleteRTImages == null)
                {
                    return Enumerable.Empty<IRTImageStubPlanDMA>().AsQueryable();
                }

                return CompleteRTImages.Where(rt_image => rt_image.Plan != null && rt_image.Plan.CompletenessStateInterface != null && rt_image.Plan.CompletenessStateInterface.CompletenessState == CompletenessStateType.NotSet).Select(rt_image => new RTImageStubPlanDMA_DM_Adapter(rt_image)).AsQueryable();
            }
        }

        public IQueryable<IDoseStubPlan_DMA> DoseStubPlans
        {
            get
            {
                // Unlike DosePlans, every plan of every complete dose is collected first, and the
                // NotSet filter runs on the list afterwards. The null-conditional chain drops null
                // plans at that point.
                IList<Tuple<IDose, IPlan>> tuples = new List<Tuple<IDose, IPlan>>(); 

                foreach(IDose dose in CompleteDoses)
                {
                    foreach(IPlan plan in dose.Plans)
                    {
                        tuples.Add(new Tuple<IDose, IPlan>(dose, plan)); 
                    }
                }

                return tuples.Where(tuple => tuple.Item2?.CompletenessStateInterface?.CompletenessState == CompletenessStateType.NotSet).Select(tuple => new DoseStubPlanDMA_DM_Adapter(tuple.Item1, tuple.Item2)).AsQueryable(); 
            }
        }

        /// <summary>
        /// An RT image needs a beam number and a plan, and HasBeam then looks that number up in the
        /// plan. For example, an RT image with BeamNumber 3 is listed only if the plan's beam 3
        /// exists and is Complete.
        /// </summary>
        public IQueryable<IRTImageBeamDMA> RTImageBeams => CompleteRTImages.Where(rt_image => rt_image.BeamNumber.HasValue && rt_image.Plan != null && HasBeam(rt_image.Plan, rt_image.BeamNumber.Value)).Select(rt_image => new RTImageBeamDMA_DM_Adapter(rt_image)).AsQueryable(); 

        /// <summary>
        /// Returns true only when the lookup finds a beam and that beam is Complete. A null lookup
        /// result flows through the chain and gives false.
        /// </summary>
        private bool HasBeam(IPlan _plan, int _beam_number)
        {
            if (_plan.GetBeamByBeamNumber(_beam_number)?.CompletenessStateInterface?.CompletenessState == CompletenessStateType.Complete)
            {
                return true; 
            }

            return false; 
        }

        public IQueryable<IApplicationSetupDMA> ApplicationSetups
        {
            get
            {
                IList<Tuple<IApplicationSetup, IPlan>> application_setups = new List<Tuple<IApplicationSetup, IPlan>>(); 

                // Application setups are taken from complete plans without any completeness check
                // of their own. Each setup is paired with its plan.
                foreach(IPlan plan in CompletePlans)
                {
                    foreach(IApplicationSetup application_setup in plan.ApplicationSetups)
                    {
                        application_setups.Add(new Tuple<IApplicationSetup, IPlan>(application_setup, plan)); 
                    }
                }

                return application_setups.Select(tuple => new ApplicationSetupDMA_DM_Adapter(tuple.Item1, tuple.Item2)).AsQueryable();
            }
        }

        public IQueryable<ISeriesDMA> Series => mDataModel.GetSeries().Select(series => new SeriesDMA_DM_Adapter(series)).AsQueryable();

        public IQueryable<IFileDMA> Files
        {
            get
            {
                // Each complete object contributes one file per entry in its data source list.
                // Each file is tagged with the folder ID of the entry's root source and the
                // object's ID. An object without a source interface contributes nothing because of
                // the ?? fallback.
                return CompletePlans.AsEnumerable<IDataCommon>().Concat(
                       CompleteDoses.AsEnumerable<IDataCommon>()).Concat(
                       CompleteRTImages.AsEnumerable<IDataCommon>()).Concat(
                       CompleteStructureSets.AsEnumerable<IDataCommon>()).Concat(
                       CompleteImages.AsEnumerable<IDataCommon>()).SelectMany(x => x.DataSourceInfoInterface?.Sources.Select(source => new FileDMA_DM_Adapter(source, GetFolderID(source.RootSource), x.ObjectID.Value)) ?? Enumerable.Empty<FileDMA_DM_Adapter>()).
                                                          AsQueryable(); 
            }
        }

        public IQueryable<IFolderDMA> Folders
        {
            get
            {
                // The copied list is used only to find each folder's index, which becomes its ID.
                // This is the same index scheme that GetFolderID uses for file entries.
                var folders = mSetupDM.FoldersToWatch.Folders.ToList();  
                return mSetupDM.FoldersToWatch.Folders.Select(folder => new FolderDMA_DM_Adapter(folders.IndexOf(folder), folder)).AsQueryable();
            }
        }

        public void Dispose()
        {
            // Detaches the handler attached in the constructor, so the data model no longer calls
            // into this adapter.
            mDataModel.PatientAdded -= DataModel_PatientAdded;
        }

        public IQueryable<IPatientDMA> PatientsRange(int _start, int _count)
        {
            // Paging runs on the patient sequence in the data model's own order. For example,
            // start 20 with count 10 gives the 21st to 30th patients, and a start past the end
            // gives an empty result.
            return mDataModel.GetPatients().Skip(_start).Take(_count).Select(pat => new PatientDMA_DM_Adapter(pat)).AsQueryable();
        }

        public IQueryable<IObjectDMA> GetPatientObjects(long _patientID)
        {
            // Matches on ObjectID and takes the first match. An unknown ID gives an empty result
            // instead of an exception.
            IPatient patient = mDataModel.GetPatients().Where(patient_item => patient_item.ObjectID == _patientID).FirstOrDefault();

            if (patient == null)
            {
                return Enumerable.Empty<IObjectDMA>().AsQueryable();
            }

            // Completeness filtering is left to the patient's GetCompleteObjects.
            return patient.GetCompleteObjects().Select(obj => new ObjectDMA_DM_Adapter(obj)).AsQueryable();
        }

        public IQueryable<IPatientDMA> GetPatients(PatientSortRule _sort_rule, IQueryable<string> _filtered_words)
        {
            // Filtering runs first. One of three sort helpers is then chosen by the sort property.
            IQueryable<IPatient> patients = GetFilteredPatients(_filtered_words);

            if (patients == null)
            {
                return Enumerable.Empty<IPatientDMA>().AsQueryable();
            }

            IQueryable<IPatientDMA> sorted_patients = null;

            // Each helper applies the requested direction to its main key only. Its tie-breakers
            // are always sorted ascending.
            switch (_sort_rule.PatientSortProperty)
            {
                case PatientSortProperty.Newest:
                    sorted_patients = GetNewestDateTimeSorted(_sort_rule.SortDirection, patients);
                    break;

                case PatientSortProperty.Name:
                    sorted_patients = GetNameSorted(_sort_rule.SortDirection, patients);
                    break;

                case PatientSortProperty.ID:
                    sorted_patients = GetIDSorted(_sort_rule.SortDirection, patients);
                    break;
            }

            return sorted_patients;
        }

        #endregion IDataModelAbstraction implementation

        /// <summary>
        /// Re-evaluated on every access, so each read reflects the data model's current lists. The
        /// same ?. pattern in the four properties below drops null entries and entries without a
        /// completeness interface.
        /// </summary>
        private IQueryable<IPlan> CompletePlans => mDataModel.GetPlans().Where(plan => plan?.CompletenessStateInterface?.CompletenessState == CompletenessStateType.Complete).AsQueryable(); 

        private IQueryable<IRTImage> CompleteRTImages => mDataModel.GetRTImages().Where(rt_image => rt_image?.CompletenessStateInterface?.CompletenessState == CompletenessStateType.Complete).AsQueryable(); 

        private IQueryable<IDose> CompleteDoses => mDataModel.GetDoses().Where(dose => dose?.CompletenessStateInterface?.CompletenessState == CompletenessStateType.Complete).AsQueryable(); 

        private IQueryable<IImage> CompleteImages => mDataModel.GetImages().Where(image => image?.CompletenessStateInterface?.CompletenessState == CompletenessStateType.Complete).AsQueryable(); 

        private IQueryable<IStructureSet> CompleteStructureSets => mDataModel.GetStructureSets().Where(structure_set => structure_set?.CompletenessStateInterface?.CompletenessState == CompletenessStateType.Complete).AsQueryable(); 

        /// <summary>
        /// Maps a root path to its position in the watched folder list by exact string equality. An
        /// unmatched path leaves folder null, and IndexOf then gives -1.
        /// </summary>
        private int GetFolderID(string _root_path)
        {
            List<IFolder> folders = mSetupDM.FoldersToWatch.Folders.ToList();

            if (folders == null)
            {
                throw new NullReferenceException();
            }

            IFolder folder = folders.Where(x => x.Path == _root_path).FirstOrDefault(); 

            return folders.IndexOf(folder);
        }

        /// <summary>
        /// Throws when the event carries no patient, so the exception reaches whoever raised
        /// PatientAdded. Otherwise the patient is wrapped and forwarded, and nothing happens if
        /// PatientsChanged has no subscribers.
        /// </summary>
        private void DataModel_PatientAdded(object _sender, AddedEventArgs<IPatient> _e)
        {
            IPatient patient = _e?.ObjectAdded;

            if (patient == null)
            {
                throw new NullReferenceException(); 
            }

            PatientsChanged?.Invoke(this, new AddedEventArgs<IPatientDMA>(new PatientDMA_DM_Adapter(patient)));
        }

        private IQueryable<IPatientDMA> GetNewestDateTimeSorted(SortDirection _sort_direction, IQueryable<IPatient> _patients)
        {
            IQueryable<IPatientDMA> sorted_patients = null;

            switch (_sort_direction)
            {
                case SortDirection.Ascending:
                    // The key is the latest PlanDateTime among this patient's plans. It reads
                    // GetPlans directly, so stub plans count too. For example, plans on two
                    // different days give the later day as the key, and equal keys fall back to
                    // name and then ID.
                    sorted_patients = _patients.Select(patient => new { patient = patient, newest = mDataModel.GetPlans().Where(plan => plan.Patient == patient).Max(p => p.PlanDateTime) }).
                                                OrderBy(entry => entry.newest).
                                                ThenBy(entry => entry.patient.Name).
                                                ThenBy(entry => entry.patient.ID).
                                                Select(entry => new PatientDMA_DM_Adapter(entry.patient));
                    break;

                case SortDirection.Descending:
                    sorted_patients = _patients.Select(patient => new { patient = patient, newest = mDataModel.GetPlans().Where(plan => plan.Patient == patient).Max(p => p.PlanDateTime) }).
                                                OrderByDescending(entry => entry.newest).
                                                ThenBy(entry => entry.patient.Name).
                                                ThenBy(entry => entry.patient.ID).
                                                Select(entry => new PatientDMA_DM_Adapter(entry.patient));
                    break;
            }

            return sorted_patients;
        }

        private IQueryable<IPatientDMA> GetNameSorted(SortDirection _sort_direction, IQueryable<IPatient> _patients)
        {
            // Patients are wrapped first, so sorting uses the adapter's PatientFullName and
            // PersonID rather than the DM patient's fields.
            IQueryable<IPatientDMA> sorted_patients = _patients.Select(patient => new PatientDMA_DM_Adapter(patient));

            switch(_sort_direction)
            {
                case SortDirection.Ascending:
                    sorted_patients = sorted_patients.OrderBy(p => p.PatientFullName).ThenBy(p => p.PersonID);
                    break;

                case SortDirection.Descending:
                    sorted_patients = sorted_patients.OrderByDescending(p => p.PatientFullName).ThenBy(p => p.PersonID);
                    break;
            }

            return sorted_patients;
        }

        private IQueryable<IPatientDMA> GetIDSorted(SortDirection _sort_direction, IQueryable<IPatient> _patients)
        {
            IQueryable<IPatientDMA> sorted_patients = _patients.Select(patient => new PatientDMA_DM_Adapter(patient));

            switch(_sort_direction)
            {
                case SortDirection.Ascending:
                    sorted_patients = sorted_patients.OrderBy(p => p.PersonID).ThenBy(p => p.PatientFullName);
                    break;

                case SortDirection.Descending:
                    sorted_patients = sorted_patients.OrderByDescending(p => p.PersonID).ThenBy(p => p.PatientFullName);
                    break;
            }

            return sorted_patients;            
        }

        private IQueryable<IPatient> GetFilteredPatients(IQueryable<string> _filtered_words)
        {
            // A null word set yields no patients, while an empty word set yields every patient
            // unfiltered.
            if (_filtered_words == null)
            {
                return Enumerable.Empty<IPatient>().AsQueryable();
            }

            IEnumerable<IPatient> patients = null;

            if (_filtered_words.Any())
            {
                var n_words = _filtered_words.Count();
                // A patient is kept only if every word is found, case-insensitively, in its name
                // or in its ID. For example, the words "ann" and "12" keep a patient whose name
                // contains "Ann" and whose ID is "0123", but not one whose ID is "0456". A
                // repeated word is counted once per occurrence on both sides, so duplicates still
                // match.
                patients = mDataModel.GetPatients().Where(patient => patient != null && _filtered_words.Count(item => (patient.Name != null && Contains(patient.Name, item)) ||
                                                                                                                     (patient.ID != null && Contains(patient.ID, item))) == n_words);
                                                  
            }
            else
            {
                patients = mDataModel.GetPatients();
            }

            return patients.AsQueryable(); 
        }

        /// <summary>
        /// Substring test using the invariant culture and ignoring case. IndexOf returns -1 when
        /// there is no match, so any non-negative position means the text was found.
        /// </summary>
        private bool Contains(string _src, string _to_check)
        {
            return _src.IndexOf(_to_check, StringComparison.InvariantCultureIgnoreCase) >= 0; 
        }
    }
}
