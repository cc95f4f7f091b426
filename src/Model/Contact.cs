/*
 * A contact row, saved and edited together with its patient.
 */
namespace DentistAppointment.Model
{
    public class Contact
    {
        public int ID { get; set; }
    }
}
