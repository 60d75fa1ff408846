namespace SelvaRa.Marker
{
    partial class QLabel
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
            this.A1 = new System.Windows.Forms.Label();
            this.A2 = new System.Windows.Forms.Label();
            this.A3 = new System.Windows.Forms.Label();
            this.A4 = new System.Windows.Forms.Label();
            this.A5 = new System.Windows.Forms.Label();
            this.A6 = new System.Windows.Forms.Label();
            this.A7 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // A1
            // 
            this.A1.AutoSize = true;
            this.A1.BackColor = System.Drawing.Color.Transparent;
            this.A1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.A1.ForeColor = System.Drawing.Color.Blue;
            this.A1.Location = new System.Drawing.Point(28, 2);
            this.A1.Name = "A1";
            this.A1.Size = new System.Drawing.Size(15, 13);
            this.A1.TabIndex = 7;
            this.A1.Text = "A";
            // 
            // A2
            // 
            this.A2.AutoSize = true;
            this.A2.BackColor = System.Drawing.Color.Transparent;
            this.A2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.A2.ForeColor = System.Drawing.Color.Blue;
            this.A2.Location = new System.Drawing.Point(48, 2);
            this.A2.Name = "A2";
            this.A2.Size = new System.Drawing.Size(15, 13);
            this.A2.TabIndex = 8;
            this.A2.Text = "B";
            // 
            // A3
            // 
            this.A3.AutoSize = true;
            this.A3.BackColor = System.Drawing.Color.Transparent;
            this.A3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.A3.ForeColor = System.Drawing.Color.Blue;
            this.A3.Location = new System.Drawing.Point(68, 2);
            this.A3.Name = "A3";
            this.A3.Size = new System.Drawing.Size(15, 13);
            this.A3.TabIndex = 9;
            this.A3.Text = "C";
            // 
            // A4
            // 
            this.A4.AutoSize = true;
            this.A4.BackColor = System.Drawing.Color.Transparent;
            this.A4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.A4.ForeColor = System.Drawing.Color.Blue;
            this.A4.Location = new System.Drawing.Point(88, 2);
            this.A4.Name = "A4";
            this.A4.Size = new System.Drawing.Size(16, 13);
            this.A4.TabIndex = 10;
            this.A4.Text = "D";
            // 
            // A5
            // 
            this.A5.AutoSize = true;
            this.A5.BackColor = System.Drawing.Color.Transparent;
            this.A5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.A5.ForeColor = System.Drawing.Color.Blue;
            this.A5.Location = new System.Drawing.Point(108, 2);
            this.A5.Name = "A5";
            this.A5.Size = new System.Drawing.Size(15, 13);
            this.A5.TabIndex = 11;
            this.A5.Text = "E";
            // 
            // A6
            // 
            this.A6.AutoSize = true;
            this.A6.BackColor = System.Drawing.Color.Transparent;
            this.A6.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.A6.ForeColor = System.Drawing.Color.Blue;
            this.A6.Location = new System.Drawing.Point(129, 2);
            this.A6.Name = "A6";
            this.A6.Size = new System.Drawing.Size(14, 17);
            this.A6.TabIndex = 12;
            this.A6.Text = "*";
            // 
            // A7
            // 
            this.A7.AutoSize = true;
            this.A7.BackColor = System.Drawing.Color.Transparent;
            this.A7.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.A7.ForeColor = System.Drawing.Color.Blue;
            this.A7.Location = new System.Drawing.Point(149, -1);
            this.A7.Name = "A7";
            this.A7.Size = new System.Drawing.Size(14, 17);
            this.A7.TabIndex = 13;
            this.A7.Text = "-";
            // 
            // QLabel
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
            this.MinimumSize = new System.Drawing.Size(1, 16);
            this.Name = "QLabel";
            this.Size = new System.Drawing.Size(172, 17);
            this.Load += new System.EventHandler(this.QLabel_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label A1;
        private System.Windows.Forms.Label A2;
        private System.Windows.Forms.Label A3;
        private System.Windows.Forms.Label A4;
        private System.Windows.Forms.Label A5;
        private System.Windows.Forms.Label A6;
        private System.Windows.Forms.Label A7;
    }
}
