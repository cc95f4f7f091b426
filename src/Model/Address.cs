/*
 * An address row, whose ID is what registration edits match on.
 */
namespace DentistAppointment.Model
{
    public class Address
    {
        public int ID { get; set; }
    }
}
