/*
 * A Nomenklatura entry for a dental manipulation, holding its running number, Code and Kind.
 */
namespace DentistAppointment.Model
{
    public class NomenklaturaDentalManipulation
    {
        public int ID { get; set; }
        public int DentalManipulationUniqueNumber { get; set; }
        public string Code { get; set; }
        public string Kind { get; set; }
    }
}
