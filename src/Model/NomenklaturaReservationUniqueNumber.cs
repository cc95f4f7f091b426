/*
 * A reservation-number row that carries nothing besides its ID.
 */
namespace DentistAppointment.Model
{
    public class NomenklaturaReservationUniqueNumber
    {
        public int ID { get; set; }
    }
}
