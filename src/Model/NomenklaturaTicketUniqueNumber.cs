/*
 * Holds the ticket number, which each saved manipulation advances by one.
 */
namespace DentistAppointment.Model
{
    public class NomenklaturaTicketUniqueNumber
    {
        public int ID { get; set; }
        public int TicketUniqueNumber { get; set; }
    }
}
