namespace DentistAppointment.Example
{
    using System;
    using System.Configuration;
    using System.Data.SQLite;
    using System.IO;
    using System.Linq;
    using DentistAppointment.Abstract;
    using DentistAppointment.Concrete;
    using DentistAppointment.Model;
    /// <summary>
    /// Registers a patient with the number given as the argument, then prints the stored patients'
    /// numbers and the next free patient number.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            int patientUniqueNumber;
            if (args.Length != 1 || !int.TryParse(args[0], out patientUniqueNumber))
            {
                Console.Error.WriteLine("usage: example PATIENT_UNIQUE_NUMBER");
                return 1;
            }
            CreateDatabaseIfMissing(ConfigurationManager.ConnectionStrings["EFDentistAppointmentContext"].ConnectionString);

            IDentistAppointmentRepository repository = new EFDentistAppointmentRepository();
            repository.SavePatientRegistration(new Patient { PatientUniqueNumber = patientUniqueNumber }, new Address(), new Contact());
            Console.WriteLine("Patients: " + string.Join(", ", repository.Patients.Select(p => p.PatientUniqueNumber)));
            Console.WriteLine("Next free patient number: " + string.Join(", ", repository.NomenklaturaPatientUniqueNumbers.Select(n => n.PatientUniqueNumber)));
            return 0;
        }

        /// <summary>
        /// Opening the connection makes an empty file where none is; a file with no tables gets
        /// them from the schema shipped with the library.
        /// </summary>
        private static void CreateDatabaseIfMissing(string connectionString)
        {
            using (var connection = new SQLiteConnection(connectionString))
            {
                connection.Open();
                var command = connection.CreateCommand();
                command.CommandText = "select count(*) from sqlite_master";
                if (Convert.ToInt32(command.ExecuteScalar()) == 0)
                {
                    command.CommandText = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Concrete", "DentistAppointment.sql"));
                    command.ExecuteNonQuery();
                }
            }
        }
    }
}
