/*
 * A patient row. Edits match its ID, and deletions match its PatientUniqueNumber.
 */
namespace DentistAppointment.Model
{
    public class Patient
    {
        public int ID { get; set; }
        public int PatientUniqueNumber { get; set; }
    }
}
