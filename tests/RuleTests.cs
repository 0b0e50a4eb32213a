/*
 * Checks the adapter's rules and its error paths against the Sample model, which xUnit builds
 * fresh for each test case because it creates a new RuleTests instance per case. Most tests change
 * the sample model or one of its objects, then read a query on the adapter (Objects, DoseBeams,
 * DosePlans, GetPatients, Files, and others) and assert which rows appear. The last part builds
 * each link adapter directly from hand-made objects and expects NotSupportedException for an
 * incomplete part, or NullReferenceException for a missing ID or argument.
 */
#pragma warning disable xUnit1026 // the case name only labels each row of a theory
using System;
using System.Collections.Generic;
using System.Linq;
using DataModelAbstraction_DM_Adapter;
using DM;
using Xunit;
using static DataModelAbstraction.Tests.Sample;

namespace DataModelAbstraction.Tests
{
    /// <summary>
    /// The rules, branches and error paths that the jobs rest on.
    /// </summary>
    public class RuleTests
    {
        /// <summary>
        /// Constant aliases keep the InlineData rows short; attribute arguments must be constants.
        /// </summary>
        const CompletenessStateType Complete = CompletenessStateType.Complete;
        const CompletenessStateType NotSet = CompletenessStateType.NotSet;

        Sample mSample = new Sample();

        [Theory]
        [InlineData("null")]
        [InlineData("NotSet")]
        [InlineData("no state")]
        public void IncompleteObjectsStayOutOfCompleteRows(string _variant)
        {
            // The IDs are taken before the additions, and the assertion expects the same IDs in
            // the same order afterwards.
            var before = mSample.Adapter.Objects.Select(o => o.ID).ToList();

            mSample.Model.Plans.Add(Variant<Plan>(_variant));
            mSample.Model.Doses.Add(Variant<Dose>(_variant));
            mSample.Model.RTImages.Add(Variant<RTImage>(_variant));
            mSample.Model.StructureSets.Add(Variant<StructureSet>(_variant));
            mSample.Model.Images.Add(Variant<Image>(_variant));

            Assert.Equal(before, mSample.Adapter.Objects.Select(o => o.ID));
        }

        static T Variant<T>(string _variant) where T : DataCommon, new()
        {
            // "null" gives no object, "no state" gives object 90 with no completeness info set
            // here, and any other text, such as "NotSet", gives object 90 in the NotSet state.
            return _variant == "null" ? null : _variant == "no state" ? new T { ObjectID = 90 } : Make<T>(90, NotSet);
        }

        [Fact]
        public void DoseBeamsNeedACompleteBeamAndDose()
        {
            // Beam 12 is NotSet but gets complete dose 61; complete beam 11 gets NotSet dose 62.
            // Neither pairing may appear, which leaves only the sample's pairing of dose 60 with
            // beam 11.
            mSample.StubBeam.Doses.Add(Make<Dose>(61));
            mSample.Beam.Doses.Add(Make<Dose>(62, NotSet));

            Assert.Equal(new[] { (60L, 11L) }, mSample.Adapter.DoseBeams.AsEnumerable().Select(l => (l.DoseID, l.BeamID)));
        }

        [Theory]
        [InlineData(Complete, true, false)]
        [InlineData(NotSet, false, true)]
        [InlineData(CompletenessStateType.Stub, false, false)]
        public void DosePlansAndDoseStubPlansSplitByPlanState(CompletenessStateType _state, bool _in_dose_plans, bool _in_dose_stub_plans)
        {
            // Plan 41 joins dose 60. The rows expect a complete plan only in DosePlans, a NotSet
            // plan only in DoseStubPlans, and a Stub plan in neither.
            mSample.Dose.Plans.Add(Make<Plan>(41, _state));

            Assert.Equal(_in_dose_plans, mSample.Adapter.DosePlans.Any(l => l.PlanID == 41));
            Assert.Equal(_in_dose_stub_plans, mSample.Adapter.DoseStubPlans.Any(l => l.StubPlanID == 41));
        }

        [Theory]
        [InlineData(null)]
        [InlineData(2)]
        [InlineData(3)]
        public void RTImageWithoutACompleteBeamOfItsNumberIsNoRTImageBeam(int? _beam_number)
        {
            // RT image 70 points at plan 10. A null beam number matches no beam, 2 is the key of
            // NotSet beam 12, and 3 is no key at all. RT image 71 points at NotSet plan 40, so the
            // whole query must come out empty.
            mSample.RTImage.BeamNumber = _beam_number;

            Assert.Empty(mSample.Adapter.RTImageBeams);
        }

        [Theory]
        [InlineData((object)null)]
        [InlineData(new object[] { new[] { "smith", "b7" } })]
        public void SearchGivesNoPatients(string[] _words)
        {
            var rule = new PatientSortRule { PatientSortProperty = PatientSortProperty.ID };

            // A null word list is passed as null rather than as an empty query. Both rows expect
            // no patients.
            Assert.Empty(mSample.Adapter.GetPatients(rule, _words?.AsQueryable()));
        }

        [Fact]
        public void NewestSortsByEachPatientsLatestPlanDate()
        {
            // Plan 83 gives patient 2 a date earlier than plan 84 gives patient 1. Patient 1 also
            // has plan 10 with an earlier date than both, so the ascending order 2, 1 holds only
            // if each patient's latest plan date is used.
            Plan doe_plan = Make<Plan>(83);
            doe_plan.Patient = mSample.Doe;
            doe_plan.PlanDateTime = new DateTime(2026, 6, 1);
            Plan smith_plan = Make<Plan>(84);
            smith_plan.Patient = mSample.Smith;
            smith_plan.PlanDateTime = new DateTime(2026, 9, 1);
            mSample.Model.Plans.AddRange(new[] { doe_plan, smith_plan });
            var rule = new PatientSortRule { PatientSortProperty = PatientSortProperty.Newest, SortDirection = SortDirection.Ascending };

            // This passes an empty word array, not null, unlike the search test.
            Assert.Equal(new long[] { 2, 1 }, mSample.Adapter.GetPatients(rule, new string[0].AsQueryable()).Select(p => p.ID));
        }

        [Theory]
        [InlineData(PatientSortProperty.Name, new long[] { 1, 2, 3 })]
        [InlineData(PatientSortProperty.ID, new long[] { 2, 3, 1 })]
        [InlineData(PatientSortProperty.Newest, new long[] { 3, 1, 2 })]
        public void TieBreakStaysAscendingWhenSortingDescending(PatientSortProperty _property, long[] _expected)
        {
            // Uses a separate model and an adapter with a null setup. The object IDs 1 to 3 are
            // what the results are compared against, not the person ID strings.
            var model = new DataModel();
            foreach (var (id, name, person_id) in new[] { (1, "Lee", "P1"), (2, "Lee", "P2"), (3, "Kim", "P1") })
            {
                Patient patient = Make<Patient>(id);
                patient.Name = name;
                patient.ID = person_id;
                model.Patients.Add(patient);
            }
            // Descending by name gives the two Lees (1 and 2) before Kim (3), and the tie comes
            // out 1 before 2. Descending by person ID puts P2 (2) first, and 3 and 1 share P1 and
            // come out Kim before Lee. This model has no plans, so Newest ties all three, giving
            // Kim, then 1 before 2.
            var rule = new PatientSortRule { PatientSortProperty = _property, SortDirection = SortDirection.Descending };

            Assert.Equal(_expected, new DataModelAbstraction_DM_Adapter(model, null).GetPatients(rule, new string[0].AsQueryable()).Select(p => p.ID));
        }

        [Fact]
        public void UnknownPatientHasNoObjects()
        {
            // 99 is not a patient object ID in the sample. The adapter must return an empty result
            // and not throw.
            Assert.Empty(mSample.Adapter.GetPatientObjects(99));
        }

        [Fact]
        public void MissingPatientOrDataModelIsRefused()
        {
            Assert.Throws<NullReferenceException>(() => mSample.Model.AddPatient(null));
            Assert.Throws<NullReferenceException>(() => new DataModelAbstraction_DM_Adapter(null, mSample.Setup));
        }

        [Fact]
        public void FileUnderAnUnwatchedRootGetsMinusOne()
        {
            // Image 30's only source root is not one of the watched folders, so the file row for
            // object 30 must carry -1 as its root folder ID. Single also requires exactly one file
            // row for that object.
            mSample.Image.DataSourceInfoInterface = new DataSources();
            mSample.Image.DataSourceInfoInterface.Sources.Add(new DataSourceInfo { RootSource = "/elsewhere", RelativeSource = "ct.dcm" });

            Assert.Equal(-1L, mSample.Adapter.Files.Single(f => f.ObjectId == 30).RootFolderID);
        }

        /// <summary>
        /// The beam is stored under key 1, which matches the beam number that BeamOf sets. Without
        /// a beam, the plan has no beams.
        /// </summary>
        static Plan PlanOf(long? _id, CompletenessStateType _state = Complete, IStructureSet _structure_set = null, IBeam _beam = null)
        {
            Plan plan = Make<Plan>(_id, _state);
            plan.StructureSet = _structure_set;
            if (_beam != null)
                plan.Beams[1] = _beam;
            return plan;
        }

        /// <summary>
        /// The default beam number 1 matches the key that PlanOf uses, so an RT image built from
        /// both finds its beam.
        /// </summary>
        static RTImage RTImageOf(long? _id, IPlan _plan, int? _beam_number = 1)
        {
            RTImage rt_image = Make<RTImage>(_id);
            rt_image.Plan = _plan;
            rt_image.BeamNumber = _beam_number;
            return rt_image;
        }

        static Beam BeamOf(long? _id, CompletenessStateType _state = Complete)
        {
            Beam beam = Make<Beam>(_id, _state);
            beam.BeamNumber = 1;
            return beam;
        }

        /// <summary>
        /// The construction is wrapped in an Action so that Assert.Throws runs it and catches its
        /// exception.
        /// </summary>
        static object[] Case(string _name, Action _construct) => new object[] { _name, _construct };

        /// <summary>
        /// Each case builds one link adapter in which exactly one referenced record is NotSet while
        /// the rest are complete.
        /// </summary>
        public static IEnumerable<object[]> IncompleteRecords()
        {
            yield return Case("application setup", () => new ApplicationSetupDMA_DM_Adapter(Make<ApplicationSetup>(13, NotSet), PlanOf(10)));
            yield return Case("beam's plan", () => new BeamDMA_DM_Adapter(BeamOf(11), PlanOf(10, NotSet)));
            yield return Case("dose-beam beam", () => new DoseBeamDMA_DM_Adapter(Make<Dose>(60), BeamOf(11, NotSet)));
            yield return Case("dose-plan dose", () => new DosePlanDMA_DM_Adapter(Make<Dose>(60, NotSet), PlanOf(10)));
            yield return Case("plan's structure set", () => new PlanStrSetDMA_DM_Adapter(PlanOf(10, Complete, Make<StructureSet>(20, NotSet))));
            yield return Case("RT image's beam", () => new RTImageBeamDMA_DM_Adapter(RTImageOf(70, PlanOf(10, Complete, null, BeamOf(11, NotSet)))));
            yield return Case("RT image's plan", () => new RTImagePlanDMA_DM_Adapter(RTImageOf(70, PlanOf(10, NotSet))));
            yield return Case("referenced image", () => new StrSetRefImageDMA_DM_Adapter(Make<StructureSet>(20), Make<Image>(30, NotSet)));
            // A null structure set here is expected to give NotSupportedException, not the
            // NullReferenceException that the null arguments in the next list give.
            yield return Case("null structure set", () => new StrSetRefImageDMA_DM_Adapter(null, Make<Image>(30)));
        }

        [Theory]
        [MemberData(nameof(IncompleteRecords))]
        public void IncompleteRecordIsNotSupported(string _case, Action _construct)
        {
            Assert.Throws<NotSupportedException>(_construct);
        }

        /// <summary>
        /// Each case leaves out one object ID (null) or one constructor argument. The other parts
        /// stay valid, so the missing one is what must cause the exception.
        /// </summary>
        public static IEnumerable<object[]> MissingIDsAndArguments()
        {
            yield return Case("application setup ID", () => new ApplicationSetupDMA_DM_Adapter(Make<ApplicationSetup>(null), PlanOf(10)));
            yield return Case("null application setup", () => new ApplicationSetupDMA_DM_Adapter(null, PlanOf(10)));
            yield return Case("beam's plan ID", () => new BeamDMA_DM_Adapter(BeamOf(11), PlanOf(null)));
            yield return Case("null beam plan", () => new BeamDMA_DM_Adapter(BeamOf(11), null));
            yield return Case("dose-beam dose ID", () => new DoseBeamDMA_DM_Adapter(Make<Dose>(null), BeamOf(11)));
            yield return Case("null dose-beam dose", () => new DoseBeamDMA_DM_Adapter(null, BeamOf(11)));
            yield return Case("dose-plan plan ID", () => new DosePlanDMA_DM_Adapter(Make<Dose>(60), PlanOf(null)));
            yield return Case("null dose-plan plan", () => new DosePlanDMA_DM_Adapter(Make<Dose>(60), null));
            yield return Case("dose-stub plan ID", () => new DoseStubPlanDMA_DM_Adapter(Make<Dose>(60), PlanOf(null, NotSet)));
            yield return Case("null dose-stub plan dose", () => new DoseStubPlanDMA_DM_Adapter(null, PlanOf(40, NotSet)));
            yield return Case("plan ID", () => new PlanStrSetDMA_DM_Adapter(PlanOf(null, Complete, Make<StructureSet>(20))));
            yield return Case("null plan", () => new PlanStrSetDMA_DM_Adapter(null));
            // The structure set is NotSet, as the stub link needs, so only its missing ID is at
            // fault.
            yield return Case("stub structure set ID", () => new PlanStubStrSetDMA_DM_Adapter(PlanOf(10, Complete, Make<StructureSet>(null, NotSet))));
            yield return Case("plan without structure set", () => new PlanStubStrSetDMA_DM_Adapter(PlanOf(10)));
            yield return Case("RT image-beam beam ID", () => new RTImageBeamDMA_DM_Adapter(RTImageOf(70, PlanOf(10, Complete, null, BeamOf(null)))));
            // The plan has no beams and the RT image has no beam number, so there is no number to
            // look up.
            yield return Case("RT image without beam number", () => new RTImageBeamDMA_DM_Adapter(RTImageOf(70, PlanOf(10), null)));
            yield return Case("RT image-plan image ID", () => new RTImagePlanDMA_DM_Adapter(RTImageOf(null, PlanOf(10))));
            yield return Case("RT image-stub plan ID", () => new RTImageStubPlanDMA_DM_Adapter(RTImageOf(70, PlanOf(null, NotSet))));
            yield return Case("RT image without plan", () => new RTImageStubPlanDMA_DM_Adapter(RTImageOf(70, null)));
            yield return Case("structure set ID", () => new StrSetRefImageDMA_DM_Adapter(Make<StructureSet>(null), Make<Image>(30)));
            yield return Case("stub link structure set ID", () => new StrSetRefStubImageDMA_DM_Adapter(Make<StructureSet>(null), Make<Image>(31, NotSet)));
            yield return Case("null stub image", () => new StrSetRefStubImageDMA_DM_Adapter(Make<StructureSet>(20), null));
        }

        [Theory]
        [MemberData(nameof(MissingIDsAndArguments))]
        public void MissingIDOrArgumentIsANullReference(string _case, Action _construct)
        {
            Assert.Throws<NullReferenceException>(_construct);
        }

        [Fact]
        public void StubImageWithoutIDIsANullReference()
        {
            // The NotSet image with no ID goes into the model without error, because it is added
            // outside the Assert.Throws lambda. The exception is expected only when StubImages is
            // enumerated.
            mSample.Model.Images.Add(Make<Image>(null, NotSet));

            Assert.Throws<NullReferenceException>(() => mSample.Adapter.StubImages.ToList());
        }
    }
}
