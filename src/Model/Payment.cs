/*
 * A payment row that the repository exposes only for reading.
 */
namespace DentistAppointment.Model
{
    public class Payment
    {
        public int ID { get; set; }
    }
}
