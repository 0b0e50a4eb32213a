/*
 * Builds one fixed model with patients, series, plans, beams, structure sets, images, a dose and
 * RT images, all linked to one another and in chosen completeness states, and a setup with two
 * watched folders. The constructor wires every link first and creates the adapter over the model
 * and setup as its last step. Make gives each object its ID and state.
 */
using System;
using DM;

namespace DataModelAbstraction.Tests
{
    /// <summary>
    /// A small stand-in data model with known object IDs, and the adapter over it.
    /// Patients 1 (Smith) and 2 (Doe); series 50 (UID 1.2.50); complete plan 10 with complete beam 11, stub
    /// beam 12, application setup 13 and complete structure set 20, which references complete
    /// image 30 and stub image 31 (SOP instance UID 1.2.31); stub plan 40; complete dose 60 of plans 10 and 40 and beam 11;
    /// complete RT images 70 (plan 10, beam 1) and 71 (plan 40); complete plan 80 whose structure
    /// set 81 is a stub; watched folders /data/a (0) and /data/b (1).
    /// </summary>
    class Sample
    {
        public DataModel Model = new DataModel();
        public SetupDM Setup = new SetupDM();
        public Patient Smith = Make<Patient>(1);
        public Patient Doe = Make<Patient>(2);
        public Plan Plan = Make<Plan>(10);
        public Beam Beam = Make<Beam>(11);
        /// <summary>
        /// Beam 12 is NotSet, so links through it count as incomplete.
        /// </summary>
        public Beam StubBeam = Make<Beam>(12, CompletenessStateType.NotSet);
        public StructureSet StructureSet = Make<StructureSet>(20);
        public Image Image = Make<Image>(30);
        public Image StubImage = Make<Image>(31, CompletenessStateType.NotSet);
        public Plan StubPlan = Make<Plan>(40, CompletenessStateType.NotSet);
        public Dose Dose = Make<Dose>(60);
        public RTImage RTImage = Make<RTImage>(70);
        public RTImage StubPlanRTImage = Make<RTImage>(71);
        public DataModelAbstraction_DM_Adapter Adapter;

        public Sample()
        {
            Smith.Name = "Smith, John";
            Smith.ID = "A123";
            Doe.Name = "Doe, Jane";
            Doe.ID = "B7";
            Model.Patients.AddRange(new IPatient[] { Smith, Doe });

            Series series = Make<Series>(50);
            series.SeriesInstanceUID = "1.2.50";
            Model.Series.Add(series);
            // These eight objects get patient 1 and series 50 and join that patient's object list.
            // Plan 80 and structure set 81 are not in this list.
            foreach (ObjectCommon obj in new ObjectCommon[] { Plan, StructureSet, Image, StubImage, StubPlan, Dose, RTImage, StubPlanRTImage })
            {
                obj.Patient = Smith;
                obj.Series = series;
                Smith.Objects.Add(obj);
            }

            Beam.BeamNumber = 1;
            StubImage.SOPInstanceUID = "1.2.31";
            StubBeam.BeamNumber = 2;
            Beam.Doses.Add(Dose);
            // Beams are keyed by beam number; the keys 1 and 2 equal the numbers set above, which
            // RT image lookups by number depend on.
            Plan.Beams[1] = Beam;
            Plan.Beams[2] = StubBeam;
            Plan.ApplicationSetups.Add(Make<ApplicationSetup>(13));
            Plan.StructureSet = StructureSet;
            Plan.PlanDateTime = new DateTime(2026, 1, 1);
            // Each referenced contour image pairs a UID string with the image object.
            StructureSet.ReferencedContourImages.Add(Tuple.Create("1.2.30", (IImage)Image));
            StructureSet.ReferencedContourImages.Add(Tuple.Create("1.2.31", (IImage)StubImage));
            // Plan 80 is complete and belongs to patient 2, with no series. Its structure set 81
            // is NotSet and is reachable only through the plan, because it is never added to the
            // model's structure sets.
            Plan planWithStubStrSet = Make<Plan>(80);
            planWithStubStrSet.Patient = Doe;
            planWithStubStrSet.StructureSet = Make<StructureSet>(81, CompletenessStateType.NotSet);
            Model.Plans.AddRange(new IPlan[] { Plan, StubPlan, planWithStubStrSet });
            Model.StructureSets.Add(StructureSet);
            Model.Images.AddRange(new IImage[] { Image, StubImage });

            // Dose 60 is linked to both complete plan 10 and NotSet plan 40, so it feeds both the
            // complete and the stub dose-plan links.
            Dose.Plans.Add(Plan);
            Dose.Plans.Add(StubPlan);
            Model.Doses.Add(Dose);
            RTImage.Plan = Plan;
            RTImage.BeamNumber = 1;
            StubPlanRTImage.Plan = StubPlan;
            Model.RTImages.AddRange(new IRTImage[] { RTImage, StubPlanRTImage });

            // The watched folders are added in this order, /data/a then /data/b.
            Setup.FoldersToWatch.Folders.Add(new Folder { Path = "/data/a" });
            Setup.FoldersToWatch.Folders.Add(new Folder { Path = "/data/b" });
            // Only plan 10 and dose 60 get file sources here. Image 30 has none unless a test adds
            // one.
            Plan.DataSourceInfoInterface = new DataSources();
            Plan.DataSourceInfoInterface.Sources.Add(new DataSourceInfo { RootSource = "/data/b", RelativeSource = "plan.dcm" });
            Dose.DataSourceInfoInterface = new DataSources();
            Dose.DataSourceInfoInterface.Sources.Add(new DataSourceInfo { RootSource = "/data/a", RelativeSource = "dose.dcm" });

            Adapter = new DataModelAbstraction_DM_Adapter(Model, Setup);
        }

        /// <summary>
        /// A null ID is allowed so tests can build objects without one. The state defaults to
        /// Complete.
        /// </summary>
        public static T Make<T>(long? _id, CompletenessStateType _state = CompletenessStateType.Complete) where T : DataCommon, new()
        {
            return new T { ObjectID = _id, CompletenessStateInterface = new CompletenessInfo { CompletenessState = _state } };
        }
    }
}
