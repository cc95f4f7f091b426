/*
 * One intra-oral picture of a patient, holding the four ToothFormulaKvadrant texts, image and
 * thumbnail addresses, and notes. UpdateIntraOralPicture treats ID 0 as a new picture.
 * IntraOralPictureUniqueNumber carries the picture running number.
 */
namespace DentistAppointment.Model
{
    using System;
    public class IntraOralPicture
    {
        public int ID { get; set; }
        public int PatientUniqueNumber { get; set; }
        public int IntraOralPictureUniqueNumber { get; set; }
        public DateTime RegisteredDateTime { get; set; }
        public string ToothFormulaKvadrantFirst { get; set; }
        public string ToothFormulaKvadrantSecond { get; set; }
        public string ToothFormulaKvadrantThird { get; set; }
        public string ToothFormulaKvadrantFourth { get; set; }
        public string IntraOralPictureAddress { get; set; }
        public string IntraOralPictureThumbnailAddress { get; set; }
        public string Notes { get; set; }
    }
}
