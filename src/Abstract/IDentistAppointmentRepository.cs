/*
 * Declares read-only views of every stored table and the operations that save, edit and delete
 * patients, tooth statuses, treatment plans, Tefter rows, performed manipulations and intra-oral
 * pictures. Each Nomenklatura...UniqueNumber table holds one running number, and the repository
 * tests show several save methods advancing theirs by one. UpdatePatientTefterPoseshtenie and
 * UpdateIntraOralPicture match rows by ID: ID 0 adds a row, and an ID with no stored row is
 * skipped.
 */
namespace DentistAppointment.Abstract
{
    using System.Collections.Generic;
    using DentistAppointment.Model;
    /// <summary>
    /// The repository's public surface, so that a caller holds the repository by this type.
    /// </summary>
    public interface IDentistAppointmentRepository
    {
        IEnumerable<Patient> Patients { get; }
        IEnumerable<Address> Addresses { get; }
        IEnumerable<Contact> Contacts { get; }
        IEnumerable<Ticket> Tickets { get; }
        IEnumerable<Appointment> Appointments { get; }
        IEnumerable<DentalManipulationDone> DentalManipulationDones { get; }
        IEnumerable<IntraOralPicture> IntraOralPictures { get; }
        IEnumerable<PatientToothStatus> PatientToothStatuses { get; }
        IEnumerable<ToothTreatmentPlan> ToothTreatmentPlans { get; }
        IEnumerable<ToothTreatmentPlanDetail> ToothTreatmentPlanDetails { get; }
        IEnumerable<Tefter> Tefters { get; }
        IEnumerable<Reservation> Reservations { get; }
        IEnumerable<Payment> Payments { get; }
        IEnumerable<NomenklaturaPatientUniqueNumber> NomenklaturaPatientUniqueNumbers { get; }
        IEnumerable<NomenklaturaTicketUniqueNumber> NomenklaturaTicketUniqueNumbers { get; }
        IEnumerable<NomenklaturaToothTreatmentPlanUniqueNumber> NomenklaturaToothTreatmentPlanUniqueNumbers { get; }
        IEnumerable<NomenklaturaTefterPoseshtenieUniqueNumber> NomenklaturaTefterPoseshtenieUniqueNumbers { get; }
        IEnumerable<NomenklaturaAppointmentUniqueNumber> NomenklaturaAppointmentUniqueNumbers { get; }
        IEnumerable<NomenklaturaAppointmentPurpose> NomenklaturaAppointmentPurposes { get; }
        IEnumerable<NomenklaturaIntraOralPictureUniqueNumber> NomenklaturaIntraOralPictureUniqueNumbers { get; }
        IEnumerable<NomenklaturaReservationUniqueNumber> NomenklaturaReservationUniqueNumbers { get; }
        IEnumerable<NomenklaturaAppointmentPurposeUniqueNumber> NomenklaturaAppointmentPurposeUniqueNumbers { get; }
        IEnumerable<NomenklaturaDentalManipulation> NomenklaturaDentalManipulations { get; }
        IEnumerable<NomenklaturaDentalManipulationUniqueNumber> NomenklaturaDentalManipulationUniqueNumbers { get; }
        /// <summary>
        /// Stores all three rows. With the patient sequence at 41, one call leaves it at 42.
        /// </summary>
        void SavePatientRegistration(Patient patient, Address address, Contact contact);
        void DeleteNomenklaturaPatientUniqueNumber(int patientUniqueNumber);
        void SavePatientRegistrationEdit(Patient patient, Address address, Contact contact, List<IntraOralPicture> intraOralPictures);
        /// <summary>
        /// Does what the shorter overload does and also overwrites the given tooth statuses and
        /// Tefter rows by ID.
        /// </summary>
        void SavePatientRegistrationEdit(Patient patient, Address address, Contact contact, List<IntraOralPicture> intraOralPictures, List<PatientToothStatus> patientToothStatuses, List<Tefter> tefters);
        /// <summary>
        /// Removes this number's rows from Patients, IntraOralPictures, PatientToothStatus and
        /// Tefters, and leaves other patients' rows in place.
        /// </summary>
        void SavePatientRegistrationDelete(int patientUniqueNumber);
        /// <summary>
        /// Links the new status to the stored patient with the given ID and adds no second patient
        /// row.
        /// </summary>
        void SavePatientToothStatus(PatientToothStatus patientToothStatus, Patient patient);
        /// <summary>
        /// Adds each plan together with its new detail (ID 0) for the same tooth. If that tooth's
        /// detail already has an ID, neither the plan nor the detail is added. The plan sequence
        /// advances by one.
        /// </summary>
        void SavePatientTreatmentPlan(List<ToothTreatmentPlan> toothTreatmentPlan, List<ToothTreatmentPlanDetail> toothTreatmentPlanDetails, int toothTreatmentPlanUniqueNumber);
        void UpdatePatientTreatmentPlan(List<ToothTreatmentPlan> toothTreatmentPlan, List<ToothTreatmentPlanDetail> toothTreatmentPlanDetails, int toothTreatmentPlanUniqueNumber);
        /// <summary>
        /// Deletes only those stored plans in the list that carry this number. Other plans in the
        /// list stay.
        /// </summary>
        void DeletePatientTreatmentPlan(List<ToothTreatmentPlan> toothTreatmentPlan, int toothTreatmentPlanUniqueNumber);
        /// <summary>
        /// Advances the Tefter sequence by one, for example from 7 to 8. The next method leaves the
        /// sequence unchanged.
        /// </summary>
        void SaveTefter(List<Tefter> tefter, int tefterPoseshtenieUniqueNumber);
        void SaveTefterWithoutPoseshtenieUniqueNumber(List<Tefter> tefter);
        void DeleteNomenklaturaTefterPoseshtenieUniqueNumber(int tefterPoseshtenieUniqueNumber);
        void UpdatePatientTefterPoseshtenie(List<Tefter> tefter, int toothTreatmentPlanUniqueNumber, List<int> deletedPoseshtenieDatabaseRowID);
        void DeletePatientTefterPoseshtenie(List<int> deletedPoseshtenieDatabaseRowID);
        /// <summary>
        /// Also advances the ticket and appointment numbers by one, for example 3 to 4 and 8 to 9.
        /// </summary>
        void SaveDentalManipulationDone(DentalManipulationDone dentalManipulationDone);
        void SetNomenklaturaIntraOralPictureUniqueNumber(int intraOralPictureUniqueNumber);
        void SaveToothTreatmentPlanRegistration(ToothTreatmentPlan toothTreatmentPlan, ToothTreatmentPlanDetail toothTreatmentPlanDetail);
        void DeleteNomenklaturaToothTreatmentPlanUniqueNumber(int toothTreatmentPlanUniqueNumber);
        void SaveIntraOralPicture(List<IntraOralPicture> intraOralPictures);
        void UpdateIntraOralPicture(List<IntraOralPicture> intraOralPictures);
        void DeleteIntraOralPicture(List<int> deletedIntraOralPictureDatabaseRowID);
        /// <summary>
        /// Removes the pictures of every patient, not just one patient's.
        /// </summary>
        void DeleteIntraOralPictureAll();
    }
}
