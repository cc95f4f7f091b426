/*
 * Holds the picture number, which SetNomenklaturaIntraOralPictureUniqueNumber advances by one.
 */
namespace DentistAppointment.Model
{
    public class NomenklaturaIntraOralPictureUniqueNumber
    {
        public int ID { get; set; }
        public int IntraOralPictureUniqueNumber { get; set; }
    }
}
