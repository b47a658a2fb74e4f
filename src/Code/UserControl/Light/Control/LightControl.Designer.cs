namespace Light
{
    partial class LightControl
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
            this.grdLightControl = new System.Windows.Forms.DataGridView();
            this.btnoffall = new System.Windows.Forms.Button();
            this.colIllumination = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIllumination_CN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPower = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPower2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colInspectIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSet = new System.Windows.Forms.DataGridViewLinkColumn();
            ((System.ComponentModel.ISupportInitialize)(this.grdLightControl)).BeginInit();
            this.SuspendLayout();
            // 
            // grdLightControl
            // 
            this.grdLightControl.AllowUserToAddRows = false;
            this.grdLightControl.AllowUserToDeleteRows = false;
            this.grdLightControl.AllowUserToResizeRows = false;
            this.grdLightControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdLightControl.BackgroundColor = System.Drawing.Color.White;
            this.grdLightControl.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(203, 203, 203);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 8.25F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdLightControl.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.grdLightControl.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.grdLightControl.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIllumination,
            this.colIllumination_CN,
            this.colPower,
            this.colPower2,
            this.colInspectIndex,
            this.colSet});
            this.grdLightControl.GridColor = System.Drawing.Color.FromArgb(203, 203, 203);
            this.grdLightControl.Location = new System.Drawing.Point(19, 18);
            this.grdLightControl.Name = "grdLightControl";
            this.grdLightControl.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(203, 203, 203);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 8.25F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdLightControl.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.grdLightControl.RowHeadersWidth = 15;
            this.grdLightControl.RowTemplate.Height = 23;
            this.grdLightControl.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdLightControl.Size = new System.Drawing.Size(563, 264);
            this.grdLightControl.TabIndex = 197;
            this.grdLightControl.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdLightControl_CellContentClick);
            this.grdLightControl.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdLightControl_CellValidated);
            // 
            // btnoffall
            // 
            this.btnoffall.Font = new System.Drawing.Font("Arial", 8.25F);
            this.btnoffall.Location = new System.Drawing.Point(457, 298);
            this.btnoffall.Name = "btnoffall";
            this.btnoffall.Size = new System.Drawing.Size(80, 21);
            this.btnoffall.TabIndex = 224;
            this.btnoffall.Text = "OffAll";
            this.btnoffall.UseVisualStyleBackColor = true;
            this.btnoffall.Click += new System.EventHandler(this.btnoffall_Click);
            // 
            // colIllumination
            // 
            this.colIllumination.DataPropertyName = "Illumination";
            this.colIllumination.HeaderText = "Illumination";
            this.colIllumination.Name = "colIllumination";
            this.colIllumination.ReadOnly = true;
            this.colIllumination.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colIllumination.Visible = false;
            this.colIllumination.Width = 200;
            // 
            // colIllumination_CN
            // 
            this.colIllumination_CN.DataPropertyName = "Illumination_CN";
            this.colIllumination_CN.HeaderText = "Illumination";
            this.colIllumination_CN.Name = "colIllumination_CN";
            this.colIllumination_CN.ReadOnly = true;
            this.colIllumination_CN.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colIllumination_CN.Width = 200;
            // 
            // colPower
            // 
            this.colPower.DataPropertyName = "Power";
            this.colPower.HeaderText = "Power";
            this.colPower.Name = "colPower";
            this.colPower.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colPower2
            // 
            this.colPower2.DataPropertyName = "Power2";
            this.colPower2.HeaderText = "Power2";
            this.colPower2.Name = "colPower2";
            // 
            // colInspectIndex
            // 
            this.colInspectIndex.DataPropertyName = "InspectIndex";
            this.colInspectIndex.HeaderText = "Index";
            this.colInspectIndex.Name = "colInspectIndex";
            this.colInspectIndex.Width = 70;
            // 
            // colSet
            // 
            this.colSet.DataPropertyName = "Set";
            this.colSet.HeaderText = "Set";
            this.colSet.Name = "colSet";
            this.colSet.Width = 60;
            // 
            // LightControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnoffall);
            this.Controls.Add(this.grdLightControl);
            this.Font = new System.Drawing.Font("Arial", 8.25F);
            this.Name = "LightControl";
            this.Size = new System.Drawing.Size(596, 590);
            ((System.ComponentModel.ISupportInitialize)(this.grdLightControl)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.DataGridView grdLightControl;
        private System.Windows.Forms.Button btnoffall;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIllumination;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIllumination_CN;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPower;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPower2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colInspectIndex;
        private System.Windows.Forms.DataGridViewLinkColumn colSet;
    }
}
