/*
 * Maps the dental-practice entities to database tables for Entity Framework 6, with one DbSet per
 * table that the repository reads and writes. The static constructor switches off database
 * initialization, so the context works only against a schema that already exists. The Nomenklatura
 * sets are counter tables: the repository moves each counter on by deleting the current number and
 * inserting the next one.
 */
namespace DentistAppointment.Concrete
{
    using System.Data.Entity;
    using DentistAppointment.Dentist_Appointment;
    using DentistAppointment.Model;
    /// <summary>
    /// The attribute makes Entity Framework take its code-based configuration, including provider
    /// setup, from SQLiteConfiguration whenever this context is used.
    /// </summary>
    [DbConfigurationType(typeof(SQLiteConfiguration))]
    public class EFDentistAppointmentContext : DbContext
    {
        static EFDentistAppointmentContext()
        {
            // A null initializer stops Entity Framework from creating, dropping or checking the
            // database against the model. The tables must therefore already exist with names and
            // columns that match these sets, and the repository's raw SQL also names those tables
            // directly.
            Database.SetInitializer<EFDentistAppointmentContext>(null);
        }
        public DbSet<Patient> Patients { get; set; }
        public DbSet<Address> Addresses { get; set; }
        public DbSet<Contact> Contacts { get; set; }
        public DbSet<Ticket> Tickets { get; set; }
        public DbSet<ToothTreatmentPlan> ToothTreatmentPlans { get; set; }
        public DbSet<ToothTreatmentPlanDetail> ToothTreatmentPlanDetails { get; set; }
        public DbSet<Tefter> Tefters { get; set; }
        public DbSet<Appointment> Appointments { get; set; }
        public DbSet<DentalManipulationDone> DentalManipulationDones { get; set; }
        public DbSet<IntraOralPicture> IntraOralPictures { get; set; }
        public DbSet<PatientToothStatus> PatientToothStatuses { get; set; }
        public DbSet<Reservation> Reservations { get; set; }
        public DbSet<Payment> Payments { get; set; }
        /// <summary>
        /// Each Nomenklatura*UniqueNumber table holds the next number to hand out for its kind of
        /// record. The repository replaces that number with raw SQL rather than through these sets,
        /// so the change tracker never sees those rows.
        /// </summary>
        public DbSet<NomenklaturaPatientUniqueNumber> NomenklaturaPatientUniqueNumbers { get; set; }
        public DbSet<NomenklaturaTicketUniqueNumber> NomenklaturaTicketUniqueNumbers { get; set; }
        public DbSet<NomenklaturaToothTreatmentPlanUniqueNumber> NomenklaturaToothTreatmentPlanUniqueNumbers { get; set; }
        public DbSet<NomenklaturaTefterPoseshtenieUniqueNumber> NomenklaturaTefterPoseshtenieUniqueNumbers { get; set; }
        public DbSet<NomenklaturaAppointmentUniqueNumber> NomenklaturaAppointmentUniqueNumbers { get; set; }
        public DbSet<NomenklaturaAppointmentPurpose> NomenklaturaAppointmentPurposes { get; set; }
        public DbSet<NomenklaturaIntraOralPictureUniqueNumber> NomenklaturaIntraOralPictureUniqueNumbers { get; set; }
        public DbSet<NomenklaturaReservationUniqueNumber> NomenklaturaReservationUniqueNumbers { get; set; }
        public DbSet<NomenklaturaAppointmentPurposeUniqueNumber> NomenklaturaAppointmentPurposeUniqueNumbers { get; set; }
        public DbSet<NomenklaturaDentalManipulation> NomenklaturaDentalManipulations { get; set; }
        public DbSet<NomenklaturaDentalManipulationUniqueNumber> NomenklaturaDentalManipulationUniqueNumbers { get; set; }
    }
}
