/*
 * Holds the running number from which dental-manipulation numbers are issued.
 */
namespace DentistAppointment.Model
{
    public class NomenklaturaDentalManipulationUniqueNumber
    {
        public int ID { get; set; }
        public int DentalManipulationUniqueNumber { get; set; }
    }
}
