/*
 * Shows every light's life-time row in a grid and lets the operator edit limit hours, used hours
 * and alarm percent for one light, then send them to OpticLifeTimeMonitor. Double-clicking a row
 * copies its values into the text boxes. The reset button validates those boxes, builds a
 * LightLifeTime and passes it to the monitor. The grid is bound to a copy of the monitor's table
 * at construction and rebound whenever the monitor raises its change event, moving onto the UI
 * thread when needed.
 */
using CommonLibrary;
using Common.Utility;
using System;
using System.Data;
using System.Windows.Forms;

namespace Light
{
    public partial class OpticLifeTimeControl : BaseUserControl
    {
        public OpticLifeTimeControl()
        {
            InitializeComponent();
            // Only the designer columns are shown, each bound to a table column through its
            // DataPropertyName.
            grdOpticLifeTime.AutoGenerateColumns = false;
            try
            {
                // Reading Instance here may construct the monitor and load the database. If that
                // throws, the dialog is shown and the change handler is never attached, so the
                // grid does not refresh afterwards.
                ThreadSafeRefreshOpticLifeGridControlDataSource(OpticLifeTimeMonitor.Instance.AllLightLifeTimeData);
                OpticLifeTimeMonitor.Instance.LightLifeTimeChangeEvent += new Action(LightTimeChangeEventHandler);
            }
            catch (Exception)
            {
                MessageDialog.Show("OpticLifeTime Load datatable failed");
            }
        }

        private void btnResetLifeTime_Click(object sender, EventArgs e)
        {
            LightLifeTime lightLifeTime = FormToLightLifeTime();
            if (lightLifeTime != null)
            {
                // The boolean result is ignored. The grid refreshes through the monitor's change
                // event, which is raised whether or not the update succeeded.
                OpticLifeTimeMonitor.Instance.ResetLightLifeTime(lightLifeTime);
            }
        }

        private LightLifeTime FormToLightLifeTime()
        {
            try
            {
                LightInfo lightInfo = new LightInfo();
                // The identity boxes are read-only and only the double-click handler fills them,
                // so empty ones mean no row has been picked yet.
                if (txtLightType.Text == "" ||
                    txtLightIndex.Text == "" ||
                    txtLightColor.Text == "")
                {
                    MessageDialog.Show("Error.Please select a light in data tabel above");
                    return null;
                }

                // Enum names parse case-insensitively. Text that does not parse throws here or
                // below, and the catch shows the exception message.
                lightInfo.LightType = (IlluminationTypes)Enum.Parse(typeof(IlluminationTypes), txtLightType.Text, true);
                lightInfo.LightIndex = int.Parse(txtLightIndex.Text);
                lightInfo.LightColor = (IlluminationColors)Enum.Parse(typeof(IlluminationColors), txtLightColor.Text, true);

                double limitHours = 0;
                if (txtLimitHours.Text == "")
                {
                    MessageDialog.Show("Error.Please input Limit Hours");
                    return null;
                }
                limitHours = Double.Parse(txtLimitHours.Text);

                double usedHours = 0;
                if (txtUsedHours.Text == "")
                {
                    MessageDialog.Show("Error.Please input Used Hours");
                    return null;
                }
                usedHours = Double.Parse(txtUsedHours.Text);

                int alarmPercent = 0;
                if (txtAlarmPercent.Text == "")
                {
                    MessageDialog.Show("Error.Please input Alarm Percent");
                    return null;
                }
                alarmPercent = int.Parse(txtAlarmPercent.Text);
                // Only values above 100 are rejected; 0 passes and makes the monitor's warning
                // fire on every update.
                if (alarmPercent > 100)
                {
                    MessageDialog.Show("Error.Alarm Percent must > 100");
                    return null;
                }

                LightLifeTime lightLifeTime = new LightLifeTime();
                lightLifeTime.LightInfo = lightInfo;
                lightLifeTime.UsedHours = usedHours;
                lightLifeTime.LimitHours = limitHours;
                lightLifeTime.AlarmPercent = alarmPercent;
                lightLifeTime.LastUsedTime = System.DateTime.Now;

                return lightLifeTime;
            }
            catch (Exception ex)
            {
                MessageDialog.Show(ex.Message);
                return null;
            }
        }

        private void txtInputNumeric(object sender, KeyPressEventArgs e)
        {
            try
            {
                // A minus sign is always swallowed, so negative values cannot be typed. Any other
                // key is swallowed when DataUtil.ControlKeyPress returns true for the box's
                // current text under the Double rule.
                if (e.KeyChar == '-')
                {
                    e.Handled = true;
                }
                else if (DataUtil.ControlKeyPress(((TextBox)sender).Text, e, "Double"))
                {
                    e.Handled = true;
                }
                else
                {
                    e.Handled = false;
                }
            }
            catch (Exception ex)
            {
                MessageDialog.Show(ex.Message);
            }
        }

        private void LightTimeChangeEventHandler()
        {
            // This runs on whichever thread raised the monitor's event, so it goes through the
            // thread-checking refresh.
            ThreadSafeRefreshOpticLifeGridControlDataSource(OpticLifeTimeMonitor.Instance.AllLightLifeTimeData);
        }

        private void ThreadSafeRefreshOpticLifeGridControlDataSource(DataTable dt)
        {
            // Binding a copy keeps the grid off the monitor's shared table, which status events
            // edit under the monitor's own lock.
            DataTable addDT = dt.Copy();

            Action<DataTable> threadChecker = new Action<DataTable>(RefreshOpticLifeGridControlDataSource);

            if (this.InvokeRequired)
            {
                // Invoke waits for the UI thread. When called from the monitor's event, the
                // monitor keeps holding its data lock until the grid has been rebound.
                this.Invoke(threadChecker, addDT);
            }
            else
            {
                threadChecker(addDT);
            }
        }

        private void RefreshOpticLifeGridControlDataSource(DataTable dt)
        {
            try
            {
                // Clearing the source first makes the grid drop its old binding before it binds
                // the new copy.
                grdOpticLifeTime.DataSource = null;
                grdOpticLifeTime.DataSource = dt;
                grdOpticLifeTime.Refresh();
            }
            catch (Exception ex)
            {
                UILogFile.WriteLog(ex);
            }
        }

        private void grdOpticLifeTime_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // Selection is full-row, so the first selected row is the clicked one. Its values
                // go into the edit boxes that FormToLightLifeTime reads back.
                if (grdOpticLifeTime.SelectedRows.Count > 0)
                {
                    string lightType = grdOpticLifeTime.SelectedRows[0].Cells["colLightType"].Value.ToString();
                    int lightIndex = CommonLibrary.DataUtil.ParseInt(grdOpticLifeTime.SelectedRows[0].Cells["colLightIndex"].Value.ToString(), 0);
                    string lightColor = grdOpticLifeTime.SelectedRows[0].Cells["colLightColor"].Value.ToString();
                    double limitHours = CommonLibrary.DataUtil.ParseDouble(grdOpticLifeTime.SelectedRows[0].Cells["colLimitHours"].Value.ToString(), 10000);
                    int alarmPercent = CommonLibrary.DataUtil.ParseInt(grdOpticLifeTime.SelectedRows[0].Cells["colAlarmPercent"].Value.ToString(), 90);
                    double usedHours = CommonLibrary.DataUtil.ParseDouble(grdOpticLifeTime.SelectedRows[0].Cells["colUsedHours"].Value.ToString(), 0);

                    txtLightType.Text = lightType;
                    txtLightIndex.Text = lightIndex.ToString();
                    txtLightColor.Text = lightColor;
                    txtLimitHours.Text = limitHours.ToString();
                    txtAlarmPercent.Text = alarmPercent.ToString();
                    txtUsedHours.Text = usedHours.ToString();
                }
            }
            catch (Exception ex)
            {
                // Errors here, such as a null cell value, are logged rather than shown to the
                // operator.
                UILogFile.WriteLog(ex);
            }
        }
    }
}
