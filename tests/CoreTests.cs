/*
 * Checks Core against expected results: how a schedule table is judged isento, and whether a
 * stored absence is found by hour overlap, by the isento flag and by the AbsenceInNotApprove
 * setting. The absence test seeds a temporary SQLite file and points Logic at it.
 */
using System;
using System.Data;
using System.IO;
using Microsoft.Data.Sqlite;
using time.track.logic;
using Xunit;

public class CoreTests
{
    [Fact]
    public void EmptyScheduleIsIsentoAndFirstRowDecides()
    {
        Core core = new Core(new Logic(""));
        DataTable dt = new DataTable();
        dt.Columns.Add("isento", typeof(bool));
        // An empty table is expected to count as isento.
        Assert.True(core.IsEmployeeScheduleIsento(dt));
        dt.Rows.Add(false);
        dt.Rows.Add(true);
        // With rows present, the first row decides, so its false wins over the later true.
        Assert.False(core.IsEmployeeScheduleIsento(dt));
    }

    [Fact]
    public void AbsenceFoundByHourIsentoAndSituation()
    {
        string connectionString = "Data Source=" + Path.GetTempFileName();
        DateTime day = new DateTime(2026, 12, 14);
        using (SqliteConnection db = new SqliteConnection(connectionString))
        {
            db.Open();
            SqliteCommand command = new SqliteCommand(File.ReadAllText("schema.sql") + "INSERT INTO EmployeeAbsences VALUES ('e1', @d, @d9, @d12, 2)", db);
            command.Parameters.AddWithValue("@d", day);
            command.Parameters.AddWithValue("@d9", day.AddHours(9));
            command.Parameters.AddWithValue("@d12", day.AddHours(12));
            command.ExecuteNonQuery();
        }
        Logic logic = new Logic(connectionString);
        logic.Parameters.AbsenceInNotApprove = true;
        Core core = new Core(logic);
        // The stored 9:00–12:00 row overlaps 11:00–13:00, and the 10:00 on the date argument is
        // expected not to matter.
        Assert.True(core.HasEmployeeAbsences("e1", day.AddHours(11), day.AddHours(13), day.AddHours(10), false));
        Assert.False(core.HasEmployeeAbsences("e1", day.AddHours(13), day.AddHours(14), day, false));
        // Setting isento skips the hour check, so the same non-overlapping range now finds the
        // row.
        Assert.True(core.HasEmployeeAbsences("e1", day.AddHours(13), day.AddHours(14), day, true));
        logic.Parameters.AbsenceInNotApprove = false;
        // With the flag cleared, the same overlapping query is expected to find nothing.
        Assert.False(core.HasEmployeeAbsences("e1", day.AddHours(11), day.AddHours(13), day, false));
    }
}
