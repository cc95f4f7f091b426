/*
 * Holds the patient number, which each patient registration advances by one.
 */
namespace DentistAppointment.Model
{
    public class NomenklaturaPatientUniqueNumber
    {
        public int ID { get; set; }
        public int PatientUniqueNumber { get; set; }
    }
}
