/*
 * A tooth status row, linked to its patient by number and by reference.
 */
namespace DentistAppointment.Model
{
    public class PatientToothStatus
    {
        public int ID { get; set; }
        public int PatientUniqueNumber { get; set; }
        public Patient Patient { get; set; }
    }
}
