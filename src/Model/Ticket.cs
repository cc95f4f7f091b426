/*
 * A ticket row that the repository exposes only for reading.
 */
namespace DentistAppointment.Model
{
    public class Ticket
    {
        public int ID { get; set; }
    }
}
