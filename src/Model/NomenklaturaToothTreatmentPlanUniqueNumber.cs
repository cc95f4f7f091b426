/*
 * Holds the treatment plan number, which each plan save advances by one.
 */
namespace DentistAppointment.Model
{
    public class NomenklaturaToothTreatmentPlanUniqueNumber
    {
        public int ID { get; set; }
        public int ToothTreatmentPlanUniqueNumber { get; set; }
    }
}
