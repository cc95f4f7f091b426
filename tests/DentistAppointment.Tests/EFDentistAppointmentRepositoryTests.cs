/*
 * Checks EFDentistAppointmentRepository against a database. Each test seeds tables with raw SQL
 * through Execute, calls repository methods inside a using block, and reads the tables back with
 * SQL through Query. Expected rows are written as column values joined by '|'. The helpers at the
 * end give every built row text derived from its tooth or notes, so a result shows which input
 * produced it. Every test assumes empty tables and identity IDs starting at 1, because it later
 * refers to seeded rows as ID 1, 2 or 3.
 */
namespace DentistAppointment.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using DentistAppointment.Abstract;
    using DentistAppointment.Concrete;
    using DentistAppointment.Model;
    using Xunit;

    /// <summary>
    /// Execute and Query come from the DatabaseTest base, and every test is marked with
    /// DatabaseFact.
    /// </summary>
    public class EFDentistAppointmentRepositoryTests : DatabaseTest
    {
        /// <summary>
        /// A fixed timestamp shared by seeded rows and helper-built rows, so stored and read-back
        /// times compare equal.
        /// </summary>
        private static readonly DateTime Registered = new DateTime(2026, 3, 4, 10, 30, 0);

        [DatabaseFact]
        public void SavePatientRegistrationStoresThePatientAndAdvancesThePatientSequence()
        {
            // The seeded sequence value matches the number given to the new patient, and after the
            // save the row must read 42.
            Execute("insert into NomenklaturaPatientUniqueNumbers (PatientUniqueNumber) values (@p0)", 41);
            using (var repository = new EFDentistAppointmentRepository())
            {
                repository.SavePatientRegistration(new Patient { PatientUniqueNumber = 41 }, new Address(), new Contact());
            }
            Assert.Equal(new[] { "41" }, Query("select PatientUniqueNumber from Patients"));
            // One row each in Addresses and Contacts shows that the address and contact were
            // stored with the patient.
            Assert.Equal(new[] { "1|1" }, Query("select (select count(*) from Addresses), (select count(*) from Contacts)"));
            Assert.Equal(new[] { "42" }, Query("select PatientUniqueNumber from NomenklaturaPatientUniqueNumbers"));
        }

        [DatabaseFact]
        public void SavePatientRegistrationEditUpdatesTheStoredRowsInBothOverloads()
        {
            // Seeds one row per table for patient 5, so each row gets ID 1, which both edits below
            // refer to.
            Execute("insert into Patients (PatientUniqueNumber) values (@p0); insert into Addresses default values; insert into Contacts default values;" +
                    " insert into IntraOralPictures (PatientUniqueNumber, Notes) values (@p0, @p1); insert into PatientToothStatus (PatientUniqueNumber) values (@p0);" +
                    " insert into Tefters (PatientUniqueNumber, Notes) values (@p0, @p1)", 5, "old");
            using (var repository = new EFDentistAppointmentRepository())
            {
                // The short overload receives only the patient, address, contact and picture rows,
                // and moves the number from 5 to 6.
                repository.SavePatientRegistrationEdit(new Patient { ID = 1, PatientUniqueNumber = 6 }, new Address { ID = 1 }, new Contact { ID = 1 },
                    new List<IntraOralPicture> { new IntraOralPicture { ID = 1, PatientUniqueNumber = 6, Notes = "first" } });
            }
            Assert.Equal(new[] { "6" }, Query("select PatientUniqueNumber from Patients"));
            Assert.Equal(new[] { "6|first" }, Query("select PatientUniqueNumber, Notes from IntraOralPictures"));

            // A second repository runs the longer overload, which also rewrites the tooth status
            // and Tefter rows, so all four tables end with 7.
            using (var repository = new EFDentistAppointmentRepository())
            {
                repository.SavePatientRegistrationEdit(new Patient { ID = 1, PatientUniqueNumber = 7 }, new Address { ID = 1 }, new Contact { ID = 1 },
                    new List<IntraOralPicture> { new IntraOralPicture { ID = 1, PatientUniqueNumber = 7, Notes = "second" } },
                    new List<PatientToothStatus> { new PatientToothStatus { ID = 1, PatientUniqueNumber = 7 } },
                    new List<Tefter> { new Tefter { ID = 1, PatientUniqueNumber = 7, Notes = "second" } });
            }
            Assert.Equal(new[] { "7" }, Query("select PatientUniqueNumber from Patients"));
            Assert.Equal(new[] { "7|second" }, Query("select PatientUniqueNumber, Notes from IntraOralPictures"));
            Assert.Equal(new[] { "7" }, Query("select PatientUniqueNumber from PatientToothStatus"));
            Assert.Equal(new[] { "7|second" }, Query("select PatientUniqueNumber, Notes from Tefters"));
        }

        [DatabaseFact]
        public void SavePatientRegistrationDeleteRemovesOnlyThatPatientsRows()
        {
            // Two patients, 1 and 2, each with one row in all four tables.
            foreach (int patientUniqueNumber in new[] { 1, 2 })
            {
                Execute("insert into Patients (PatientUniqueNumber) values (@p0); insert into IntraOralPictures (PatientUniqueNumber) values (@p0);" +
                        " insert into PatientToothStatus (PatientUniqueNumber) values (@p0); insert into Tefters (PatientUniqueNumber) values (@p0)", patientUniqueNumber);
            }
            using (var repository = new EFDentistAppointmentRepository())
            {
                repository.SavePatientRegistrationDelete(1);
            }
            // Four values of 2 show that every table lost patient 1's row and kept patient 2's.
            Assert.Equal(new[] { "2", "2", "2", "2" }, Query("select PatientUniqueNumber from Patients union all select PatientUniqueNumber from IntraOralPictures" +
                " union all select PatientUniqueNumber from PatientToothStatus union all select PatientUniqueNumber from Tefters"));
        }

        [DatabaseFact]
        public void SavePatientToothStatusStoresTheStatusLinkedToThePatient()
        {
            // The stored patient gets ID 1, and the status is then saved against a new Patient
            // object carrying the same ID.
            Execute("insert into Patients (PatientUniqueNumber) values (@p0)", 5);
            using (var repository = new EFDentistAppointmentRepository())
            {
                repository.SavePatientToothStatus(new PatientToothStatus { PatientUniqueNumber = 5 }, new Patient { ID = 1, PatientUniqueNumber = 5 });
            }
            // Patient_ID 1 shows that the status references the stored patient.
            Assert.Equal(new[] { "5|1" }, Query("select PatientUniqueNumber, Patient_ID from PatientToothStatus"));
            // Patients still holds a single row, so the patient was not inserted a second time.
            Assert.Equal(new[] { "1|5" }, Query("select ID, PatientUniqueNumber from Patients"));
        }

        [DatabaseFact]
        public void SavePatientTreatmentPlanStoresEachPlanWithItsNewDetailsAndSkipsStoredDetails()
        {
            // The plan sequence starts at 1, and two saves must leave it at 3.
            Execute("insert into NomenklaturaToothTreatmentPlanUniqueNumbers (ToothTreatmentPlanUniqueNumber) values (@p0)", 1);
            using (var repository = new EFDentistAppointmentRepository())
            {
                // Plan 1 covers teeth 11 and 12, with one new detail per tooth.
                repository.SavePatientTreatmentPlan(Plans(1, 11, 12), Details(1, 11, 12), 1);
                // The detail with ID 1 is already stored, so plan 2's tooth 11 has no new detail.
                List<ToothTreatmentPlanDetail> details = Details(2, 11, 21);
                details[0].ID = 1;
                repository.SavePatientTreatmentPlan(Plans(2, 11, 21), details, 2);
            }
            // There is no 2|11 row: a plan whose tooth's detail already has an ID is not stored
            // either.
            Assert.Equal(new[] { "1|11", "1|12", "2|21" }, Query("select ToothTreatmentPlanUniqueNumber, ToothNumber from ToothTreatmentPlans order by ID"));
            // The join shows that each detail points at the plan with its own number and tooth.
            // Detail 1 still points at plan 1's tooth 11.
            Assert.Equal(new[] { "11|1|11", "12|1|12", "21|2|21" }, Query("select d.ToothNumber, p.ToothTreatmentPlanUniqueNumber, p.ToothNumber" +
                " from ToothTreatmentPlanDetails d left join ToothTreatmentPlans p on p.ID = d.ToothTreatmentPlan_ID order by d.ID"));
            Assert.Equal(new[] { "3" }, Query("select ToothTreatmentPlanUniqueNumber from NomenklaturaToothTreatmentPlanUniqueNumbers"));
        }

        [DatabaseFact]
        public void SaveToothTreatmentPlanRegistrationStoresPlanAndDetailAndAdvancesThePlanSequence()
        {
            // The sequence value 4 matches the number given to the plan and detail below, and the
            // save must move it to 5.
            Execute("insert into NomenklaturaToothTreatmentPlanUniqueNumbers (ToothTreatmentPlanUniqueNumber) values (@p0)", 4);
            using (var repository = new EFDentistAppointmentRepository())
            {
                repository.SaveToothTreatmentPlanRegistration(Plans(4, 16)[0], Details(4, 16)[0]);
            }
            Assert.Equal(new[] { "4|16" }, Query("select ToothTreatmentPlanUniqueNumber, ToothNumber from ToothTreatmentPlans"));
            Assert.Equal(new[] { "4|16" }, Query("select ToothTreatmentPlanUniqueNumber, ToothNumber from ToothTreatmentPlanDetails"));
            Assert.Equal(new[] { "5" }, Query("select ToothTreatmentPlanUniqueNumber from NomenklaturaToothTreatmentPlanUniqueNumbers"));
        }

        [DatabaseFact]
        public void UpdatePatientTreatmentPlanCopiesStoredRowsAndAddsNewDetailsAndNewPlans()
        {
            // Two stored plans, IDs 1 and 2, with complaint 'old', and one stored detail, ID 1,
            // linked to plan 1.
            Execute("insert into ToothTreatmentPlans (ToothNumber, ToothTreatmentPlanUniqueNumber, Complaint) values (11, @p0, @p1), (12, @p0, @p1);" +
                    " insert into ToothTreatmentPlanDetails (ToothNumber, ToothTreatmentPlanUniqueNumber, ToothTreatmentPlan_ID, Manipulation) values (11, @p0, 1, @p1)", 1, "old");
            List<ToothTreatmentPlan> plans = Plans(1, 11, 12, 13);
            // Teeth 11 and 12 take the stored plan IDs, while tooth 13 keeps ID 0 and is new. Only
            // tooth 11's detail is marked as stored.
            plans[0].ID = 1;
            plans[1].ID = 2;
            List<ToothTreatmentPlanDetail> details = Details(1, 11, 12, 13);
            details[0].ID = 1;
            using (var repository = new EFDentistAppointmentRepository())
            {
                repository.UpdatePatientTreatmentPlan(plans, details, 1);
            }
            // 'plan 11' replacing 'old' shows that the stored plans were overwritten. ID 3 is the
            // added plan for tooth 13.
            Assert.Equal(new[] { "1|11|plan 11", "2|12|plan 12", "3|13|plan 13" }, Query("select ID, ToothNumber, Complaint from ToothTreatmentPlans order by ID"));
            // The new details for teeth 12 and 13 link to plan IDs 2 and 3, one an existing plan
            // and one just added in the same call.
            Assert.Equal(new[] { "1|11|detail 11|1", "2|12|detail 12|2", "3|13|detail 13|3" },
                Query("select ID, ToothNumber, Manipulation, ToothTreatmentPlan_ID from ToothTreatmentPlanDetails order by ID"));
        }

        [DatabaseFact]
        public void DeletePatientTreatmentPlanDeletesOnlyStoredPlansWithThatNumber()
        {
            // Stored IDs 1, 2 and 3 hold plan 1 tooth 11, plan 1 tooth 12 and plan 2 tooth 21.
            Execute("insert into ToothTreatmentPlans (ToothNumber, ToothTreatmentPlanUniqueNumber) values (11, 1), (12, 1), (21, 2)");
            List<ToothTreatmentPlan> plans = Plans(1, 11, 12).Concat(Plans(2, 21)).Concat(Plans(1, 18)).ToList();
            // IDs 1 to 4 line the list up with the stored rows. ID 4 (plan 1, tooth 18) has no
            // stored row.
            for (int i = 0; i < plans.Count; i++)
            {
                plans[i].ID = i + 1;
            }
            using (var repository = new EFDentistAppointmentRepository())
            {
                repository.DeletePatientTreatmentPlan(plans, 1);
            }
            // Only ID 3 survives because of its other plan number. IDs 1 and 2 were deleted, and
            // the unstored ID 4 raised no error.
            Assert.Equal(new[] { "2|21" }, Query("select ToothTreatmentPlanUniqueNumber, ToothNumber from ToothTreatmentPlans"));
        }

        [DatabaseFact]
        public void SaveTefterAdvancesTheVisitSequenceAndTheOtherSaveDoesNot()
        {
            // The Tefter sequence starts at 7, the number passed to SaveTefter.
            Execute("insert into NomenklaturaTefterPoseshtenieUniqueNumbers (TefterPoseshtenieUniqueNumber) values (@p0)", 7);
            using (var repository = new EFDentistAppointmentRepository())
            {
                repository.SaveTefter(new List<Tefter> { Visit(0, "a"), Visit(0, "b") }, 7);
                // This is checked inside the using block, before the second save, so the advance
                // is attributed to SaveTefter alone.
                Assert.Equal(new[] { "8" }, Query("select TefterPoseshtenieUniqueNumber from NomenklaturaTefterPoseshtenieUniqueNumbers"));
                repository.SaveTefterWithoutPoseshtenieUniqueNumber(new List<Tefter> { Visit(0, "c") });
            }
            Assert.Equal(new[] { "a", "b", "c" }, Query("select Notes from Tefters order by ID"));
            // Still 8: saving without a Poseshtenie number leaves the sequence alone.
            Assert.Equal(new[] { "8" }, Query("select TefterPoseshtenieUniqueNumber from NomenklaturaTefterPoseshtenieUniqueNumbers"));
        }

        [DatabaseFact]
        public void UpdateAndDeletePatientTefterPoseshtenieSkipUnknownIDs()
        {
            // The two seeded rows get IDs 1 and 2.
            Execute("insert into Tefters (PatientUniqueNumber, RegisteredDateTime, Notes) values (5, @p0, 'old'), (5, @p0, 'other')", Registered);
            using (var repository = new EFDentistAppointmentRepository())
            {
                // ID 0 is added as row 3, ID 1 is overwritten, and ID 9 matches nothing and adds
                // no row. The empty list deletes nothing.
                repository.UpdatePatientTefterPoseshtenie(new List<Tefter> { Visit(0, "new"), Visit(1, "changed"), Visit(9, "unknown") }, 1, new List<int>());
                Assert.Equal(new[] { "1|changed", "2|other", "3|new" }, Query("select ID, Notes from Tefters order by ID"));
                // Row 2 is removed, and the unknown ID 9 is ignored.
                repository.DeletePatientTefterPoseshtenie(new List<int> { 2, 9 });
            }
            Assert.Equal(new[] { "1|changed", "3|new" }, Query("select ID, Notes from Tefters order by ID"));
        }

        [DatabaseFact]
        public void SaveDentalManipulationDoneStoresTheRowAndAdvancesTicketAndAppointmentSequences()
        {
            // The ticket and appointment sequences start at 3 and 8, the numbers carried by the
            // saved manipulation.
            Execute("insert into NomenklaturaTicketUniqueNumbers (TicketUniqueNumber) values (@p0); insert into NomenklaturaAppointmentUniqueNumbers (AppointmentUniqueNumber) values (@p1)", 3, 8);
            using (var repository = new EFDentistAppointmentRepository())
            {
                repository.SaveDentalManipulationDone(new DentalManipulationDone { TicketUniqueNumber = 3, AppointmentUniqueNumber = 8 });
            }
            Assert.Equal(new[] { "3|8" }, Query("select TicketUniqueNumber, AppointmentUniqueNumber from DentalManipulationDones"));
            // group_concat yields a single value per table, so the existing rows were advanced to
            // 4 and 9 and no new rows were added.
            Assert.Equal(new[] { "4|9" }, Query("select (select group_concat(TicketUniqueNumber) from NomenklaturaTicketUniqueNumbers)," +
                " (select group_concat(AppointmentUniqueNumber) from NomenklaturaAppointmentUniqueNumbers)"));
        }

        [DatabaseFact]
        public void IntraOralPicturesAreNumberedSavedAndUpdatedSkippingUnknownIDs()
        {
            // The picture sequence starts at 15, and setting it with 15 must move it to 16.
            Execute("insert into NomenklaturaIntraOralPictureUniqueNumbers (IntraOralPictureUniqueNumber) values (@p0)", 15);
            using (var repository = new EFDentistAppointmentRepository())
            {
                repository.SetNomenklaturaIntraOralPictureUniqueNumber(15);
                // Both new pictures take IDs 1 and 2 and keep number 15.
                repository.SaveIntraOralPicture(new List<IntraOralPicture> { Picture(0, 15, "a"), Picture(0, 15, "b") });
            }
            Assert.Equal(new[] { "16" }, Query("select IntraOralPictureUniqueNumber from NomenklaturaIntraOralPictureUniqueNumbers"));
            using (var repository = new EFDentistAppointmentRepository())
            {
                // ID 0 is added as row 3, ID 1 is overwritten, and ID 9 has no stored row, so
                // nothing is added for it.
                repository.UpdateIntraOralPicture(new List<IntraOralPicture> { Picture(0, 16, "c"), Picture(1, 17, "a2"), Picture(9, 18, "unknown") });
            }
            // Row 2 stays as saved because it was not in the update list. ID 1 carries the new
            // number, notes and address.
            Assert.Equal(new[] { "1|17|a2|a2.jpg", "2|15|b|b.jpg", "3|16|c|c.jpg" },
                Query("select ID, IntraOralPictureUniqueNumber, Notes, IntraOralPictureAddress from IntraOralPictures order by ID"));
        }

        [DatabaseFact]
        public void DeleteIntraOralPictureSkipsUnknownIDsAndDeleteIntraOralPictureAllRemovesEveryPatientsPictures()
        {
            // Three pictures: IDs 1 and 2 for patient 1, and ID 3 for patient 2.
            Execute("insert into IntraOralPictures (PatientUniqueNumber, IntraOralPictureUniqueNumber, RegisteredDateTime) values (1, 1, @p0), (1, 2, @p0), (2, 3, @p0)", Registered);
            using (var repository = new EFDentistAppointmentRepository())
            {
                repository.DeleteIntraOralPicture(new List<int> { 2, 9 });
                // Row 2 is gone, and ID 9, which has no row, raised no error.
                Assert.Equal(new[] { "1", "3" }, Query("select ID from IntraOralPictures order by ID"));
                repository.DeleteIntraOralPictureAll();
            }
            // The empty table shows that the removal reached both patients' pictures.
            Assert.Empty(Query("select ID from IntraOralPictures"));
        }

        [DatabaseFact]
        public void ThePropertiesReturnWhatIsStored()
        {
            // Seeds one patient, one Tefter row and one manipulation entry, and leaves every other
            // table empty.
            Execute("insert into Patients (PatientUniqueNumber) values (41); insert into Tefters (PatientUniqueNumber, RegisteredDateTime, Notes) values (41, @p0, 'visit');" +
                    " insert into NomenklaturaDentalManipulations (DentalManipulationUniqueNumber, Code, Kind) values (1, '301А', @p1)", Registered, "Обстоен преглед");
            // Typed as the interface, so only its declared members are used.
            IDentistAppointmentRepository repository = new EFDentistAppointmentRepository();
            Assert.Equal(41, repository.Patients.Single().PatientUniqueNumber);
            Tefter visit = repository.Tefters.Single();
            // The three fields are compared together as object arrays, and the timestamp must read
            // back unchanged.
            Assert.Equal(new object[] { 41, Registered, "visit" }, new object[] { visit.PatientUniqueNumber, visit.RegisteredDateTime, visit.Notes });
            NomenklaturaDentalManipulation manipulation = repository.NomenklaturaDentalManipulations.Single();
            Assert.Equal(new object[] { 1, "301А", "Обстоен преглед" }, new object[] { manipulation.DentalManipulationUniqueNumber, manipulation.Code, manipulation.Kind });
            // Every other set maps onto the shipped schema: reading one selects all of its columns.
            IEnumerable<object>[] others =
            {
                repository.Addresses, repository.Contacts, repository.Tickets, repository.Appointments, repository.DentalManipulationDones,
                repository.IntraOralPictures, repository.PatientToothStatuses, repository.ToothTreatmentPlans, repository.ToothTreatmentPlanDetails,
                repository.Reservations, repository.Payments, repository.NomenklaturaPatientUniqueNumbers, repository.NomenklaturaTicketUniqueNumbers,
                repository.NomenklaturaToothTreatmentPlanUniqueNumbers, repository.NomenklaturaTefterPoseshtenieUniqueNumbers,
                repository.NomenklaturaAppointmentUniqueNumbers, repository.NomenklaturaAppointmentPurposes, repository.NomenklaturaIntraOralPictureUniqueNumbers,
                repository.NomenklaturaReservationUniqueNumbers, repository.NomenklaturaAppointmentPurposeUniqueNumbers, repository.NomenklaturaDentalManipulationUniqueNumbers,
            };
            // Each of these sets must read back with no rows, since the test seeded none.
            Assert.All(others, Assert.Empty);
        }

        /// <summary>
        /// Builds one plan per tooth under a single plan number, with Complaint 'plan
        /// &lt;tooth&gt;'. Every ID is 0, so tests assign stored IDs themselves.
        /// </summary>
        private static List<ToothTreatmentPlan> Plans(int toothTreatmentPlanUniqueNumber, params int[] teeth)
        {
            return teeth.Select(tooth => new ToothTreatmentPlan { ToothNumber = tooth, ToothTreatmentPlanUniqueNumber = toothTreatmentPlanUniqueNumber, Complaint = "plan " + tooth }).ToList();
        }

        /// <summary>
        /// Like Plans but for details, with Manipulation 'detail &lt;tooth&gt;', for example
        /// 'detail 13' for tooth 13.
        /// </summary>
        private static List<ToothTreatmentPlanDetail> Details(int toothTreatmentPlanUniqueNumber, params int[] teeth)
        {
            return teeth.Select(tooth => new ToothTreatmentPlanDetail { ToothNumber = tooth, ToothTreatmentPlanUniqueNumber = toothTreatmentPlanUniqueNumber, Manipulation = "detail " + tooth }).ToList();
        }

        /// <summary>
        /// A Tefter row for patient 5 at the shared timestamp. Its ID decides whether update calls
        /// add, overwrite or skip it.
        /// </summary>
        private static Tefter Visit(int id, string notes)
        {
            return new Tefter { ID = id, PatientUniqueNumber = 5, RegisteredDateTime = Registered, Notes = notes };
        }

        /// <summary>
        /// A picture of patient 5 whose address is the notes plus '.jpg', so 'a2' gives 'a2.jpg'
        /// and the address column shows which input wrote the row.
        /// </summary>
        private static IntraOralPicture Picture(int id, int intraOralPictureUniqueNumber, string notes)
        {
            return new IntraOralPicture { ID = id, PatientUniqueNumber = 5, IntraOralPictureUniqueNumber = intraOralPictureUniqueNumber, RegisteredDateTime = Registered, Notes = notes, IntraOralPictureAddress = notes + ".jpg" };
        }
    }
}
