// Stand-in for the outside radiotherapy data model DM, which cannot be had here: plain in-memory
// classes with settable properties that implement its interfaces.
using System;
using System.Collections.Generic;
using System.Linq;
using Usuals.EventTools;

namespace DM
{
    public struct Vector3D
    {
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }
    }

    public class CompletenessInfo
    {
        public CompletenessStateType CompletenessState { get; set; }
    }

    public class DataSources
    {
        public List<IDataSourceInfo> Sources { get; } = new List<IDataSourceInfo>();
    }

    public class ApprovalModule
    {
        public ApprovalStatus ApprovalStatus { get; set; }
        public string ReviewerName { get; set; }
        public DateTime? ReviewDateTime { get; set; }
    }

    /// <summary>
    /// Holds the patients and objects, and raises PatientAdded for each patient given to AddPatient.
    /// </summary>
    public class DataModel : IDataModel
    {
        public event EventHandler<AddedEventArgs<IPatient>> PatientAdded;

        public List<IPatient> Patients { get; } = new List<IPatient>();
        public List<IPlan> Plans { get; } = new List<IPlan>();
        public List<IDose> Doses { get; } = new List<IDose>();
        public List<IRTImage> RTImages { get; } = new List<IRTImage>();
        public List<IImage> Images { get; } = new List<IImage>();
        public List<IStructureSet> StructureSets { get; } = new List<IStructureSet>();
        public List<ISeries> Series { get; } = new List<ISeries>();

        public void AddPatient(IPatient _patient)
        {
            Patients.Add(_patient);
            PatientAdded?.Invoke(this, new AddedEventArgs<IPatient>(_patient));
        }

        public IEnumerable<IPatient> GetPatients() => Patients;
        public IEnumerable<IPlan> GetPlans() => Plans;
        public IEnumerable<IDose> GetDoses() => Doses;
        public IEnumerable<IRTImage> GetRTImages() => RTImages;
        public IEnumerable<IImage> GetImages() => Images;
        public IEnumerable<IStructureSet> GetStructureSets() => StructureSets;
        public IEnumerable<ISeries> GetSeries() => Series;
    }

    public class FoldersToWatch
    {
        public List<IFolder> Folders { get; } = new List<IFolder>();
    }

    public class SetupDM : ISetupDM
    {
        public FoldersToWatch FoldersToWatch { get; } = new FoldersToWatch();
    }

    public class Folder : IFolder
    {
        public string Path { get; set; }
        public LockedState LockedState { get; set; }
    }

    public class DataSourceInfo : IDataSourceInfo
    {
        public string RootSource { get; set; }
        public string RelativeSource { get; set; }
    }

    public class DataCommon : IDataCommon
    {
        public long? ObjectID { get; set; }
        public CompletenessInfo CompletenessStateInterface { get; set; }
        public DataSources DataSourceInfoInterface { get; set; }
    }

    public class ObjectCommon : DataCommon, IObjectCommon
    {
        public string Modality { get; set; }
        public IPatient Patient { get; set; }
        public ISeries Series { get; set; }
    }

    public class Patient : DataCommon, IPatient
    {
        public string Name { get; set; }
        public string ID { get; set; }
        public DateTime? BirthDateTime { get; set; }
        public List<IObjectCommon> Objects { get; } = new List<IObjectCommon>();

        public IEnumerable<IObjectCommon> GetCompleteObjects() => Objects.Where(obj => obj?.CompletenessStateInterface?.CompletenessState == CompletenessStateType.Complete);
    }

    public class Series : DataCommon, ISeries
    {
        public string SeriesInstanceUID { get; set; }
        public string Name { get; set; }
        public long? SeriesNumber { get; set; }
        public string Description { get; set; }
        public DateTime? SeriesDateTime { get; set; }
    }

    public class Plan : ObjectCommon, IPlan
    {
        public string Name { get; set; }
        public string Label { get; set; }
        public string Description { get; set; }
        public string PlanIntent { get; set; }
        public BrachyTreatmentType BrachyTreatmentType { get; set; }
        public PlanType PlanType { get; set; }
        public ExternalSubtype ExternalSubtype { get; set; }
        public ApprovalModule ApprovalModule { get; set; }
        public DateTime? PlanDateTime { get; set; }
        public DateTime? CreationDateTime { get; set; }
        public IDictionary<int, IBeam> Beams { get; } = new Dictionary<int, IBeam>();
        public IList<IApplicationSetup> ApplicationSetups { get; } = new List<IApplicationSetup>();
        public IStructureSet StructureSet { get; set; }

        public IBeam GetBeamByBeamNumber(int _beam_number) => Beams.Values.FirstOrDefault(beam => beam?.BeamNumber == _beam_number);
    }

    public class Beam : DataCommon, IBeam
    {
        public int? BeamNumber { get; set; }
        public string BeamName { get; set; }
        public string BeamDescription { get; set; }
        public BeamTechnique BeamTechnique { get; set; }
        public BeamType BeamType { get; set; }
        public RadiationType RadiationType { get; set; }
        public IList<IDose> Doses { get; } = new List<IDose>();
    }

    public class ApplicationSetup : DataCommon, IApplicationSetup
    {
        public string ApplicationSetupType { get; set; }
        public string ApplicationSetupName { get; set; }
        public int? ApplicationSetupNumber { get; set; }
    }

    public class Dose : ObjectCommon, IDose
    {
        public IDataCommon FOR { get; set; }
        public string DoseType { get; set; }
        public string DoseComment { get; set; }
        public DoseSummationType DoseSummationType { get; set; }
        public DateTime? CreationDateTime { get; set; }
        public Vector3D Position { get; set; }
        public Vector3D OrientationColumn { get; set; }
        public int? Colums { get; set; }
        public int? Rows { get; set; }
        public double? PixelSpacingRow { get; set; }
        public double? PixelSpacingColumn { get; set; }
        public double? DoseGridScaling { get; set; }
        public DoseUnits Units { get; set; }
        public int? NumberOfFrames { get; set; }
        public IList<IPlan> Plans { get; } = new List<IPlan>();
    }

    public class Image : ObjectCommon, IImage
    {
        public string SOPInstanceUID { get; set; }
        public IDataCommon FOR { get; set; }
        public DateTime? CreationDateTime { get; set; }
        public Vector3D Position { get; set; }
        public Vector3D OrientationRow { get; set; }
        public Vector3D OrientationColumn { get; set; }
        public int? Colums { get; set; }
        public int? Rows { get; set; }
        public double? PixelSpacingRow { get; set; }
        public double? PixelSpacingColumn { get; set; }
        public double? SliceLocation { get; set; }
        public double? SliceThickness { get; set; }
    }

    public class RTImage : ObjectCommon, IRTImage
    {
        public string RTImageDescription { get; set; }
        public string RTImageLabel { get; set; }
        public string RTImageType { get; set; }
        public DateTime? CreationDateTime { get; set; }
        public double? IsocenterPositionX { get; set; }
        public double? IsocenterPositionY { get; set; }
        public double? IsocenterPositionZ { get; set; }
        public IPlan Plan { get; set; }
        public int? BeamNumber { get; set; }
    }

    public class StructureSet : ObjectCommon, IStructureSet
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public DateTime? CreationDateTime { get; set; }
        public DateTime? StructureSetDateTime { get; set; }
        public IList<Tuple<string, IImage>> ReferencedContourImages { get; } = new List<Tuple<string, IImage>>();
    }
}
