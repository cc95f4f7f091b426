/*
 * A performed manipulation, tagged with its ticket and appointment running numbers.
 */
namespace DentistAppointment.Model
{
    public class DentalManipulationDone
    {
        public int ID { get; set; }
        public int TicketUniqueNumber { get; set; }
        public int AppointmentUniqueNumber { get; set; }
    }
}
