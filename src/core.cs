/*
 * Answers two yes/no questions about an employee: whether a schedule table marks them as isento,
 * and whether the database holds absences for them in a time window. The absence check picks a
 * situation code from two flags in _logic.Parameters, passes it to
 * _logic.DbMethods.GetEmployeeAbsencesFromDateWithOptions, and reports whether any row came back.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace time.track.logic
{
    public partial class Core
    {
        public bool IsEmployeeScheduleIsento(DataTable dtSchedule)
        {
            // A missing or empty schedule counts as isento, so callers get true instead of an
            // exception.
            if (dtSchedule == null)
            {
                return true;
            }
            if (dtSchedule.Rows.Count == 0)
            {
                return true;
            }
            // Only the first row is read; a DBNull or non-boolean value in the isento column makes
            // Convert.ToBoolean throw.
            return Convert.ToBoolean(dtSchedule.Rows[0]["isento"]);
        }

        /// <summary>
        /// Returns wether an employee has a Absence Request on the specified date and hour
        /// </summary>
        /// <param name="idEmployee">Employee Identifier</param>
        public bool HasEmployeeAbsences(string idEmployee, DateTime start, DateTime stop, DateTime date, bool isento)
        {
            int situation = 0;

            /// <remarks>
            /// Se a parametrização diz para considerar faltas como "Não revistas" então consideramos a situação = 2 (Aprovada)
            /// </remarks>
            if (_logic.Parameters.AbsenceInNotApprove && _logic.Parameters.AutomaticApproveSystemFaults)
            {
                // Across the four branches situation follows AbsenceInNotApprove alone: true gives
                // 2, false gives 0, whatever AutomaticApproveSystemFaults holds.
                situation = 2;
            }
            else if (_logic.Parameters.AbsenceInNotApprove && _logic.Parameters.AutomaticApproveSystemFaults == false)
            {
                situation = 2;
            }
            else if (_logic.Parameters.AbsenceInNotApprove == false && _logic.Parameters.AutomaticApproveSystemFaults)
            {
                situation = 0;
            }
            else if (_logic.Parameters.AbsenceInNotApprove == false && _logic.Parameters.AutomaticApproveSystemFaults == false)
            {
                situation = 0;
            }

            DataTable dt = _logic.DbMethods.GetEmployeeAbsencesFromDateWithOptions(idEmployee, start, stop, date, isento, situation);

            // A null table is treated like an empty one, so both mean no absences.
            if (dt != null)
            {
                if (dt.Rows.Count == 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return false;
            }
        }
    }
}
