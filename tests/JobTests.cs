/*
 * Each test checks one kind of output from the adapter over a Sample data model: listing, paging,
 * search and sort of patients, the added-patient event, a patient's complete objects, rows of
 * complete objects, link rows, file and folder rows, and stub rows. The expected IDs pin down the
 * sample's makeup: patients 1 and 2, plans 10 and 80, beam 11, structure set 20, image 30, stub
 * image 31, stub plan 40, series 50, dose 60, and RT images 70 and 71.
 */
using System.Collections.Generic;
using System.Linq;
using DM;
using Xunit;

namespace DataModelAbstraction.Tests
{
    /// <summary>
    /// One test a job, each through the adapter over the sample data model.
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// A field initializer, and xUnit makes a new class instance for each test, so every test
        /// gets its own Sample. A handler or patient added in one test never reaches another.
        /// </summary>
        Sample mSample = new Sample();

        [Fact]
        public void PatientsAreListedAndPaged()
        {
            Assert.Equal(new long[] { 1, 2 }, mSample.Adapter.Patients.Select(p => p.ID));
            // PatientsRange(1, 1) skips one row and takes one, so it yields the row at position 1,
            // which is expected to be "Doe, Jane".
            Assert.Equal(new[] { "Doe, Jane" }, mSample.Adapter.PatientsRange(1, 1).Select(p => p.PatientFullName));
        }

        [Fact]
        public void PatientsAreSearchedAndSorted()
        {
            var by_name = new PatientSortRule { PatientSortProperty = PatientSortProperty.Name, SortDirection = SortDirection.Ascending };

            // With no filter words every patient passes, and name order puts patient 2 ahead of
            // patient 1.
            Assert.Equal(new long[] { 2, 1 }, mSample.Adapter.GetPatients(by_name, new string[0].AsQueryable()).Select(p => p.ID));
            // A patient is kept only if both words are found in its name or ID, and only patient 1
            // qualifies.
            Assert.Equal(new long[] { 1 }, mSample.Adapter.GetPatients(by_name, new[] { "SMI", "a12" }.AsQueryable()).Select(p => p.ID));
        }

        [Fact]
        public void AddedPatientIsAnnounced()
        {
            var announced = new List<IPatientDMA>();
            mSample.Adapter.PatientsChanged += (sender, e) => announced.Add(e.ObjectAdded);

            // The patient is added through AddPatient rather than a list. The test expects the
            // adapter to pass this on as PatientsChanged.
            mSample.Model.AddPatient(Sample.Make<Patient>(3));

            // Assert.Single fails on zero or on several announcements, and otherwise hands back
            // the one row so its ID can be checked.
            Assert.Equal(3, Assert.Single(announced).ID);
        }

        [Fact]
        public void PatientObjectsAreTheCompleteOnes()
        {
            // Plan 80 is listed in Objects but is absent here, so it is not among patient 1's
            // complete objects.
            Assert.Equal(new long[] { 10, 20, 30, 60, 70, 71 }, mSample.Adapter.GetPatientObjects(1).Select(o => o.ID));
        }

        [Fact]
        public void ObjectRowsCarryPatientAndSeries()
        {
            var objects = mSample.Adapter.Objects.ToList();

            // The expected order is plans, then dose, RT images, structure set and image, so this
            // test depends on the adapter's row order and not only on its contents.
            Assert.Equal(new long[] { 10, 80, 60, 70, 71, 20, 30 }, objects.Select(o => o.ID));
            // objects[0] is plan 10, which should carry patient 1 and series 50.
            Assert.Equal(new long?[] { 1, 50 }, new[] { objects[0].PatientID, objects[0].SeriesID });
        }

        [Fact]
        public void PlanBeamAndApplicationSetupRows()
        {
            Assert.Equal(new long[] { 10, 80 }, mSample.Adapter.Plans.Select(p => p.ID));
            // AsEnumerable moves the tuple projection into memory, because a tuple literal cannot
            // appear in an expression tree.
            Assert.Equal(new[] { (11L, 10L) }, mSample.Adapter.Beams.AsEnumerable().Select(b => (b.ID, b.PlanObjectID)));
            Assert.Equal(new[] { (13L, 10L) }, mSample.Adapter.ApplicationSetups.AsEnumerable().Select(a => (a.ID, a.PlanObjectID)));
        }

        [Fact]
        public void DoseImageRTImageStructureSetAndSeriesRows()
        {
            Assert.Equal(new long[] { 60 }, mSample.Adapter.Doses.Select(d => d.ID));
            Assert.Equal(new long[] { 30 }, mSample.Adapter.Images.Select(i => i.ID));
            Assert.Equal(new long[] { 70, 71 }, mSample.Adapter.RTImages.Select(r => r.ID));
            Assert.Equal(new long[] { 20 }, mSample.Adapter.StructureSets.Select(s => s.ID));
            Assert.Equal(new[] { (50L, "1.2.50") }, mSample.Adapter.Series.AsEnumerable().Select(s => (s.ID, s.SeriesInstanceUID)));
        }

        [Fact]
        public void LinkRowsJoinCompleteObjects()
        {
            IDataModelAbstraction adapter = mSample.Adapter;

            // Dose 60 also links to stub plan 40, but only the complete plan 10 is expected here;
            // that other link is checked in DoseStubPlans.
            Assert.Equal(new[] { (60L, 10L) }, adapter.DosePlans.AsEnumerable().Select(l => (l.DoseID, l.PlanID)));
            Assert.Equal(new[] { (60L, 11L) }, adapter.DoseBeams.AsEnumerable().Select(l => (l.DoseID, l.BeamID)));
            Assert.Equal(new[] { (10L, 20L) }, adapter.PlanStrSets.AsEnumerable().Select(l => (l.PlanID, l.StructureSetID)));
            Assert.Equal(new[] { (20L, 30L) }, adapter.StrSetRefImages.AsEnumerable().Select(l => (l.StructureSetID, l.ImageID)));
            Assert.Equal(new[] { (70L, 10L) }, adapter.RTImagePlans.AsEnumerable().Select(l => (l.RTImageID, l.PlanID)));
            Assert.Equal(new[] { (70L, 11L) }, adapter.RTImageBeams.AsEnumerable().Select(l => (l.RTImageID, l.BeamID)));
        }

        [Fact]
        public void FileAndFolderRows()
        {
            // Calling Value throws on null, so the test also requires every file to have both an
            // object and a root folder. plan.dcm belongs under folder 1 and dose.dcm under folder
            // 0.
            Assert.Equal(new[] { (10L, 1L, "plan.dcm"), (60L, 0L, "dose.dcm") }, mSample.Adapter.Files.AsEnumerable().Select(f => (f.ObjectId.Value, f.RootFolderID.Value, f.Path)));
            // Folder IDs 0 and 1 are expected to follow the order of the paths "/data/a" and
            // "/data/b".
            Assert.Equal(new[] { (0L, "/data/a"), (1L, "/data/b") }, mSample.Adapter.Folders.AsEnumerable().Select(f => (f.ID, f.Path)));
        }

        [Fact]
        public void StubRowsAndLinksToStubs()
        {
            IDataModelAbstraction adapter = mSample.Adapter;

            // No stub plan rows are expected, even though RT image 71 and dose 60 link to stub
            // plan 40 below.
            Assert.Empty(adapter.StubPlans);
            Assert.Equal(new[] { (31L, "1.2.31") }, adapter.StubImages.AsEnumerable().Select(s => (s.ID, s.SOPInstanceUID)));
            Assert.Equal(new[] { (80L, 81L) }, adapter.PlanStubStrSets.AsEnumerable().Select(l => (l.PlanID, l.StubStructureSetID)));
            Assert.Equal(new[] { (20L, 31L) }, adapter.StrSetRefStubImages.AsEnumerable().Select(l => (l.StructureSetID, l.StubImageID)));
            Assert.Equal(new[] { (71L, 40L) }, adapter.RTImageStubPlans.AsEnumerable().Select(l => (l.RTImageID, l.StubPlanID)));
            Assert.Equal(new[] { (60L, 40L) }, adapter.DoseStubPlans.AsEnumerable().Select(l => (l.DoseID, l.StubPlanID)));
        }
    }
}
