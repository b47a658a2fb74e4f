namespace Light
{
    partial class OpticLifeTimeControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OpticLifeTimeControl));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtAlarmPercent = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtUsedHours = new System.Windows.Forms.TextBox();
            this.txtLimitHours = new System.Windows.Forms.TextBox();
            this.txtLightColor = new System.Windows.Forms.TextBox();
            this.txtLightIndex = new System.Windows.Forms.TextBox();
            this.txtLightType = new System.Windows.Forms.TextBox();
            this.btnResetLifeTime = new System.Windows.Forms.Button();
            this.grdOpticLifeTime = new System.Windows.Forms.DataGridView();
            this.colLightType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLightIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLightColor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLimitHours = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAlarmPercent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUsedHours = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLastUsedTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdOpticLifeTime)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.grdOpticLifeTime);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.txtAlarmPercent);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.txtUsedHours);
            this.groupBox2.Controls.Add(this.txtLimitHours);
            this.groupBox2.Controls.Add(this.txtLightColor);
            this.groupBox2.Controls.Add(this.txtLightIndex);
            this.groupBox2.Controls.Add(this.txtLightType);
            this.groupBox2.Controls.Add(this.btnResetLifeTime);
            this.groupBox2.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // txtAlarmPercent
            // 
            resources.ApplyResources(this.txtAlarmPercent, "txtAlarmPercent");
            this.txtAlarmPercent.Name = "txtAlarmPercent";
            this.txtAlarmPercent.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInputNumeric);
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtUsedHours
            // 
            resources.ApplyResources(this.txtUsedHours, "txtUsedHours");
            this.txtUsedHours.Name = "txtUsedHours";
            this.txtUsedHours.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInputNumeric);
            // 
            // txtLimitHours
            // 
            resources.ApplyResources(this.txtLimitHours, "txtLimitHours");
            this.txtLimitHours.Name = "txtLimitHours";
            this.txtLimitHours.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInputNumeric);
            // 
            // txtLightColor
            // 
            resources.ApplyResources(this.txtLightColor, "txtLightColor");
            this.txtLightColor.Name = "txtLightColor";
            this.txtLightColor.ReadOnly = true;
            this.txtLightColor.TabStop = false;
            // 
            // txtLightIndex
            // 
            resources.ApplyResources(this.txtLightIndex, "txtLightIndex");
            this.txtLightIndex.Name = "txtLightIndex";
            this.txtLightIndex.ReadOnly = true;
            this.txtLightIndex.TabStop = false;
            // 
            // txtLightType
            // 
            resources.ApplyResources(this.txtLightType, "txtLightType");
            this.txtLightType.Name = "txtLightType";
            this.txtLightType.ReadOnly = true;
            this.txtLightType.TabStop = false;
            // 
            // btnResetLifeTime
            // 
            resources.ApplyResources(this.btnResetLifeTime, "btnResetLifeTime");
            this.btnResetLifeTime.Name = "btnResetLifeTime";
            this.btnResetLifeTime.UseVisualStyleBackColor = true;
            this.btnResetLifeTime.Click += new System.EventHandler(this.btnResetLifeTime_Click);
            // 
            // grdOpticLifeTime
            // 
            this.grdOpticLifeTime.AllowUserToAddRows = false;
            this.grdOpticLifeTime.AllowUserToDeleteRows = false;
            this.grdOpticLifeTime.AllowUserToResizeRows = false;
            this.grdOpticLifeTime.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(203)))), ((int)(((byte)(203)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdOpticLifeTime.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.grdOpticLifeTime, "grdOpticLifeTime");
            this.grdOpticLifeTime.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.grdOpticLifeTime.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colLightType,
            this.colLightIndex,
            this.colLightColor,
            this.colLimitHours,
            this.colAlarmPercent,
            this.colUsedHours,
            this.colLastUsedTime});
            this.grdOpticLifeTime.GridColor = System.Drawing.Color.Gray;
            this.grdOpticLifeTime.Name = "grdOpticLifeTime";
            this.grdOpticLifeTime.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(203)))), ((int)(((byte)(203)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdOpticLifeTime.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.grdOpticLifeTime.RowTemplate.Height = 23;
            this.grdOpticLifeTime.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdOpticLifeTime.DoubleClick += new System.EventHandler(this.grdOpticLifeTime_DoubleClick);
            // 
            // colLightType
            // 
            this.colLightType.DataPropertyName = "Light_Type";
            resources.ApplyResources(this.colLightType, "colLightType");
            this.colLightType.Name = "colLightType";
            this.colLightType.ReadOnly = true;
            this.colLightType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colLightIndex
            // 
            this.colLightIndex.DataPropertyName = "Light_Index";
            resources.ApplyResources(this.colLightIndex, "colLightIndex");
            this.colLightIndex.Name = "colLightIndex";
            this.colLightIndex.ReadOnly = true;
            this.colLightIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colLightColor
            // 
            this.colLightColor.DataPropertyName = "Light_Color";
            resources.ApplyResources(this.colLightColor, "colLightColor");
            this.colLightColor.Name = "colLightColor";
            this.colLightColor.ReadOnly = true;
            this.colLightColor.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colLightColor.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colLimitHours
            // 
            this.colLimitHours.DataPropertyName = "Limit_Hours";
            resources.ApplyResources(this.colLimitHours, "colLimitHours");
            this.colLimitHours.Name = "colLimitHours";
            this.colLimitHours.ReadOnly = true;
            this.colLimitHours.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colAlarmPercent
            // 
            this.colAlarmPercent.DataPropertyName = "Alarm_Percent";
            resources.ApplyResources(this.colAlarmPercent, "colAlarmPercent");
            this.colAlarmPercent.Name = "colAlarmPercent";
            this.colAlarmPercent.ReadOnly = true;
            this.colAlarmPercent.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colUsedHours
            // 
            this.colUsedHours.DataPropertyName = "Used_Hours";
            resources.ApplyResources(this.colUsedHours, "colUsedHours");
            this.colUsedHours.Name = "colUsedHours";
            this.colUsedHours.ReadOnly = true;
            this.colUsedHours.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colUsedHours.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colLastUsedTime
            // 
            this.colLastUsedTime.DataPropertyName = "Last_Used_Time";
            resources.ApplyResources(this.colLastUsedTime, "colLastUsedTime");
            this.colLastUsedTime.Name = "colLastUsedTime";
            this.colLastUsedTime.ReadOnly = true;
            this.colLastUsedTime.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colLastUsedTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // OpticLifeTimeControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.Controls.Add(this.groupBox1);
            this.ForeColor = System.Drawing.Color.Blue;
            this.Name = "OpticLifeTimeControl";
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdOpticLifeTime)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DataGridView grdOpticLifeTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLightType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLightIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLightColor;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLimitHours;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAlarmPercent;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUsedHours;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLastUsedTime;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtAlarmPercent;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtUsedHours;
        private System.Windows.Forms.TextBox txtLimitHours;
        private System.Windows.Forms.TextBox txtLightColor;
        private System.Windows.Forms.TextBox txtLightIndex;
        private System.Windows.Forms.TextBox txtLightType;
        private System.Windows.Forms.Button btnResetLifeTime;
        private System.Windows.Forms.Label label12;
    }
}
