/*
 * Tracks how many hours each stage light has been switched on and keeps those totals in an
 * in-memory DataTable that mirrors the light life-time database. One instance is created on first
 * access and subscribes to the stage lights' status-change event. On each change, if the light had
 * been on, it adds the time since the previous change, writes the new total to the table and the
 * database, and raises LightLifeTimeChangeEvent. Resets from ResetLightLifeTime run under the same
 * lock. Whenever a row is modified and its used hours reach the alarm share of the limit, a
 * warning goes out through Light.Instance.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using Common.Utility;

using CommonLibrary;

namespace Light
{
    /// <summary>
    /// For Optic life time control.Cal the hours of machine side.
    /// </summary>
    internal class OpticLifeTimeMonitor
    {
        /// <summary>
        /// lockObj guards only the creation of the single instance; datalock serialises every read
        /// and write of the two lists and the table between status events and resets.
        /// </summary>
        private static object lockObj = new object();
        private static OpticLifeTimeMonitor instance = null;
        private static object datalock = new object();

        /// <summary>
        /// Both lists are keyed by the LightInfo values known at construction; a status event for
        /// any other light makes the indexer throw, and LightStatusMonitor logs that.
        /// </summary>
        private SortedList<LightInfo, bool> lightTurnOnStatus = new SortedList<LightInfo, bool>();
        /// <summary>
        /// Holds the time of the last status change or reset for each light; the next status change
        /// measures elapsed hours from it.
        /// </summary>
        private SortedList<LightInfo, DateTime> lightOperationTime = new SortedList<LightInfo, DateTime>();

        private OpticLifeTimeMonitor(StageLights stageLights)
        {
            stageLights.LightStatusChanged += new LightStatusEvent(LightStatusMonitor);
            // Every light starts as off, with its timestamp set at construction, so time before
            // the first status event is not counted.
            foreach (LightInfo lightInfo in stageLights.AllLightInfo)
            {
                lightTurnOnStatus[lightInfo] = false;
                lightOperationTime[lightInfo] = DateTime.Now;
            }
            AllLightLifeTimeData = LifeTimeDatabaseAccess.GetAllLightLifeTime(stageLights.AllLightInfo);
        }

        /// <summary>
        /// instance
        /// </summary>
        public static OpticLifeTimeMonitor Instance
        {
            get
            {
                // Double-checked locking: the outer test skips the lock once the instance exists,
                // and the inner test stops a second construction by a thread that waited on the
                // lock.
                if (instance == null)
                {
                    lock (lockObj)
                    {
                        if (instance == null)
                        {
                            instance = new OpticLifeTimeMonitor(StageLights.Instance);
                        }
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// All light lifetime.include:Light Type,Light Index,Light Color,
        /// </summary>
        public DataTable AllLightLifeTimeData { get; private set; }

        /// <summary>
        /// Reset lifetime to 0 or change the limit hours.
        /// </summary>
        public bool ResetLightLifeTime(LightLifeTime lightLifeTime)
        {
            lock (datalock)
            {
                // The database is written first with every field. The in-memory row and the
                // timestamp change only when that write reports success, but the change event is
                // raised either way.
                bool isSuccess = LifeTimeDatabaseAccess.UpdateLightLifeTime(lightLifeTime, UpdateLifeTimeOption.All);
                if (isSuccess)
                {
                    // Restarting the clock here means that if the light is on, its next status
                    // change adds only the hours after the reset to the new used value.
                    lightOperationTime[lightLifeTime.LightInfo] = DateTime.Now;
                    ModifyLifeTimeDataTable(lightLifeTime, UpdateLifeTimeOption.All);
                }
                LightLifeTimeChangeEvent?.Invoke();
                return isSuccess;
            }
        }

        public event Action LightLifeTimeChangeEvent;

        private void LightStatusMonitor(LightInfo lightInfo, bool isTurnOn)
        {
            try
            {
                lock (datalock)
                {
                    DateTime currentTime = DateTime.Now;
                    // Elapsed hours since the previous change. For example, a light turned on at
                    // 10:00 and off at 12:30 gives 2.5.
                    double operateHours = (currentTime - lightOperationTime[lightInfo]).TotalHours;
                    lightOperationTime[lightInfo] = currentTime;
                    // Only a light that was on before this change accumulates hours; an off-to-on
                    // change just records the new timestamp.
                    if (lightTurnOnStatus[lightInfo])
                    {
                        LightLifeTime lightLifeTime = GetLightLifeTime(lightInfo);
                        lightLifeTime.UsedHours += operateHours;
                        lightLifeTime.LastUsedTime = currentTime;
                        // Only used hours and last-used time are written here, so limit and alarm
                        // percent keep their stored values.
                        ModifyLifeTimeDataTable(lightLifeTime, UpdateLifeTimeOption.UsedHours | UpdateLifeTimeOption.LastUsedTime);
                        LifeTimeDatabaseAccess.UpdateLightLifeTime(lightLifeTime, UpdateLifeTimeOption.UsedHours | UpdateLifeTimeOption.LastUsedTime);
                        LightLifeTimeChangeEvent?.Invoke();
                    }
                    lightTurnOnStatus[lightInfo] = isTurnOn;
                }
            }
            catch (Exception ex)
            {
                // Failures, including a light missing from the lists or the table, are logged and
                // are not passed back to the event source.
                UILogFile.WriteLog(ex);
            }
        }

        private LightLifeTime GetLightLifeTime(LightInfo lightInfo)
        {
            // Rows are matched on the ToString text of type, index and colour, and only the first
            // match is used.
            DataRow[] dataRows = AllLightLifeTimeData.Select("Light_Type='" + lightInfo.LightType.ToString() +
                "' And Light_Index = " + lightInfo.LightIndex.ToString() +
                " And Light_Color = '" + lightInfo.LightColor.ToString() + "'");
            if (dataRows != null && dataRows.Length != 0)
            {
                LightLifeTime lightLifeTime = new LightLifeTime();
                // These casts need the columns to hold double and DateTime values. Alarm_Percent
                // is parsed from text, so any column type whose text is an integer works.
                lightLifeTime.UsedHours = (double)dataRows[0]["Used_Hours"];
                lightLifeTime.LightInfo = lightInfo;
                lightLifeTime.LimitHours = (double)dataRows[0]["Limit_Hours"];
                lightLifeTime.LastUsedTime = (DateTime)dataRows[0]["Last_Used_Time"];
                lightLifeTime.AlarmPercent = int.Parse(dataRows[0]["Alarm_Percent"].ToString());

                return lightLifeTime;
            }
            else
            {
                throw new Exception("Not exist the light life time in database:" + lightInfo.ToString());
            }
        }

        private void ModifyLifeTimeDataTable(LightLifeTime lightLifeTime, UpdateLifeTimeOption updateOption)
        {
            DataRow[] dataRows = AllLightLifeTimeData.Select("Light_Type='" + lightLifeTime.LightInfo.LightType.ToString() +
                "' And Light_Index = " + lightLifeTime.LightInfo.LightIndex.ToString() +
                " And Light_Color = '" + lightLifeTime.LightInfo.LightColor.ToString() + "'");
            if (dataRows != null && dataRows.Length != 0)
            {
                if ((updateOption & UpdateLifeTimeOption.UsedHours) == UpdateLifeTimeOption.UsedHours)
                {
                    // Used hours are stored in the table rounded to three decimals, so 1.23456
                    // becomes 1.235. The object handed to the database keeps the unrounded value.
                    dataRows[0]["Used_Hours"] = Math.Round(lightLifeTime.UsedHours, 3);
                }
                if ((updateOption & UpdateLifeTimeOption.LastUsedTime) == UpdateLifeTimeOption.LastUsedTime)
                {
                    dataRows[0]["Last_Used_Time"] = lightLifeTime.LastUsedTime;
                }
                if ((updateOption & UpdateLifeTimeOption.AlarmPercent) == UpdateLifeTimeOption.AlarmPercent)
                {
                    dataRows[0]["Alarm_Percent"] = lightLifeTime.AlarmPercent;
                }
                if ((updateOption & UpdateLifeTimeOption.LimitHours) == UpdateLifeTimeOption.LimitHours)
                {
                    dataRows[0]["Limit_Hours"] = lightLifeTime.LimitHours;
                }
                // AcceptChanges marks the edited row unchanged in the table.
                AllLightLifeTimeData.AcceptChanges();
                // Example: a limit of 10000 and a percent of 90 give a threshold of 9000, so
                // 9000.0004 rounds to 9000 and triggers the warning. The check runs on every
                // modification, so the warning repeats at each later status change, and an alarm
                // percent of 0 triggers it every time.
                if (Math.Round(lightLifeTime.UsedHours, 3) >= lightLifeTime.LimitHours * lightLifeTime.AlarmPercent / 100)
                {
                    string message = "LED [{0}] will be over life time.";
                    AlarmWarningArgs e = new AlarmWarningArgs() { IsStopInspect = false, Message = string.Format(message, lightLifeTime.LightInfo.LightType.ToString()) };
                    // The warning does not stop inspection and names only the light type.
                    Light.Instance.AlarmWarningEvent(e);
                }
            }
            else
            {
                throw new Exception("Not exist the light life time in database:" + lightLifeTime.LightInfo.ToString());
            }
        }

    }
}
