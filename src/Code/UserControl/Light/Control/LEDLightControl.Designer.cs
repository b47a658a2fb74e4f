namespace Light
{
    partial class LEDLightControl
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
            this.opticLifeTimeControl1 = new OpticLifeTimeControl();
            this.SuspendLayout();
            // 
            // opticLifeTimeControl1
            // 
            this.opticLifeTimeControl1.BackColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.opticLifeTimeControl1.ForeColor = System.Drawing.Color.Blue;
            this.opticLifeTimeControl1.Location = new System.Drawing.Point(3, 16);
            this.opticLifeTimeControl1.Name = "opticLifeTimeControl1";
            this.opticLifeTimeControl1.Size = new System.Drawing.Size(814, 502);
            this.opticLifeTimeControl1.TabIndex = 0;
            // 
            // LEDLightControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.opticLifeTimeControl1);
            this.Name = "LEDLightControl";
            this.Size = new System.Drawing.Size(845, 603);
            this.ResumeLayout(false);

        }

        private OpticLifeTimeControl opticLifeTimeControl1;
    }
}
