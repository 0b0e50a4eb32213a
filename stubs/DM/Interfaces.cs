// Stand-in for the outside radiotherapy data model DM, which cannot be had here: the types and
// members that the adapter calls, and nothing more.
using System;
using System.Collections.Generic;
using Usuals.EventTools;

namespace DM
{
    public enum CompletenessStateType { NotSet, Stub, Complete }

    public enum BrachyTreatmentType { None, Manual, HDR, LDR }

    public enum PlanType { Unknown, External, Brachy }

    public enum ExternalSubtype { Unknown, Photon, Electron, Proton }

    public enum ApprovalStatus { Unapproved, Approved, Rejected }

    public enum BeamTechnique { Unknown, Static, Arc, IMRT }

    public enum BeamType { Static, Dynamic }

    public enum RadiationType { Photon, Electron, Proton, Ion }

    public enum DoseSummationType { Plan, MultiPlan, Fraction, Beam }

    public enum DoseUnits { Gy, Relative }

    public enum LockedState { Unlocked, Locked }

    public interface IDataModel
    {
        event EventHandler<AddedEventArgs<IPatient>> PatientAdded;
        IEnumerable<IPatient> GetPatients();
        IEnumerable<IPlan> GetPlans();
        IEnumerable<IDose> GetDoses();
        IEnumerable<IRTImage> GetRTImages();
        IEnumerable<IImage> GetImages();
        IEnumerable<IStructureSet> GetStructureSets();
        IEnumerable<ISeries> GetSeries();
    }

    public interface ISetupDM
    {
        FoldersToWatch FoldersToWatch { get; }
    }

    public interface IFolder
    {
        string Path { get; }
        LockedState LockedState { get; }
    }

    public interface IDataSourceInfo
    {
        string RootSource { get; }
        string RelativeSource { get; }
    }

    public interface IDataCommon
    {
        long? ObjectID { get; }
        CompletenessInfo CompletenessStateInterface { get; }
        DataSources DataSourceInfoInterface { get; }
    }

    public interface IObjectCommon : IDataCommon
    {
        string Modality { get; }
        IPatient Patient { get; }
        ISeries Series { get; }
    }

    public interface IPatient : IDataCommon
    {
        string Name { get; }
        string ID { get; }
        DateTime? BirthDateTime { get; }
        IEnumerable<IObjectCommon> GetCompleteObjects();
    }

    public interface ISeries : IDataCommon
    {
        string SeriesInstanceUID { get; }
        string Name { get; }
        long? SeriesNumber { get; }
        string Description { get; }
        DateTime? SeriesDateTime { get; }
    }

    public interface IPlan : IObjectCommon
    {
        string Name { get; }
        string Label { get; }
        string Description { get; }
        string PlanIntent { get; }
        BrachyTreatmentType BrachyTreatmentType { get; }
        PlanType PlanType { get; }
        ExternalSubtype ExternalSubtype { get; }
        ApprovalModule ApprovalModule { get; }
        DateTime? PlanDateTime { get; }
        DateTime? CreationDateTime { get; }
        IDictionary<int, IBeam> Beams { get; }
        IList<IApplicationSetup> ApplicationSetups { get; }
        IStructureSet StructureSet { get; }
        IBeam GetBeamByBeamNumber(int _beam_number);
    }

    public interface IBeam : IDataCommon
    {
        int? BeamNumber { get; }
        string BeamName { get; }
        string BeamDescription { get; }
        BeamTechnique BeamTechnique { get; }
        BeamType BeamType { get; }
        RadiationType RadiationType { get; }
        IList<IDose> Doses { get; }
    }

    public interface IApplicationSetup : IDataCommon
    {
        string ApplicationSetupType { get; }
        string ApplicationSetupName { get; }
        int? ApplicationSetupNumber { get; }
    }

    public interface IDose : IObjectCommon
    {
        IDataCommon FOR { get; }
        string DoseType { get; }
        string DoseComment { get; }
        DoseSummationType DoseSummationType { get; }
        DateTime? CreationDateTime { get; }
        Vector3D Position { get; }
        Vector3D OrientationColumn { get; }
        int? Colums { get; }
        int? Rows { get; }
        double? PixelSpacingRow { get; }
        double? PixelSpacingColumn { get; }
        double? DoseGridScaling { get; }
        DoseUnits Units { get; }
        int? NumberOfFrames { get; }
        IList<IPlan> Plans { get; }
    }

    public interface IImage : IObjectCommon
    {
        string SOPInstanceUID { get; }
        IDataCommon FOR { get; }
        DateTime? CreationDateTime { get; }
        Vector3D Position { get; }
        Vector3D OrientationRow { get; }
        Vector3D OrientationColumn { get; }
        int? Colums { get; }
        int? Rows { get; }
        double? PixelSpacingRow { get; }
        double? PixelSpacingColumn { get; }
        double? SliceLocation { get; }
        double? SliceThickness { get; }
    }

    public interface IRTImage : IObjectCommon
    {
        string RTImageDescription { get; }
        string RTImageLabel { get; }
        string RTImageType { get; }
        DateTime? CreationDateTime { get; }
        double? IsocenterPositionX { get; }
        double? IsocenterPositionY { get; }
        double? IsocenterPositionZ { get; }
        IPlan Plan { get; }
        int? BeamNumber { get; }
    }

    public interface IStructureSet : IObjectCommon
    {
        string Name { get; }
        string Description { get; }
        DateTime? CreationDateTime { get; }
        DateTime? StructureSetDateTime { get; }
        /// <summary>
        /// Each pair holds the referenced SOP instance UID and the image it names.
        /// </summary>
        IList<Tuple<string, IImage>> ReferencedContourImages { get; }
    }
}
