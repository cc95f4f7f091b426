/*
 * Holds the appointment number, which each saved manipulation advances by one.
 */
namespace DentistAppointment.Model
{
    public class NomenklaturaAppointmentUniqueNumber
    {
        public int ID { get; set; }
        public int AppointmentUniqueNumber { get; set; }
    }
}
