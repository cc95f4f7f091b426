/*
 * Holds the running number from which appointment-purpose numbers are issued.
 */
namespace DentistAppointment.Model
{
    public class NomenklaturaAppointmentPurposeUniqueNumber
    {
        public int ID { get; set; }
        public int AppointmentPurposeUniqueNumber { get; set; }
    }
}
