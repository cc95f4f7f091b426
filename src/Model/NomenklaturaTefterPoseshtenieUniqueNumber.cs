/*
 * Holds the Tefter Poseshtenie number, which SaveTefter advances by one.
 */
namespace DentistAppointment.Model
{
    public class NomenklaturaTefterPoseshtenieUniqueNumber
    {
        public int ID { get; set; }
        public int TefterPoseshtenieUniqueNumber { get; set; }
    }
}
