using System;
using System.Linq;
using Usuals.EventTools;

namespace DataModelAbstraction
{
    /// <summary>
    /// A data model seen as queryable rows for a database: patients, the complete objects and the
    /// links between them, stub objects and the links to them, and files and folders.
    /// </summary>
    public interface IDataModelAbstraction : IDisposable
    {
        event EventHandler<AddedEventArgs<IPatientDMA>> PatientsChanged;

        IQueryable<IPatientDMA> Patients { get; }
        IQueryable<IPlanDMA> Plans { get; }
        IQueryable<IStructureSetDMA> StructureSets { get; }
        IQueryable<IObjectDMA> Objects { get; }
        IQueryable<IDosePlanDMA> DosePlans { get; }
        IQueryable<IDoseDMA> Doses { get; }
        IQueryable<IBeamDMA> Beams { get; }
        IQueryable<IDoseBeamDMA> DoseBeams { get; }
        IQueryable<IPlanStrSetDMA> PlanStrSets { get; }
        IQueryable<IPlanStubStrSetDMA> PlanStubStrSets { get; }
        IQueryable<IImageDMA> Images { get; }
        IQueryable<IStrSetRefImageDMA> StrSetRefImages { get; }
        IQueryable<IStrSetRefStubImageDMA> StrSetRefStubImages { get; }
        IQueryable<IStubPlanDMA> StubPlans { get; }
        IQueryable<IStubImageDMA> StubImages { get; }
        IQueryable<IRTImageDMA> RTImages { get; }
        IQueryable<IRTImagePlanDMA> RTImagePlans { get; }
        IQueryable<IRTImageStubPlanDMA> RTImageStubPlans { get; }
        IQueryable<IDoseStubPlan_DMA> DoseStubPlans { get; }
        IQueryable<IRTImageBeamDMA> RTImageBeams { get; }
        IQueryable<IApplicationSetupDMA> ApplicationSetups { get; }
        IQueryable<ISeriesDMA> Series { get; }
        IQueryable<IFileDMA> Files { get; }
        IQueryable<IFolderDMA> Folders { get; }

        /// <summary>
        /// _count patients from the zero-based position _start.
        /// </summary>
        IQueryable<IPatientDMA> PatientsRange(int _start, int _count);

        /// <summary>
        /// The complete objects of the patient whose object ID is _patientID.
        /// </summary>
        IQueryable<IObjectDMA> GetPatientObjects(long _patientID);

        /// <summary>
        /// The patients whose name or ID holds every one of _filtered_words, sorted by _sort_rule.
        /// </summary>
        IQueryable<IPatientDMA> GetPatients(PatientSortRule _sort_rule, IQueryable<string> _filtered_words);
    }
}
