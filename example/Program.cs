/*
 * Links plain DM objects by hand (plan to patient, beam, application setup and structure set; dose
 * to two plans and to the beam's dose list; RT image to a plan; structure set to an image). It
 * then fills the model's lists and adds two paths to the setup's watched folders, and only after
 * that builds the adapter over both. Plan 40 is made in the NotSet state and is printed as a stub
 * plan beside the complete plan 10.
 */
using System;
using System.Linq;
using DataModelAbstraction;
using DM;

// Builds a small data model in the stand-in DM, wraps it in the adapter and prints some rows.
class Program
{
    /// <summary>
    /// One helper makes any DataCommon subtype with its object ID and completeness state set. Every
    /// other property keeps its default, so DataSourceInfoInterface stays null until a caller gives
    /// it a DataSources.
    /// </summary>
    static T Make<T>(long _id, CompletenessStateType _state) where T : DataCommon, new()
    {
        return new T { ObjectID = _id, CompletenessStateInterface = new CompletenessInfo { CompletenessState = _state } };
    }

    static void Main()
    {
        var complete = CompletenessStateType.Complete;
        var stub = CompletenessStateType.NotSet;
        var model = new DataModel();
        var setup = new SetupDM();
        setup.FoldersToWatch.Folders.Add(new Folder { Path = "/watched/ct" });
        setup.FoldersToWatch.Folders.Add(new Folder { Path = "/watched/rt" });

        var anna = Make<Patient>(1, complete);
        anna.Name = "Berg, Anna";
        anna.ID = "P-001";
        var carl = Make<Patient>(2, complete);
        carl.Name = "Adler, Carl";
        carl.ID = "P-002";
        // The patients go straight into the list instead of through AddPatient, so PatientAdded is
        // not raised for them.
        model.Patients.AddRange(new[] { anna, carl });

        var image = Make<Image>(30, complete);
        image.DataSourceInfoInterface = new DataSources();
        image.DataSourceInfoInterface.Sources.Add(new DataSourceInfo { RootSource = "/watched/ct", RelativeSource = "ct/slice1.dcm" });
        var structure_set = Make<StructureSet>(20, complete);
        // The first item is the referenced SOP instance UID; the image object itself has no
        // SOPInstanceUID set.
        structure_set.ReferencedContourImages.Add(Tuple.Create("1.2.3.30", (IImage)image));
        var beam = Make<Beam>(11, complete);
        beam.BeamNumber = 1;
        beam.BeamName = "AP";
        var plan = Make<Plan>(10, complete);
        plan.Name = "Prostate";
        plan.PlanDateTime = new DateTime(2026, 3, 2);
        // Only the plan points at its patient. anna.Objects stays empty, so her GetCompleteObjects
        // yields nothing in this model.
        plan.Patient = anna;
        // The key is the same 1 as BeamNumber; GetBeamByBeamNumber searches the values by
        // BeamNumber, not by the key.
        plan.Beams[1] = beam;
        plan.ApplicationSetups.Add(Make<ApplicationSetup>(12, complete));
        plan.StructureSet = structure_set;
        plan.DataSourceInfoInterface = new DataSources();
        plan.DataSourceInfoInterface.Sources.Add(new DataSourceInfo { RootSource = "/watched/rt", RelativeSource = "rt/plan.dcm" });
        var stub_plan = Make<Plan>(40, stub);
        var dose = Make<Dose>(60, complete);
        dose.Plans.Add(plan);
        dose.Plans.Add(stub_plan);
        beam.Doses.Add(dose);
        var rt_image = Make<RTImage>(70, complete);
        // The RT image's only plan is the NotSet plan 40, and its BeamNumber stays null.
        rt_image.Plan = stub_plan;
        model.Plans.AddRange(new[] { plan, stub_plan });
        model.Doses.Add(dose);
        model.RTImages.Add(rt_image);
        model.StructureSets.Add(structure_set);
        model.Images.Add(image);

        using (IDataModelAbstraction adapter = new DataModelAbstraction.DataModelAbstraction_DM_Adapter(model, setup))
        {
            var by_name = new PatientSortRule { PatientSortProperty = PatientSortProperty.Name, SortDirection = SortDirection.Ascending };
            // Sorting by name ascending puts "Adler, Carl" (object 2) ahead of "Berg, Anna"
            // (object 1). The single filter word "p-00" is in lower case, while both IDs start
            // with "P-00".
            foreach (IPatientDMA patient in adapter.GetPatients(by_name, new[] { "p-00" }.AsQueryable()))
                Console.WriteLine($"patient {patient.ID}: {patient.PatientFullName} ({patient.PersonID})");
            foreach (IPlanDMA row in adapter.Plans)
                Console.WriteLine($"plan {row.ID}: {row.Name}");
            // The beam holds no reference to its plan; only the plan's Beams dictionary does, yet
            // each row names the plan it belongs to.
            foreach (IBeamDMA row in adapter.Beams)
                Console.WriteLine($"beam {row.ID}: {row.Name} of plan {row.PlanObjectID}");
            foreach (IDosePlanDMA row in adapter.DosePlans)
                Console.WriteLine($"dose {row.DoseID} -> plan {row.PlanID}");
            foreach (IStrSetRefImageDMA row in adapter.StrSetRefImages)
                Console.WriteLine($"structure set {row.StructureSetID} -> image {row.ImageID}");
            foreach (IDoseStubPlan_DMA row in adapter.DoseStubPlans)
                Console.WriteLine($"dose {row.DoseID} -> stub plan {row.StubPlanID}");
            foreach (IRTImageStubPlanDMA row in adapter.RTImageStubPlans)
                Console.WriteLine($"RT image {row.RTImageID} -> stub plan {row.StubPlanID}");
            foreach (IFolderDMA row in adapter.Folders)
                Console.WriteLine($"folder {row.ID}: {row.Path}");
            // ObjectId and RootFolderID are nullable, and a null prints as an empty string in the
            // interpolation.
            foreach (IFileDMA row in adapter.Files)
                Console.WriteLine($"file of object {row.ObjectId} in folder {row.RootFolderID}: {row.Path}");
        }
    }
}
