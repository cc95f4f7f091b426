/*
 * A Nomenklatura entry pairing an appointment-purpose number with its Kind text.
 */
namespace DentistAppointment.Model
{
    public class NomenklaturaAppointmentPurpose
    {
        public int ID { get; set; }
        public int NomenklaturaAppointmentPurposeUniqueNumber { get; set; }
        public string Kind { get; set; }
    }
}
