/*
 * An appointment row that the repository exposes only for reading.
 */
namespace DentistAppointment.Model
{
    public class Appointment
    {
        public int ID { get; set; }
    }
}
