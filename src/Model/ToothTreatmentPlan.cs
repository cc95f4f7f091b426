/*
 * One tooth's entry in a treatment plan. All teeth of one plan share
 * ToothTreatmentPlanUniqueNumber.
 */
namespace DentistAppointment.Model
{
    public class ToothTreatmentPlan
    {
        public int ID { get; set; }
        public int ToothNumber { get; set; }
        public int ToothTreatmentPlanUniqueNumber { get; set; }
        public string Complaint { get; set; }
        public string Expectation { get; set; }
        public string Notes { get; set; }
    }
}
