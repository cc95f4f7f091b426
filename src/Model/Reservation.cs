/*
 * A reservation row that the repository exposes only for reading.
 */
namespace DentistAppointment.Model
{
    public class Reservation
    {
        public int ID { get; set; }
    }
}
