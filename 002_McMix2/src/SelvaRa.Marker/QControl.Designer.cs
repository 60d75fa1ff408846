namespace SelvaRa.Marker
{
    partial class QControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.A5 = new System.Windows.Forms.RadioButton();
            this.A4 = new System.Windows.Forms.RadioButton();
            this.A3 = new System.Windows.Forms.RadioButton();
            this.A2 = new System.Windows.Forms.RadioButton();
            this.A1 = new System.Windows.Forms.RadioButton();
            this.A7 = new System.Windows.Forms.RadioButton();
            this.A6 = new System.Windows.Forms.RadioButton();
            this.lblNumber = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // A5
            // 
            this.A5.AutoSize = true;
            this.A5.BackColor = System.Drawing.Color.Transparent;
            this.A5.Location = new System.Drawing.Point(109, 3);
            this.A5.Name = "A5";
            this.A5.Size = new System.Drawing.Size(14, 13);
            this.A5.TabIndex = 4;
            this.A5.Tag = "E";
            this.A5.UseVisualStyleBackColor = false;
            this.A5.Click += new System.EventHandler(this.A1_Click);
            this.A5.MouseUp += new System.Windows.Forms.MouseEventHandler(this.A1_MouseDown);
            this.A5.KeyDown += new System.Windows.Forms.KeyEventHandler(this.A1_KeyDown);
            // 
            // A4
            // 
            this.A4.AutoSize = true;
            this.A4.BackColor = System.Drawing.Color.Transparent;
            this.A4.Location = new System.Drawing.Point(89, 3);
            this.A4.Name = "A4";
            this.A4.Size = new System.Drawing.Size(14, 13);
            this.A4.TabIndex = 3;
            this.A4.Tag = "D";
            this.A4.UseVisualStyleBackColor = false;
            this.A4.Click += new System.EventHandler(this.A1_Click);
            this.A4.MouseUp += new System.Windows.Forms.MouseEventHandler(this.A1_MouseDown);
            this.A4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.A1_KeyDown);
            // 
            // A3
            // 
            this.A3.AutoSize = true;
            this.A3.BackColor = System.Drawing.Color.Transparent;
            this.A3.Location = new System.Drawing.Point(69, 3);
            this.A3.Name = "A3";
            this.A3.Size = new System.Drawing.Size(14, 13);
            this.A3.TabIndex = 2;
            this.A3.Tag = "C";
            this.A3.UseVisualStyleBackColor = false;
            this.A3.Click += new System.EventHandler(this.A1_Click);
            this.A3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.A1_MouseDown);
            this.A3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.A1_KeyDown);
            // 
            // A2
            // 
            this.A2.AutoSize = true;
            this.A2.BackColor = System.Drawing.Color.Transparent;
            this.A2.Location = new System.Drawing.Point(49, 3);
            this.A2.Name = "A2";
            this.A2.Size = new System.Drawing.Size(14, 13);
            this.A2.TabIndex = 1;
            this.A2.Tag = "B";
            this.A2.UseVisualStyleBackColor = false;
            this.A2.Click += new System.EventHandler(this.A1_Click);
            this.A2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.A1_MouseDown);
            this.A2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.A1_KeyDown);
            // 
            // A1
            // 
            this.A1.AutoSize = true;
            this.A1.BackColor = System.Drawing.Color.Transparent;
            this.A1.Location = new System.Drawing.Point(29, 3);
            this.A1.Name = "A1";
            this.A1.Size = new System.Drawing.Size(14, 13);
            this.A1.TabIndex = 0;
            this.A1.Tag = "A";
            this.A1.UseVisualStyleBackColor = false;
            this.A1.Click += new System.EventHandler(this.A1_Click);
            this.A1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.A1_MouseDown);
            this.A1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.A1_KeyDown);
            // 
            // A7
            // 
            this.A7.AutoSize = true;
            this.A7.BackColor = System.Drawing.Color.Transparent;
            this.A7.Checked = true;
            this.A7.Location = new System.Drawing.Point(149, 3);
            this.A7.Name = "A7";
            this.A7.Size = new System.Drawing.Size(14, 13);
            this.A7.TabIndex = 6;
            this.A7.TabStop = true;
            this.A7.Tag = "-";
            this.A7.UseVisualStyleBackColor = false;
            this.A7.Click += new System.EventHandler(this.A1_Click);
            this.A7.MouseUp += new System.Windows.Forms.MouseEventHandler(this.A1_MouseDown);
            this.A7.KeyDown += new System.Windows.Forms.KeyEventHandler(this.A1_KeyDown);
            // 
            // A6
            // 
            this.A6.AutoSize = true;
            this.A6.BackColor = System.Drawing.Color.Transparent;
            this.A6.Location = new System.Drawing.Point(129, 3);
            this.A6.Name = "A6";
            this.A6.Size = new System.Drawing.Size(14, 13);
            this.A6.TabIndex = 5;
            this.A6.Tag = "*";
            this.A6.UseVisualStyleBackColor = false;
            this.A6.Click += new System.EventHandler(this.A1_Click);
            this.A6.MouseUp += new System.Windows.Forms.MouseEventHandler(this.A1_MouseDown);
            this.A6.KeyDown += new System.Windows.Forms.KeyEventHandler(this.A1_KeyDown);
            // 
            // lblNumber
            // 
            this.lblNumber.AutoSize = true;
            this.lblNumber.BackColor = System.Drawing.Color.Transparent;
            this.lblNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumber.ForeColor = System.Drawing.Color.Navy;
            this.lblNumber.Location = new System.Drawing.Point(-2, 3);
            this.lblNumber.Name = "lblNumber";
            this.lblNumber.Size = new System.Drawing.Size(32, 13);
            this.lblNumber.TabIndex = 7;
            this.lblNumber.Text = "100.";
            this.lblNumber.Click += new System.EventHandler(this.A1_Click);
            this.lblNumber.MouseUp += new System.Windows.Forms.MouseEventHandler(this.A1_MouseDown);
            // 
            // QControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.A7);
            this.Controls.Add(this.A6);
            this.Controls.Add(this.A5);
            this.Controls.Add(this.A4);
            this.Controls.Add(this.A3);
            this.Controls.Add(this.A2);
            this.Controls.Add(this.A1);
            this.Controls.Add(this.lblNumber);
            this.MinimumSize = new System.Drawing.Size(1, 16);
            this.Name = "QControl";
            this.Size = new System.Drawing.Size(172, 19);
            this.Load += new System.EventHandler(this.QControl_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.A1_MouseDown);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.QControl_Paint);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.RadioButton A5;
        private System.Windows.Forms.RadioButton A4;
        private System.Windows.Forms.RadioButton A3;
        private System.Windows.Forms.RadioButton A2;
        private System.Windows.Forms.RadioButton A1;
        private System.Windows.Forms.RadioButton A7;
        private System.Windows.Forms.RadioButton A6;
        private System.Windows.Forms.Label lblNumber;
    }
}
