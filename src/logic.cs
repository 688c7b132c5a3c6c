/*
 * Looks up an employee's absences for one day with a parameterized query, opening a new connection
 * per call and returning the rows as a DataTable. Logic owns one DbMethods and a set of mutable
 * flags, and Core keeps that Logic.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace time.track.logic
{
    public class Parameters
    {
        public bool AbsenceInNotApprove { get; set; }
        public bool AutomaticApproveSystemFaults { get; set; }
    }

    public class Logic(string connectionString)
    {
        public Parameters Parameters { get; } = new Parameters();
        public DbMethods DbMethods { get; } = new DbMethods(connectionString);
    }

    public class DbMethods(string connectionString)
    {
        /// <summary>
        /// Employee, day and situation must match; unless isento is set, the stored start–stop must
        /// overlap the requested range, so 9:00–12:00 matches 11:00–13:00 (9 &lt; 13, 12 &gt; 11)
        /// but not 13:00–14:00.
        /// </summary>
        public DataTable GetEmployeeAbsencesFromDateWithOptions(string idEmployee, DateTime start, DateTime stop, DateTime date, bool isento, int situation)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand("SELECT * FROM EmployeeAbsences WHERE idEmployee = @idEmployee AND date = @date AND situation = @situation AND (@isento = 1 OR (start < @stop AND stop > @start))", connection))
            {
                command.Parameters.AddWithValue("@idEmployee", idEmployee);
                // Date keeps only the day, so any time of day on the date argument is ignored.
                command.Parameters.AddWithValue("@date", date.Date);
                command.Parameters.AddWithValue("@situation", situation);
                command.Parameters.AddWithValue("@isento", isento);
                command.Parameters.AddWithValue("@start", start);
                command.Parameters.AddWithValue("@stop", stop);
                connection.Open();
                DataTable dt = new DataTable();
                dt.Load(command.ExecuteReader());
                return dt;
            }
        }
    }

    public partial class Core(Logic logic)
    {
        private readonly Logic _logic = logic;
    }
}
