/*
 * Tests the optic life-time tab and its database. Each test works the grdOpticLifeTime grid and
 * the reset text boxes on the window's UI thread, switches lights through Light.Instance and reads
 * the stored row back through LifeTimeDatabaseAccess. The database and
 * OpticLifeTimeMonitor.Instance are shared, so each test resets the hours of the light it checks
 * before relying on them. On-hours are counted in real time, which is why the tests sleep for two
 * seconds and assert ranges of hours that allow for delay.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Light.Tests
{
    public class OpticLifeTimeTests
    {
        private static readonly LightInfo RingBlue = new LightInfo(IlluminationTypes.Ring, IlluminationColors.Blue, 0);

        /// <summary>
        /// The row is read again after every step and not kept, because each reset or switch-off
        /// writes to the database.
        /// </summary>
        private static DataRow DatabaseRow(LightInfo lightInfo)
        {
            return LifeTimeDatabaseAccess.GetAllLightLifeTime(new[] { lightInfo }).Rows[0];
        }

        private static DataGridViewRow GridRow(DataGridView grid, LightInfo lightInfo)
        {
            // The match compares the text of the type, index and colour cells. Single throws when
            // no row matches or when more than one does.
            return grid.Rows.Cast<DataGridViewRow>().Single(row => row.Cells["colLightType"].Value.ToString() == lightInfo.LightType.ToString()
                && row.Cells["colLightIndex"].Value.ToString() == lightInfo.LightIndex.ToString()
                && row.Cells["colLightColor"].Value.ToString() == lightInfo.LightColor.ToString());
        }

        /// <summary>
        /// Double-clicks the light's row, types the hours and percent and presses Reset.
        /// </summary>
        private static void ResetLifeTime(LightInfo lightInfo, string limitHours, string usedHours, string alarmPercent)
        {
            LightWindow.Run(() =>
            {
                DataGridView grid = LightWindow.Find<DataGridView>("grdOpticLifeTime");
                // Clearing the selection first keeps a row selected by an earlier test from being
                // selected along with this one.
                grid.ClearSelection();
                GridRow(grid, lightInfo).Selected = true;
                // The double-click is raised through the grid's protected OnDoubleClick, before
                // the boxes get their new values.
                LightWindow.Raise(grid, "OnDoubleClick", EventArgs.Empty);
                LightWindow.Find<TextBox>("txtLimitHours").Text = limitHours;
                LightWindow.Find<TextBox>("txtUsedHours").Text = usedHours;
                LightWindow.Find<TextBox>("txtAlarmPercent").Text = alarmPercent;
                // All three texts are in place before the click, so Reset sees the limit, the used
                // hours and the percent together.
                LightWindow.Find<Button>("btnResetLifeTime").PerformClick();
            });
        }

        private static string ReadLog()
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log", "UILog.txt");
            // A missing log counts as empty, so a test can note the starting length and later read
            // only what it added.
            return File.Exists(path) ? File.ReadAllText(path) : "";
        }

        [Fact]
        public void LifeTimeTabListsEachLightFromTheDatabase()
        {
            LightWindow.Run(() =>
            {
                DataGridView grid = LightWindow.Find<DataGridView>("grdOpticLifeTime");
                // There is exactly one grid row per stage light. Each row's limit must match the
                // stored value as text.
                Assert.Equal(StageLights.Instance.AllLightInfo.Count, grid.Rows.Count);
                foreach (LightInfo info in StageLights.Instance.AllLightInfo)
                {
                    Assert.Equal(DatabaseRow(info)["Limit_Hours"].ToString(), GridRow(grid, info).Cells["colLimitHours"].Value.ToString());
                }
            });
        }

        [Fact]
        public void LightOnThenOffAddsItsOnHours()
        {
            LightInfo coaxial = new LightInfo(IlluminationTypes.Coaxial, IlluminationColors.White, 0);
            ResetLifeTime(coaxial, "10000", "0", "90");
            Light.Instance.SetIntensity(IlluminationTypes.Coaxial, IlluminationColors.White, 50, 0, 0);
            Thread.Sleep(2000);
            LightWindow.Run(() => LightWindow.Find<Button>("btnoffall").PerformClick());

            double usedHours = (double)DatabaseRow(coaxial)["Used_Hours"];
            // Two to ten seconds of on-time, in hours, is about 0.00056 to 0.0028.
            Assert.InRange(usedHours, 2 / 3600.0, 10 / 3600.0);
            // The grid shows the hours rounded to 3 places, so 0.00061 shows as 0.001.
            LightWindow.Run(() => Assert.Equal(Math.Round(usedHours, 3), (double)GridRow(LightWindow.Find<DataGridView>("grdOpticLifeTime"), coaxial).Cells["colUsedHours"].Value));

            // A reset while the light is on counts from the reset on.
            Light.Instance.SetIntensity(IlluminationTypes.Coaxial, IlluminationColors.White, 50, 0, 0);
            Thread.Sleep(2000);
            ResetLifeTime(coaxial, "10000", "0", "90");
            LightWindow.Run(() => LightWindow.Find<Button>("btnoffall").PerformClick());
            // The two seconds before the reset are dropped. Only the time from the reset to the
            // switch-off, under a second, may be counted.
            Assert.InRange((double)DatabaseRow(coaxial)["Used_Hours"], 0, 1 / 3600.0);
        }

        [Fact]
        public void ResetAndOnHoursNeedNoSubscriber()
        {
            LightInfo coaxial = new LightInfo(IlluminationTypes.Coaxial, IlluminationColors.White, 1);
            // This reads the event's backing field by reflection. Setting it to null removes every
            // handler, so the reset and the switching below run with no subscriber.
            FieldInfo changeEvent = typeof(OpticLifeTimeMonitor).GetField("LightLifeTimeChangeEvent", BindingFlags.NonPublic | BindingFlags.Instance);
            object subscribers = null;
            LightWindow.Run(() =>
            {
                subscribers = changeEvent.GetValue(OpticLifeTimeMonitor.Instance);
                changeEvent.SetValue(OpticLifeTimeMonitor.Instance, null);
            });
            // A non-null value shows the window had subscribed, so real handlers are removed and
            // not none.
            Assert.NotNull(subscribers);
            try
            {
                ResetLifeTime(coaxial, "10000", "0", "90");
                // The stored hours are a double, since the object compare needs 0.0 and not 0.
                Assert.Equal(0.0, DatabaseRow(coaxial)["Used_Hours"]);
                Light.Instance.SetIntensity(IlluminationTypes.Coaxial, IlluminationColors.White, 50, 0, 1);
                Light.Instance.SetIntensity(IlluminationTypes.Coaxial, IlluminationColors.White, 0, 0, 1);
            }
            finally
            {
                // The handlers are restored even when an assert fails, so later tests still see
                // the window updated.
                changeEvent.SetValue(OpticLifeTimeMonitor.Instance, subscribers);
            }
            Thread.Sleep(2000);
            Light.Instance.SetIntensity(IlluminationTypes.Coaxial, IlluminationColors.White, 0, 0, 1);
            Assert.InRange((double)DatabaseRow(coaxial)["Used_Hours"], 0, 1 / 3600.0);
        }

        [Fact]
        public void ResetChangesTheRowInGridAndDatabase()
        {
            ResetLifeTime(RingBlue, "5000", "12.5", "80");
            DataRow row = DatabaseRow(RingBlue);
            // The stored column types show here: the hours come back as double and the percent as
            // a 64-bit integer, so an int 80 would not be equal.
            Assert.Equal(5000.0, row["Limit_Hours"]);
            Assert.Equal(12.5, row["Used_Hours"]);
            Assert.Equal(80L, row["Alarm_Percent"]);
            LightWindow.Run(() =>
            {
                DataGridViewRow gridRow = GridRow(LightWindow.Find<DataGridView>("grdOpticLifeTime"), RingBlue);
                Assert.Equal("5000", gridRow.Cells["colLimitHours"].Value.ToString());
                Assert.Equal("12.5", gridRow.Cells["colUsedHours"].Value.ToString());

                TextBox limitHours = LightWindow.Find<TextBox>("txtLimitHours");
                KeyPressEventArgs letter = new KeyPressEventArgs('a');
                // Handled being true means the key is refused. A letter is refused and a digit
                // passes, which matches what DataUtil.ControlKeyPress returns for them.
                LightWindow.Raise(limitHours, "OnKeyPress", letter);
                Assert.True(letter.Handled);
                KeyPressEventArgs digit = new KeyPressEventArgs('5');
                LightWindow.Raise(limitHours, "OnKeyPress", digit);
                Assert.False(digit.Handled);
            });
        }

        [Fact]
        public void WarnsWhenUsedHoursReachTheAlarmPercent()
        {
            int logLength = ReadLog().Length;
            ResetLifeTime(RingBlue, "10", "8.9", "90");
            // Only the log text added since this test began is searched. 8.9 of 10 hours is 89%,
            // below the 90% alarm, so there is no warning.
            Assert.DoesNotContain("LED [Ring] will be over life time.", ReadLog().Substring(logLength));
            ResetLifeTime(RingBlue, "10", "9", "90");
            // 9 of 10 hours is exactly 90%, so reaching the percent is enough to write the
            // warning.
            Assert.Contains("LED [Ring] will be over life time.", ReadLog().Substring(logLength));
        }

        [Fact]
        public void UpdateWritesOnlyTheFlaggedColumns()
        {
            LightInfo ringRed = new LightInfo(IlluminationTypes.Ring, IlluminationColors.Red, 0);
            DataRow before = DatabaseRow(ringRed);
            LightLifeTime lifeTime = new LightLifeTime()
            {
                LightInfo = ringRed,
                UsedHours = (double)before["Used_Hours"] + 1,
                LimitHours = (double)before["Limit_Hours"] + 1,
                AlarmPercent = int.Parse(before["Alarm_Percent"].ToString()) - 1,
                LastUsedTime = ((DateTime)before["Last_Used_Time"]).AddDays(1)
            };

            // Only the flagged columns are written: the raised used hours and the lowered percent
            // are stored, while the changed limit and last-used time stay as they were.
            Assert.True(LifeTimeDatabaseAccess.UpdateLightLifeTime(lifeTime, UpdateLifeTimeOption.UsedHours | UpdateLifeTimeOption.AlarmPercent));
            DataRow after = DatabaseRow(ringRed);
            Assert.Equal(lifeTime.UsedHours, after["Used_Hours"]);
            Assert.Equal((long)lifeTime.AlarmPercent, after["Alarm_Percent"]);
            Assert.Equal(before["Limit_Hours"], after["Limit_Hours"]);
            Assert.Equal(before["Last_Used_Time"], after["Last_Used_Time"]);

            lifeTime.LightInfo = new LightInfo(IlluminationTypes.Ring, IlluminationColors.White, 7);
            // There is no stored row for Ring White 7, so the update returns false.
            Assert.False(LifeTimeDatabaseAccess.UpdateLightLifeTime(lifeTime, UpdateLifeTimeOption.All));
        }
    }
}
