/*
 * The work planned for one tooth of a plan: Manipulation, Construction, Preporaka, a reservation
 * time that may be null, four ToothFormulaKvadrant texts and ToothState. When saved, it is tied to
 * the ToothTreatmentPlan with the same number and tooth, and that reference is stored as
 * ToothTreatmentPlan_ID.
 */
namespace DentistAppointment.Model
{
    using System;
    public class ToothTreatmentPlanDetail
    {
        public int ID { get; set; }
        public int ToothNumber { get; set; }
        public int ToothTreatmentPlanUniqueNumber { get; set; }
        public ToothTreatmentPlan ToothTreatmentPlan { get; set; }
        public string Manipulation { get; set; }
        public string Construction { get; set; }
        public string Preporaka { get; set; }
        public DateTime? ReservationDateTime { get; set; }
        public string ToothFormulaKvadrantFirst { get; set; }
        public string ToothFormulaKvadrantSecond { get; set; }
        public string ToothFormulaKvadrantThird { get; set; }
        public string ToothFormulaKvadrantFourth { get; set; }
        public string ToothState { get; set; }
    }
}
