/*
 * Keeps a lifetime record for each light in a SQLite file under the system config folder, keyed by
 * light type, index and color. Each public call opens its own connection, which creates the table
 * if it is absent, and disposes it when done. Reading first inserts default rows for lights that
 * lack one, so that later updates find a row to change. Updates write only the columns picked by a
 * flag set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;
using CommonLibrary;
using Common.Utility;

namespace Light
{
    /// <summary>
    /// Values are bit flags that can be combined, e.g. UsedHours | LastUsedTime = 9 selects two
    /// columns for UpdateLightLifeTime.
    /// </summary>
    internal enum UpdateLifeTimeOption : int
    {
        None = 0,
        UsedHours = 1,
        LimitHours = 2,
        AlarmPercent = 4,
        LastUsedTime = 8,
        /// <summary>
        /// Equals 15, selecting all four writable columns.
        /// </summary>
        All = UsedHours | LimitHours | AlarmPercent | LastUsedTime,
    }

    internal class LightLifeTime
    {
        public LightLifeTime()
        {
            // Starts at the DateTime default value rather than the current time until a caller
            // sets it.
            this.LastUsedTime = new DateTime();
        }

        public LightInfo LightInfo { get; set; }

        public double LimitHours { get; set; }

        public double UsedHours { get; set; }

        public int AlarmPercent { get; set; }

        public DateTime LastUsedTime { get; set; }
    }

    /// <summary>
    /// Light life time table in the SQLite database of the system config folder.
    /// </summary>
    internal static class LifeTimeDatabaseAccess
    {
        /// <summary>
        /// Matches the three-column primary key, so each SELECT or UPDATE built with it touches at
        /// most one row; CreateCommand binds its three parameters.
        /// </summary>
        private const string KeyCondition = " WHERE Light_Type = @Light_Type AND Light_Index = @Light_Index AND Light_Color = @Light_Color";

        private static SqliteConnection OpenConnection()
        {
            // The caller owns the returned open connection and must dispose it.
            SqliteConnection connection = new SqliteConnection("Data Source=" + GlobeVariables.SystemConfigPath + "LightLifeTime.db;Version=3;");
            connection.Open();
            using (SqliteCommand command = connection.CreateCommand())
            {
                // Runs on every open so that no call fails on a missing table; the composite
                // primary key is what lets INSERT OR IGNORE skip lights that already have a row.
                command.CommandText = "CREATE TABLE IF NOT EXISTS LightLifeTime (Light_Type TEXT NOT NULL, Light_Index INTEGER NOT NULL, Light_Color TEXT NOT NULL, " +
                    "Limit_Hours DOUBLE, Alarm_Percent INTEGER, Used_Hours DOUBLE, Last_Used_Time DATETIME, PRIMARY KEY (Light_Type, Light_Index, Light_Color))";
                command.ExecuteNonQuery();
            }
            return connection;
        }

        private static SqliteCommand CreateCommand(SqliteConnection connection, string sql, LightInfo lightInfo)
        {
            SqliteCommand command = connection.CreateCommand();
            command.CommandText = sql;
            // Type and color are stored as their ToString text, so lookups find a row only if
            // these strings match the ones written earlier.
            command.Parameters.AddWithValue("@Light_Type", lightInfo.LightType.ToString());
            command.Parameters.AddWithValue("@Light_Index", lightInfo.LightIndex);
            command.Parameters.AddWithValue("@Light_Color", lightInfo.LightColor.ToString());
            return command;
        }

        /// <summary>
        /// Adds a default row for each light that has none, then returns the rows of these lights.
        /// </summary>
        public static DataTable GetAllLightLifeTime(IList<LightInfo> lightInfos)
        {
            DataTable dataTable = new DataTable("LightLifeTime");
            using (SqliteConnection connection = OpenConnection())
            {
                foreach (LightInfo lightInfo in lightInfos)
                {
                    // Values follow the table's column order: limit 10000 hours, alarm 90 percent,
                    // 0 used hours and the current time; an existing row is left unchanged.
                    using (SqliteCommand command = CreateCommand(connection, "INSERT OR IGNORE INTO LightLifeTime VALUES (@Light_Type, @Light_Index, @Light_Color, 10000, 90, 0, @Last_Used_Time)", lightInfo))
                    {
                        command.Parameters.AddWithValue("@Last_Used_Time", DateTime.Now);
                        command.ExecuteNonQuery();
                    }
                    using (SqliteCommand command = CreateCommand(connection, "SELECT * FROM LightLifeTime" + KeyCondition, lightInfo))
                    using (SqliteDataAdapter adapter = new SqliteDataAdapter(command))
                    {
                        // Appends each light's row to the same table; with an empty list Fill
                        // never runs and the table comes back with no columns.
                        adapter.Fill(dataTable);
                    }
                }
            }
            return dataTable;
        }

        /// <summary>
        /// Writes the columns that the option names for the light; true when its row was written.
        /// </summary>
        public static bool UpdateLightLifeTime(LightLifeTime lightLifeTime, UpdateLifeTimeOption updateOption)
        {
            try
            {
                // With None this list stays empty, the SET clause has no assignments, the
                // statement throws, and the catch returns false.
                List<string> columns = new List<string>();
                if ((updateOption & UpdateLifeTimeOption.UsedHours) == UpdateLifeTimeOption.UsedHours)
                {
                    columns.Add("Used_Hours = @Used_Hours");
                }
                if ((updateOption & UpdateLifeTimeOption.LimitHours) == UpdateLifeTimeOption.LimitHours)
                {
                    columns.Add("Limit_Hours = @Limit_Hours");
                }
                if ((updateOption & UpdateLifeTimeOption.AlarmPercent) == UpdateLifeTimeOption.AlarmPercent)
                {
                    columns.Add("Alarm_Percent = @Alarm_Percent");
                }
                if ((updateOption & UpdateLifeTimeOption.LastUsedTime) == UpdateLifeTimeOption.LastUsedTime)
                {
                    columns.Add("Last_Used_Time = @Last_Used_Time");
                }
                using (SqliteConnection connection = OpenConnection())
                using (SqliteCommand command = CreateCommand(connection, "UPDATE LightLifeTime SET " + string.Join(", ", columns) + KeyCondition, lightLifeTime.LightInfo))
                {
                    // All four values are bound whatever the option, but only the columns named in
                    // SET are written.
                    command.Parameters.AddWithValue("@Used_Hours", lightLifeTime.UsedHours);
                    command.Parameters.AddWithValue("@Limit_Hours", lightLifeTime.LimitHours);
                    command.Parameters.AddWithValue("@Alarm_Percent", lightLifeTime.AlarmPercent);
                    command.Parameters.AddWithValue("@Last_Used_Time", lightLifeTime.LastUsedTime);
                    // False when no row matches the key, e.g. for a light that GetAllLightLifeTime
                    // never added.
                    return command.ExecuteNonQuery() > 0;
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so callers see only the false result.
                UILogFile.WriteLog(ex);
                return false;
            }
        }
    }
}
