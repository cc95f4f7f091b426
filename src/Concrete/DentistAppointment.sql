-- The schema of the SQLite file that EFDentistAppointmentContext maps by EF's conventions.
-- System.Data.SQLite.EF6 cannot create a database, so a new file gets its tables from here.

CREATE TABLE Addresses (ID INTEGER PRIMARY KEY AUTOINCREMENT);
CREATE TABLE Appointments (ID INTEGER PRIMARY KEY AUTOINCREMENT);
CREATE TABLE Contacts (ID INTEGER PRIMARY KEY AUTOINCREMENT);
CREATE TABLE DentalManipulationDones (ID INTEGER PRIMARY KEY AUTOINCREMENT, TicketUniqueNumber int, AppointmentUniqueNumber int);
CREATE TABLE IntraOralPictures (ID INTEGER PRIMARY KEY AUTOINCREMENT, PatientUniqueNumber int, IntraOralPictureUniqueNumber int, RegisteredDateTime datetime, ToothFormulaKvadrantFirst nvarchar, ToothFormulaKvadrantSecond nvarchar, ToothFormulaKvadrantThird nvarchar, ToothFormulaKvadrantFourth nvarchar, IntraOralPictureAddress nvarchar, IntraOralPictureThumbnailAddress nvarchar, Notes nvarchar);
CREATE TABLE NomenklaturaAppointmentPurposes (ID INTEGER PRIMARY KEY AUTOINCREMENT, NomenklaturaAppointmentPurposeUniqueNumber int, Kind nvarchar);
CREATE TABLE NomenklaturaAppointmentPurposeUniqueNumbers (ID INTEGER PRIMARY KEY AUTOINCREMENT, AppointmentPurposeUniqueNumber int);
CREATE TABLE NomenklaturaAppointmentUniqueNumbers (ID INTEGER PRIMARY KEY AUTOINCREMENT, AppointmentUniqueNumber int);
CREATE TABLE NomenklaturaDentalManipulations (ID INTEGER PRIMARY KEY AUTOINCREMENT, DentalManipulationUniqueNumber int, Code nvarchar, Kind nvarchar);
CREATE TABLE NomenklaturaDentalManipulationUniqueNumbers (ID INTEGER PRIMARY KEY AUTOINCREMENT, DentalManipulationUniqueNumber int);
CREATE TABLE NomenklaturaIntraOralPictureUniqueNumbers (ID INTEGER PRIMARY KEY AUTOINCREMENT, IntraOralPictureUniqueNumber int);
CREATE TABLE NomenklaturaPatientUniqueNumbers (ID INTEGER PRIMARY KEY AUTOINCREMENT, PatientUniqueNumber int);
CREATE TABLE NomenklaturaReservationUniqueNumbers (ID INTEGER PRIMARY KEY AUTOINCREMENT);
CREATE TABLE NomenklaturaTefterPoseshtenieUniqueNumbers (ID INTEGER PRIMARY KEY AUTOINCREMENT, TefterPoseshtenieUniqueNumber int);
CREATE TABLE NomenklaturaTicketUniqueNumbers (ID INTEGER PRIMARY KEY AUTOINCREMENT, TicketUniqueNumber int);
CREATE TABLE NomenklaturaToothTreatmentPlanUniqueNumbers (ID INTEGER PRIMARY KEY AUTOINCREMENT, ToothTreatmentPlanUniqueNumber int);
CREATE TABLE Patients (ID INTEGER PRIMARY KEY AUTOINCREMENT, PatientUniqueNumber int);
CREATE TABLE PatientToothStatus (ID INTEGER PRIMARY KEY AUTOINCREMENT, PatientUniqueNumber int, Patient_ID int);
CREATE TABLE Payments (ID INTEGER PRIMARY KEY AUTOINCREMENT);
CREATE TABLE Reservations (ID INTEGER PRIMARY KEY AUTOINCREMENT);
CREATE TABLE Tefters (ID INTEGER PRIMARY KEY AUTOINCREMENT, PatientUniqueNumber int, RegisteredDateTime datetime, ToothFormulaKvadrantFirst nvarchar, ToothFormulaKvadrantSecond nvarchar, ToothFormulaKvadrantThird nvarchar, ToothFormulaKvadrantFourth nvarchar, Notes nvarchar);
CREATE TABLE Tickets (ID INTEGER PRIMARY KEY AUTOINCREMENT);
CREATE TABLE ToothTreatmentPlans (ID INTEGER PRIMARY KEY AUTOINCREMENT, ToothNumber int, ToothTreatmentPlanUniqueNumber int, Complaint nvarchar, Expectation nvarchar, Notes nvarchar);
CREATE TABLE ToothTreatmentPlanDetails (ID INTEGER PRIMARY KEY AUTOINCREMENT, ToothNumber int, ToothTreatmentPlanUniqueNumber int, ToothTreatmentPlan_ID int, Manipulation nvarchar, Construction nvarchar, Preporaka nvarchar, ReservationDateTime datetime, ToothFormulaKvadrantFirst nvarchar, ToothFormulaKvadrantSecond nvarchar, ToothFormulaKvadrantThird nvarchar, ToothFormulaKvadrantFourth nvarchar, ToothState nvarchar);
