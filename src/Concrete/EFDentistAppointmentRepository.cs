/*
 * Reads and writes the dental records through one Entity Framework context that lives as long as
 * the repository. The read properties hand out the context's sets directly. Save, update and
 * delete methods add, find or attach entities, set their state and call SaveChanges. The
 * Nomenklatura counters are moved on with raw SQL, which runs at once and outside the change
 * tracker. Because the context is shared, a SaveChanges in any method also writes whatever earlier
 * calls left pending. Update methods treat an ID of 0 as a row not yet saved. Dispose releases the
 * context.
 */
namespace DentistAppointment.Concrete
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Entity;
    using System.Runtime.InteropServices;
    using DentistAppointment.Abstract;
    using DentistAppointment.Model;
    public class EFDentistAppointmentRepository : IDentistAppointmentRepository, IDisposable
    {
        [DllImport("Resources\\Guardian.dll", EntryPoint = "FooToDatabase", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr FooToDatabase();

        /// <summary>
        /// The one context behind every method, created with the repository. Entities that one call
        /// finds or adds stay tracked, so later calls that use Find get those same instances back
        /// without a new query.
        /// </summary>
        private EFDentistAppointmentContext context = new EFDentistAppointmentContext();

        public EFDentistAppointmentRepository()
        {
        }

        public EFDentistAppointmentRepository(string pathToArchive)
        {
        }

        /// <summary>
        /// Each of these properties returns the context's DbSet typed as IEnumerable. Enumerating
        /// it queries the table, and LINQ that callers apply through this type runs in memory after
        /// all rows are loaded.
        /// </summary>
        public IEnumerable<Patient> Patients
        {
            get
            {
                return context.Patients;
            }
        }

        public IEnumerable<Address> Addresses
        {
            get
            {
                return context.Addresses;
            }
        }

        public IEnumerable<Contact> Contacts
        {
            get
            {
                return context.Contacts;
            }
        }

        public IEnumerable<Ticket> Tickets
        {
            get
            {
                return context.Tickets;
            }
        }

        public IEnumerable<Appointment> Appointments
        {
            get
            {
                return context.Appointments;
            }
        }

        public IEnumerable<DentalManipulationDone> DentalManipulationDones
        {
            get
            {
                return context.DentalManipulationDones;
            }
        }

        public IEnumerable<IntraOralPicture> IntraOralPictures
        {
            get
            {
                return context.IntraOralPictures;
            }
        }

        public IEnumerable<PatientToothStatus> PatientToothStatuses
        {
            get
            {
                return context.PatientToothStatuses;
            }
        }

        public IEnumerable<ToothTreatmentPlan> ToothTreatmentPlans
        {
            get
            {
                return context.ToothTreatmentPlans;
            }
        }

        public IEnumerable<ToothTreatmentPlanDetail> ToothTreatmentPlanDetails
        {
            get
            {
                return context.ToothTreatmentPlanDetails;
            }
        }

        public IEnumerable<Tefter> Tefters
        {
            get
            {
                return context.Tefters;
            }
        }

        public IEnumerable<Reservation> Reservations
        {
            get
            {
                return context.Reservations;
            }
        }

        public IEnumerable<Payment> Payments
        {
            get
            {
                return context.Payments;
            }
        }

        /// <summary>
        /// The Nomenklatura properties expose the counter tables. Callers read the current number
        /// here and pass it back to the save methods, which replace it with the next one.
        /// </summary>
        public IEnumerable<NomenklaturaPatientUniqueNumber> NomenklaturaPatientUniqueNumbers
        {
            get
            {
                return context.NomenklaturaPatientUniqueNumbers;
            }
        }

        public IEnumerable<NomenklaturaTicketUniqueNumber> NomenklaturaTicketUniqueNumbers
        {
            get
            {
                return context.NomenklaturaTicketUniqueNumbers;
            }
        }

        public IEnumerable<NomenklaturaToothTreatmentPlanUniqueNumber> NomenklaturaToothTreatmentPlanUniqueNumbers
        {
            get
            {
                return context.NomenklaturaToothTreatmentPlanUniqueNumbers;
            }
        }

        public IEnumerable<NomenklaturaTefterPoseshtenieUniqueNumber> NomenklaturaTefterPoseshtenieUniqueNumbers
        {
            get
            {
                return context.NomenklaturaTefterPoseshtenieUniqueNumbers;
            }
        }

        public IEnumerable<NomenklaturaAppointmentUniqueNumber> NomenklaturaAppointmentUniqueNumbers
        {
            get
            {
                return context.NomenklaturaAppointmentUniqueNumbers;
            }
        }

        public IEnumerable<NomenklaturaAppointmentPurpose> NomenklaturaAppointmentPurposes
        {
            get
            {
                return context.NomenklaturaAppointmentPurposes;
            }
        }

        public IEnumerable<NomenklaturaIntraOralPictureUniqueNumber> NomenklaturaIntraOralPictureUniqueNumbers
        {
            get
            {
                return context.NomenklaturaIntraOralPictureUniqueNumbers;
            }
        }

        public IEnumerable<NomenklaturaReservationUniqueNumber> NomenklaturaReservationUniqueNumbers
        {
            get
            {
                return context.NomenklaturaReservationUniqueNumbers;
            }
        }

        public IEnumerable<NomenklaturaAppointmentPurposeUniqueNumber> NomenklaturaAppointmentPurposeUniqueNumbers
        {
            get
            {
                return context.NomenklaturaAppointmentPurposeUniqueNumbers;
            }
        }

        public IEnumerable<NomenklaturaDentalManipulation> NomenklaturaDentalManipulations
        {
            get
            {
                return context.NomenklaturaDentalManipulations;
            }
        }

        public IEnumerable<NomenklaturaDentalManipulationUniqueNumber> NomenklaturaDentalManipulationUniqueNumbers
        {
            get
            {
                return context.NomenklaturaDentalManipulationUniqueNumbers;
            }
        }

        /// <summary>
        /// Inserts a new patient together with its address and contact, then moves the patient
        /// counter on. Example: for PatientUniqueNumber 7, the counter row 7 is deleted at once,
        /// SaveChanges inserts the three entities, and then row 8 is inserted.
        /// </summary>
        public void SavePatientRegistration(
            Patient patient,
            Address address,
            Contact contact)
        {
            context.Patients.Add(patient);
            context.Addresses.Add(address);
            context.Contacts.Add(contact);
            // ExecuteSqlCommand runs immediately, before the pending inserts. If SaveChanges then
            // throws, row 7 is already gone and row 8 has not been written.
            DeleteNomenklaturaPatientUniqueNumber(patient.PatientUniqueNumber);
            context.SaveChanges();
            InsertNomenklaturaPatientUniqueNumber(patient.PatientUniqueNumber + 1);
            // Nothing is pending at this point, because the raw insert ran directly; this call
            // finds no changes to write.
            context.SaveChanges();
        }

        public void DeleteNomenklaturaPatientUniqueNumber(int patientUniqueNumber)
        {
            string executable = "delete from NomenklaturaPatientUniqueNumbers" +
                                " where PatientUniqueNumber = {0}";
            // Entity Framework turns the {0} placeholder into a command parameter, so the number
            // is sent as a value rather than spliced into the SQL text.
            context.Database.ExecuteSqlCommand(executable, patientUniqueNumber);
        }

        private void InsertNomenklaturaPatientUniqueNumber(int patientUniqueNumber)
        {
            string executable = "insert into NomenklaturaPatientUniqueNumbers (PatientUniqueNumber) values ({0})";
            context.Database.ExecuteSqlCommand(executable, patientUniqueNumber);
        }

        /// <summary>
        /// Writes back edited patient data. Add followed by setting the state to Modified attaches
        /// each entity as existing, so SaveChanges issues an UPDATE of all its columns keyed by its
        /// ID instead of an INSERT.
        /// </summary>
        public void SavePatientRegistrationEdit(
            Patient patient,
            Address address,
            Contact contact,
            List<IntraOralPicture> intraOralPictures)
        {
            context.Patients.Add(patient);
            context.Addresses.Add(address);
            context.Contacts.Add(contact);
            foreach (var item in intraOralPictures)
            {
                context.IntraOralPictures.Add(item);
                // Without this state change the Add would leave the picture Added and SaveChanges
                // would insert a second copy of it.
                context.Entry(item).State = EntityState.Modified;
            }
            context.Entry(patient).State = EntityState.Modified;
            context.Entry(address).State = EntityState.Modified;
            context.Entry(contact).State = EntityState.Modified;
            context.SaveChanges();
        }

        /// <summary>
        /// Works like the four-argument overload, and also writes back the patient's tooth statuses
        /// and tefter rows as updates in the same SaveChanges.
        /// </summary>
        public void SavePatientRegistrationEdit(
            Patient patient,
            Address address,
            Contact contact,
            List<IntraOralPicture> intraOralPictures,
            List<PatientToothStatus> patientToothStatuses,
            List<Tefter> tefters)
        {
            context.Patients.Add(patient);
            context.Addresses.Add(address);
            context.Contacts.Add(contact);
            foreach (var item in intraOralPictures)
            {
                context.IntraOralPictures.Add(item);
                context.Entry(item).State = EntityState.Modified;
            }
            foreach (var item in patientToothStatuses)
            {
                context.PatientToothStatuses.Add(item);
                context.Entry(item).State = EntityState.Modified;
            }
            foreach (var item in tefters)
            {
                context.Tefters.Add(item);
                context.Entry(item).State = EntityState.Modified;
            }
            context.Entry(patient).State = EntityState.Modified;
            context.Entry(address).State = EntityState.Modified;
            context.Entry(contact).State = EntityState.Modified;
            context.SaveChanges();
        }

        /// <summary>
        /// Deletes a patient and its pictures, tooth statuses and tefter rows by
        /// PatientUniqueNumber. Each statement runs at once as its own command, so no SaveChanges
        /// is needed. A statement that fails leaves the earlier deletes in place. Entities already
        /// tracked by the context for these rows are not updated.
        /// </summary>
        public void SavePatientRegistrationDelete(int patientUniqueNumber)
        {
            string executable;
            executable = "delete from Patients" +
                    " where PatientUniqueNumber = {0}";
            string executable1;
            executable1 = "delete from IntraOralPictures" +
                    " where PatientUniqueNumber = {0}";
            string executable2;
            executable2 = "delete from PatientToothStatus" +
                    " where PatientUniqueNumber = {0}";
            string executable3;
            executable3 = "delete from Tefters" +
                    " where PatientUniqueNumber = {0}";
            context.Database.ExecuteSqlCommand(executable, patientUniqueNumber);
            context.Database.ExecuteSqlCommand(executable1, patientUniqueNumber);
            context.Database.ExecuteSqlCommand(executable2, patientUniqueNumber);
            context.Database.ExecuteSqlCommand(executable3, patientUniqueNumber);
        }

        /// <summary>
        /// Saves one new tooth status for an existing patient. The patient is attached as Modified
        /// and updated, and the status is inserted.
        /// </summary>
        public void SavePatientToothStatus(PatientToothStatus patientToothStatus, Patient patient)
        {
            context.Patients.Add(patient);
            // Linking through the navigation property lets SaveChanges fill the status's reference
            // to the patient from the patient's key.
            patientToothStatus.Patient = patient;
            context.PatientToothStatuses.Add(patientToothStatus);
            context.Entry(patient).State = EntityState.Modified;
            context.SaveChanges();
        }

        /// <summary>
        /// Inserts each detail under the plan with the same ToothNumber, then advances the plan
        /// sequence. A detail whose ID already finds a stored detail row is skipped, and a plan with
        /// no matching detail is not saved.
        /// </summary>
        public void SavePatientTreatmentPlan(List<ToothTreatmentPlan> toothTreatmentPlan, List<ToothTreatmentPlanDetail> toothTreatmentPlanDetails, int toothTreatmentPlanUniqueNumber)
        {
            int toothTreatmentPlanDetailID;
            foreach (ToothTreatmentPlan plan in toothTreatmentPlan)
            {
                foreach (ToothTreatmentPlanDetail detail in toothTreatmentPlanDetails)
                {
                    toothTreatmentPlanDetailID = detail.ID;
                    // Find looks up by primary key, the detail's own ID. ID 0 is a new detail and is
                    // not looked up, since Find would return a new detail added before it.
                    if ((toothTreatmentPlanDetailID == 0 || context.ToothTreatmentPlanDetails.Find(toothTreatmentPlanDetailID) == null) && detail.ToothNumber == plan.ToothNumber)
                    {
                        // Linking the detail to the plan object lets SaveChanges fill the detail's
                        // plan reference from the key the plan receives when it is inserted with
                        // it.
                        detail.ToothTreatmentPlan = plan;
                        context.ToothTreatmentPlanDetails.Add(detail);
                        context.Entry(detail).State = EntityState.Added;
                        // Adding a plan that is already Added changes nothing, so a plan matched
                        // by three details is still inserted only once.
                        context.ToothTreatmentPlans.Add(plan);
                        context.Entry(plan).State = EntityState.Added;
                    }
                }
            }

            // The counter is moved on as in SavePatientRegistration. Example: number 12 is deleted
            // at once, the plans and details are inserted, then 13 is inserted.
            DeleteNomenklaturaToothTreatmentPlanUniqueNumber(toothTreatmentPlanUniqueNumber);
            context.SaveChanges();
            InsertNomenklaturaToothTreatmentPlanUniqueNumber(toothTreatmentPlanUniqueNumber + 1);
            context.SaveChanges();
        }

        /// <summary>
        /// Syncs plans with details tooth by tooth, using ID 0 to mean a row not yet saved. There
        /// are three cases: the detail exists, so copy its fields and, if the plan is stored, the
        /// plan's; the plan exists but the detail is new, so add the detail under the stored plan;
        /// both are new, so add both. Each match saves at once, so rows saved earlier stay if a
        /// later one fails.
        /// </summary>
        public void UpdatePatientTreatmentPlan(List<ToothTreatmentPlan> toothTreatmentPlan, List<ToothTreatmentPlanDetail> toothTreatmentPlanDetails, int toothTreatmentPlanUniqueNumber)
        {
            int toothTreatmentPlanID;
            int toothTreatmentPlanDetailID;
            foreach (ToothTreatmentPlan ttp in toothTreatmentPlan)
            {
                foreach (ToothTreatmentPlanDetail ttpd in toothTreatmentPlanDetails)
                {
                    // Both IDs are read inside the inner loop. After the third branch saves a new
                    // plan, the plan's ID is no longer 0 for the next detail. Example: a new plan
                    // for tooth 16 with two new details: the first detail takes the third branch
                    // and SaveChanges gives the plan, say, ID 40. The second detail then reads 40,
                    // Find returns the same tracked plan, and the second branch adds the detail
                    // under it.
                    toothTreatmentPlanID = ttp.ID;
                    toothTreatmentPlanDetailID = ttpd.ID;
                    // A zero or unknown ID makes Find return null. In the first branch a plan that
                    // is not found is left alone, and only the stored detail's fields are copied.
                    ToothTreatmentPlan storedPlan = context.ToothTreatmentPlans.Find(toothTreatmentPlanID);
                    ToothTreatmentPlanDetail storedDetail = context.ToothTreatmentPlanDetails.Find(toothTreatmentPlanDetailID);
                    // The same ToothNumber check appears in every branch, so a plan and detail for
                    // different teeth are never paired.
                    if (storedDetail != null && (toothTreatmentPlanDetailID != 0) && ttpd.ToothNumber == ttp.ToothNumber)
                    {
                        if (storedPlan != null)
                        {
                            storedPlan.Complaint = ttp.Complaint;
                            storedPlan.Expectation = ttp.Expectation;
                            storedPlan.Notes = ttp.Notes;
                            context.Entry(storedPlan).State = EntityState.Modified;
                        }

                        storedDetail.Manipulation = ttpd.Manipulation;
                        storedDetail.Construction = ttpd.Construction;
                        storedDetail.Preporaka = ttpd.Preporaka;
                        storedDetail.ReservationDateTime = ttpd.ReservationDateTime;
                        storedDetail.ToothFormulaKvadrantFirst = ttpd.ToothFormulaKvadrantFirst;
                        storedDetail.ToothFormulaKvadrantSecond = ttpd.ToothFormulaKvadrantSecond;
                        storedDetail.ToothFormulaKvadrantThird = ttpd.ToothFormulaKvadrantThird;
                        storedDetail.ToothFormulaKvadrantFourth = ttpd.ToothFormulaKvadrantFourth;
                        storedDetail.ToothState = ttpd.ToothState;
                        // Fields not copied above, such as ToothNumber and the plan link, keep the
                        // values they have in the database.
                        context.Entry(storedDetail).State = EntityState.Modified;
                        context.SaveChanges();
                    }
                    else if (toothTreatmentPlanID != 0 && toothTreatmentPlanDetailID == 0 && ttpd.ToothNumber == ttp.ToothNumber)
                    {
                        storedPlan.Complaint = ttp.Complaint;
                        storedPlan.Expectation = ttp.Expectation;
                        storedPlan.Notes = ttp.Notes;
                        context.Entry(storedPlan).State = EntityState.Modified;

                        // Pointing at the stored, tracked plan gives the detail the existing
                        // plan's key, so no second plan row is inserted.
                        ttpd.ToothTreatmentPlan = storedPlan;
                        context.ToothTreatmentPlanDetails.Add(ttpd);
                        context.Entry(ttpd).State = EntityState.Added;
                        context.SaveChanges();
                    }
                    else if (toothTreatmentPlanID == 0 && toothTreatmentPlanDetailID == 0 && ttpd.ToothNumber == ttp.ToothNumber)
                    {
                        // In this branch both rows are new. SaveChanges inserts the plan first and
                        // then gives the detail the plan's new key.
                        ttpd.ToothTreatmentPlan = ttp;
                        context.ToothTreatmentPlanDetails.Add(ttpd);
                        context.Entry(ttpd).State = EntityState.Added;

                        context.ToothTreatmentPlans.Add(ttp);
                        context.Entry(ttp).State = EntityState.Added;
                        context.SaveChanges();
                    }
                }
            }
        }

        /// <summary>
        /// Marks for deletion each stored plan whose ToothTreatmentPlanUniqueNumber equals the
        /// given number, then deletes them all in one SaveChanges. Plans with other numbers, or
        /// whose ID finds no stored row, are skipped. The plan counter is left unchanged.
        /// </summary>
        public void DeletePatientTreatmentPlan(List<ToothTreatmentPlan> toothTreatmentPlan, int toothTreatmentPlanUniqueNumber)
        {
            int toothTreatmentPlanID;
            ToothTreatmentPlan storedPlan;
            foreach (ToothTreatmentPlan plan in toothTreatmentPlan)
            {
                if (plan.ToothTreatmentPlanUniqueNumber == toothTreatmentPlanUniqueNumber)
                {
                    toothTreatmentPlanID = plan.ID;
                    storedPlan = context.ToothTreatmentPlans.Find(toothTreatmentPlanID);
                    if (storedPlan != null)
                    {
                        context.Entry(storedPlan).State = EntityState.Deleted;
                    }
                }
            }
            context.SaveChanges();
        }

        /// <summary>
        /// Inserts every tefter row, then moves the tefter counter on as the other save methods do.
        /// Example: number 5 is deleted, the rows are inserted, then 6 is inserted.
        /// </summary>
        public void SaveTefter(List<Tefter> tefter, int tefterPoseshtenieUniqueNumber)
        {
            foreach (Tefter teft in tefter)
            {
                context.Tefters.Add(teft);
                context.Entry(teft).State = EntityState.Added;
            }
            DeleteNomenklaturaTefterPoseshtenieUniqueNumber(tefterPoseshtenieUniqueNumber);
            context.SaveChanges();
            InsertNomenklaturaTefterPoseshtenieUniqueNumber(tefterPoseshtenieUniqueNumber + 1);
            context.SaveChanges();
        }

        /// <summary>
        /// Inserts the rows in one SaveChanges and leaves the tefter counter as it is.
        /// </summary>
        public void SaveTefterWithoutPoseshtenieUniqueNumber(List<Tefter> tefter)
        {
            foreach (Tefter teft in tefter)
            {
                context.Tefters.Add(teft);
                context.Entry(teft).State = EntityState.Added;
            }
            context.SaveChanges();
        }

        public void DeleteNomenklaturaTefterPoseshtenieUniqueNumber(int tefterPoseshtenieUniqueNumber)
        {
            string executable = "delete from NomenklaturaTefterPoseshtenieUniqueNumbers" +
                                " where TefterPoseshtenieUniqueNumber = {0}";
            context.Database.ExecuteSqlCommand(executable, tefterPoseshtenieUniqueNumber);
        }

        private void InsertNomenklaturaTefterPoseshtenieUniqueNumber(int tefterPoseshtenieUniqueNumber)
        {
            string executable = "insert into NomenklaturaTefterPoseshtenieUniqueNumbers (TefterPoseshtenieUniqueNumber) values ({0})";
            context.Database.ExecuteSqlCommand(executable, tefterPoseshtenieUniqueNumber);
        }

        /// <summary>
        /// Goes through the incoming rows one by one. A row with ID 0 is inserted. A row whose ID
        /// finds a stored row has its date, four quadrant fields and notes copied over. Any other
        /// row is skipped. Each row is saved as soon as it is handled, so rows written before a
        /// failure stay written.
        /// </summary>
        public void UpdatePatientTefterPoseshtenie(List<Tefter> tefter, int toothTreatmentPlanUniqueNumber, List<int> deletedPoseshtenieDatabaseRowID)
        {
            int tefterPoseshtenieDatabaseRowID;
            Tefter tefter_database_row;
            foreach (Tefter tbl_tefter in tefter)
            {
                tefterPoseshtenieDatabaseRowID = tbl_tefter.ID;
                if (tefterPoseshtenieDatabaseRowID == 0)
                {
                    context.Tefters.Add(tbl_tefter);
                    context.Entry(tbl_tefter).State = EntityState.Added;
                    context.SaveChanges();
                }
                else
                {
                    tefter_database_row = context.Tefters.Find(tefterPoseshtenieDatabaseRowID);
                    if (tefter_database_row != null && (tefterPoseshtenieDatabaseRowID != 0))
                    {
                        tefter_database_row.RegisteredDateTime = tbl_tefter.RegisteredDateTime;
                        tefter_database_row.ToothFormulaKvadrantFirst = tbl_tefter.ToothFormulaKvadrantFirst;
                        tefter_database_row.ToothFormulaKvadrantSecond = tbl_tefter.ToothFormulaKvadrantSecond;
                        tefter_database_row.ToothFormulaKvadrantThird = tbl_tefter.ToothFormulaKvadrantThird;
                        tefter_database_row.ToothFormulaKvadrantFourth = tbl_tefter.ToothFormulaKvadrantFourth;
                        tefter_database_row.Notes = tbl_tefter.Notes;
                        context.Entry(tefter_database_row).State = EntityState.Modified;
                        context.SaveChanges();
                    }
                }
            }
        }

        /// <summary>
        /// Marks each stored tefter row whose ID is in the list as deleted; IDs that match no row
        /// are skipped. A single SaveChanges then deletes them together, and with an empty list it
        /// writes only what earlier calls left pending.
        /// </summary>
        public void DeletePatientTefterPoseshtenie(List<int> deletedPoseshtenieDatabaseRowID)
        {
            if (deletedPoseshtenieDatabaseRowID.Count > 0)
            {
                Tefter tefter;
                foreach (int poseshtenieDatabaseRowID in deletedPoseshtenieDatabaseRowID)
                {
                    tefter = context.Tefters.Find(poseshtenieDatabaseRowID);
                    if (tefter != null)
                    {
                        context.Entry(tefter).State = EntityState.Deleted;
                    }
                }
            }
            context.SaveChanges();
        }

        /// <summary>
        /// Inserts the manipulation record and moves both the ticket counter and the appointment
        /// counter on. Unlike the other save methods, each counter here gets the new number first
        /// and loses the old one after. Example: ticket 20 and appointment 9: row 21 is inserted,
        /// SaveChanges writes the record, and row 20 is deleted; then row 10 is inserted and row 9
        /// is deleted. The later SaveChanges calls have nothing pending.
        /// </summary>
        public void SaveDentalManipulationDone(DentalManipulationDone dentalManipulationDone)
        {
            context.DentalManipulationDones.Add(dentalManipulationDone);
            InsertNomenklaturaTicketUniqueNumber(dentalManipulationDone.TicketUniqueNumber + 1);
            context.SaveChanges();
            DeleteNomenklaturaTicketUniqueNumber(dentalManipulationDone.TicketUniqueNumber);
            context.SaveChanges();
            InsertNomenklaturaAppointmentUniqueNumber(dentalManipulationDone.AppointmentUniqueNumber + 1);
            context.SaveChanges();
            DeleteNomenklaturaAppointmentUniqueNumber(dentalManipulationDone.AppointmentUniqueNumber);
            context.SaveChanges();
        }

        private void InsertNomenklaturaTicketUniqueNumber(int ticketUniqueNumber)
        {
            string executable = "insert into NomenklaturaTicketUniqueNumbers (TicketUniqueNumber) values ({0})";
            context.Database.ExecuteSqlCommand(executable, ticketUniqueNumber);
        }

        private void DeleteNomenklaturaTicketUniqueNumber(int ticketUniqueNumber)
        {
            string executable = "delete from NomenklaturaTicketUniqueNumbers" +
                                " where TicketUniqueNumber = {0}";
            context.Database.ExecuteSqlCommand(executable, ticketUniqueNumber);
        }

        /// <summary>
        /// Moves the picture counter from the given number to the next, for example from 3 to 4.
        /// Nothing else is saved here, so callers advance this counter separately from saving
        /// pictures.
        /// </summary>
        public void SetNomenklaturaIntraOralPictureUniqueNumber(int intraOralPictureUniqueNumber)
        {
            DeleteNomenklaturaIntraOralPictureUniqueNumber(intraOralPictureUniqueNumber);
            context.SaveChanges();
            intraOralPictureUniqueNumber++;
            InsertNomenklaturaIntraOralPictureUniqueNumber(intraOralPictureUniqueNumber);
            context.SaveChanges();
        }

        private void InsertNomenklaturaIntraOralPictureUniqueNumber(int intraOralPictureUniqueNumber)
        {
            string executable = "insert into NomenklaturaIntraOralPictureUniqueNumbers (IntraOralPictureUniqueNumber) values ({0})";
            context.Database.ExecuteSqlCommand(executable, intraOralPictureUniqueNumber);
        }

        private void DeleteNomenklaturaIntraOralPictureUniqueNumber(int intraOralPictureUniqueNumber)
        {
            string executable = "delete from NomenklaturaIntraOralPictureUniqueNumbers" +
                                " where IntraOralPictureUniqueNumber = {0}";
            context.Database.ExecuteSqlCommand(executable, intraOralPictureUniqueNumber);
        }

        private void InsertNomenklaturaAppointmentUniqueNumber(int appointmentUniqueNumber)
        {
            string executable = "insert into NomenklaturaAppointmentUniqueNumbers (AppointmentUniqueNumber) values ({0})";
            context.Database.ExecuteSqlCommand(executable, appointmentUniqueNumber);
        }

        private void DeleteNomenklaturaAppointmentUniqueNumber(int appointmentUniqueNumber)
        {
            string executable = "delete from NomenklaturaAppointmentUniqueNumbers" +
                                " where AppointmentUniqueNumber = {0}";
            context.Database.ExecuteSqlCommand(executable, appointmentUniqueNumber);
        }

        /// <summary>
        /// Inserts one plan and one detail, then moves the plan counter on from the plan's own
        /// ToothTreatmentPlanUniqueNumber, deleting it before the save and inserting the number
        /// plus one after.
        /// </summary>
        public void SaveToothTreatmentPlanRegistration(
            ToothTreatmentPlan toothTreatmentPlan,
            ToothTreatmentPlanDetail toothTreatmentPlanDetail)
        {
            context.ToothTreatmentPlans.Add(toothTreatmentPlan);
            context.ToothTreatmentPlanDetails.Add(toothTreatmentPlanDetail);
            DeleteNomenklaturaToothTreatmentPlanUniqueNumber(toothTreatmentPlan.ToothTreatmentPlanUniqueNumber);
            context.SaveChanges();
            InsertNomenklaturaToothTreatmentPlanUniqueNumber(toothTreatmentPlan.ToothTreatmentPlanUniqueNumber + 1);
            context.SaveChanges();
        }

        public void DeleteNomenklaturaToothTreatmentPlanUniqueNumber(int toothTreatmentPlanUniqueNumber)
        {
            string executable = "delete from NomenklaturaToothTreatmentPlanUniqueNumbers" +
                                " where ToothTreatmentPlanUniqueNumber = {0}";
            context.Database.ExecuteSqlCommand(executable, toothTreatmentPlanUniqueNumber);
        }

        private void InsertNomenklaturaToothTreatmentPlanUniqueNumber(int toothTreatmentPlanUniqueNumber)
        {
            string executable = "insert into NomenklaturaToothTreatmentPlanUniqueNumbers (ToothTreatmentPlanUniqueNumber) values ({0})";
            context.Database.ExecuteSqlCommand(executable, toothTreatmentPlanUniqueNumber);
        }

        /// <summary>
        /// Inserts every picture in one SaveChanges. Entity Framework wraps that call in a
        /// transaction, so if one insert fails, none of the pictures are written.
        /// </summary>
        public void SaveIntraOralPicture(List<IntraOralPicture> intraOralPictures)
        {
            foreach (IntraOralPicture tbl_IntraOralPictures in intraOralPictures)
            {
                context.IntraOralPictures.Add(tbl_IntraOralPictures);
                context.Entry(tbl_IntraOralPictures).State = EntityState.Added;
            }
            context.SaveChanges();
        }

        /// <summary>
        /// Uses the same per-row scheme as UpdatePatientTefterPoseshtenie. ID 0 means insert, a
        /// found ID means the nine picture fields are copied over, and an unknown ID is skipped.
        /// Each row is saved on its own.
        /// </summary>
        public void UpdateIntraOralPicture(List<IntraOralPicture> intraOralPictures)
        {
            int intraOralPictureDatabaseRowID;
            IntraOralPicture intraOralPicture_database_row;
            foreach (IntraOralPicture tbl_IntraOralPictures in intraOralPictures)
            {
                intraOralPictureDatabaseRowID = tbl_IntraOralPictures.ID;
                if (intraOralPictureDatabaseRowID == 0)
                {
                    context.IntraOralPictures.Add(tbl_IntraOralPictures);
                    context.Entry(tbl_IntraOralPictures).State = EntityState.Added;
                    context.SaveChanges();
                }
                else
                {
                    intraOralPicture_database_row = context.IntraOralPictures.Find(intraOralPictureDatabaseRowID);
                    if (intraOralPicture_database_row != null && (intraOralPictureDatabaseRowID != 0))
                    {
                        intraOralPicture_database_row.IntraOralPictureUniqueNumber = tbl_IntraOralPictures.IntraOralPictureUniqueNumber;
                        intraOralPicture_database_row.RegisteredDateTime = tbl_IntraOralPictures.RegisteredDateTime;
                        intraOralPicture_database_row.ToothFormulaKvadrantFirst = tbl_IntraOralPictures.ToothFormulaKvadrantFirst;
                        intraOralPicture_database_row.ToothFormulaKvadrantSecond = tbl_IntraOralPictures.ToothFormulaKvadrantSecond;
                        intraOralPicture_database_row.ToothFormulaKvadrantThird = tbl_IntraOralPictures.ToothFormulaKvadrantThird;
                        intraOralPicture_database_row.ToothFormulaKvadrantFourth = tbl_IntraOralPictures.ToothFormulaKvadrantFourth;
                        // The stored file locations are replaced along with the other fields, so
                        // an edited picture points at whatever addresses the caller sends.
                        intraOralPicture_database_row.IntraOralPictureAddress = tbl_IntraOralPictures.IntraOralPictureAddress;
                        intraOralPicture_database_row.IntraOralPictureThumbnailAddress = tbl_IntraOralPictures.IntraOralPictureThumbnailAddress;
                        intraOralPicture_database_row.Notes = tbl_IntraOralPictures.Notes;
                        context.Entry(intraOralPicture_database_row).State = EntityState.Modified;
                        context.SaveChanges();
                    }
                }
            }
        }

        /// <summary>
        /// Marks each stored picture whose ID is in the list as deleted and removes them in one
        /// SaveChanges; IDs that match no row are skipped.
        /// </summary>
        public void DeleteIntraOralPicture(List<int> deletedIntraOralPictureDatabaseRowID)
        {
            if (deletedIntraOralPictureDatabaseRowID.Count > 0)
            {
                IntraOralPicture intraOralPicture;
                foreach (int intraOralPictureDatabaseRowID in deletedIntraOralPictureDatabaseRowID)
                {
                    intraOralPicture = context.IntraOralPictures.Find(intraOralPictureDatabaseRowID);
                    if (intraOralPicture != null)
                    {
                        context.Entry(intraOralPicture).State = EntityState.Deleted;
                    }
                }
            }
            context.SaveChanges();
        }

        public void DeleteIntraOralPictureAll()
        {
            // Passing the set itself to RemoveRange loads every picture row of every patient into
            // the context and marks each one deleted. SaveChanges then issues one DELETE per row.
            context.IntraOralPictures.RemoveRange(context.IntraOralPictures);
            context.SaveChanges();
        }

        public void Dispose()
        {
            // Disposing the context ends the repository's use. Any later call through it throws,
            // because the context cannot be used after it is disposed.
            context.Dispose();
        }
    }
}
