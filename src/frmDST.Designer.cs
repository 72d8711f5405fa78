using System;
using System.Windows.Forms;
using System.Drawing;
namespace MasterControlPanel_v2._0
{
	partial class frmDST : global::System.Windows.Forms.Form
	{
		//Form overrides dispose to clean up the component list.
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try {
				if (disposing && components != null) {
					components.Dispose();
				}
			} finally {
				base.Dispose(disposing);
			}
		}

		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.label1 = new System.Windows.Forms.Label();
			this.nudStartYear = new System.Windows.Forms.NumericUpDown();
			this.label2 = new System.Windows.Forms.Label();
			this.nudSpringMonth = new System.Windows.Forms.NumericUpDown();
			this.nudSpringHour = new System.Windows.Forms.NumericUpDown();
			this.label3 = new System.Windows.Forms.Label();
			this.nudFallMonth = new System.Windows.Forms.NumericUpDown();
			this.nudFallHour = new System.Windows.Forms.NumericUpDown();
			this.dgvDates = new System.Windows.Forms.DataGridView();
			this.colYear = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colSpringDay = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colFallDay = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.cmdOK = new System.Windows.Forms.Button();
			this.cmdCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.nudStartYear)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudSpringMonth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudSpringHour)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudFallMonth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudFallHour)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgvDates)).BeginInit();
			this.SuspendLayout();

			//label1
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(10, 12);
			this.label1.Name = "label1";
			this.label1.Text = "Start Year:";

			//nudStartYear
			this.nudStartYear.Location = new System.Drawing.Point(130, 10);
			this.nudStartYear.Maximum = new decimal(2255);
			this.nudStartYear.Minimum = new decimal(2000);
			this.nudStartYear.Name = "nudStartYear";
			this.nudStartYear.Size = new System.Drawing.Size(60, 20);
			this.nudStartYear.TabIndex = 0;
			this.nudStartYear.Value = new decimal(2000);
			this.nudStartYear.ValueChanged += new System.EventHandler(this.nudStartYear_ValueChanged);

			//label2
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(10, 38);
			this.label2.Name = "label2";
			this.label2.Text = "Spring Month, Hour:";

			//nudSpringMonth
			this.nudSpringMonth.Location = new System.Drawing.Point(130, 36);
			this.nudSpringMonth.Maximum = new decimal(12);
			this.nudSpringMonth.Minimum = new decimal(1);
			this.nudSpringMonth.Name = "nudSpringMonth";
			this.nudSpringMonth.Size = new System.Drawing.Size(60, 20);
			this.nudSpringMonth.TabIndex = 1;
			this.nudSpringMonth.Value = new decimal(1);

			//nudSpringHour
			this.nudSpringHour.Location = new System.Drawing.Point(200, 36);
			this.nudSpringHour.Maximum = new decimal(23);
			this.nudSpringHour.Name = "nudSpringHour";
			this.nudSpringHour.Size = new System.Drawing.Size(60, 20);
			this.nudSpringHour.TabIndex = 2;

			//label3
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(10, 64);
			this.label3.Name = "label3";
			this.label3.Text = "Fall Month, Hour:";

			//nudFallMonth
			this.nudFallMonth.Location = new System.Drawing.Point(130, 62);
			this.nudFallMonth.Maximum = new decimal(12);
			this.nudFallMonth.Minimum = new decimal(1);
			this.nudFallMonth.Name = "nudFallMonth";
			this.nudFallMonth.Size = new System.Drawing.Size(60, 20);
			this.nudFallMonth.TabIndex = 3;
			this.nudFallMonth.Value = new decimal(1);

			//nudFallHour
			this.nudFallHour.Location = new System.Drawing.Point(200, 62);
			this.nudFallHour.Maximum = new decimal(23);
			this.nudFallHour.Name = "nudFallHour";
			this.nudFallHour.Size = new System.Drawing.Size(60, 20);
			this.nudFallHour.TabIndex = 4;

			//dgvDates
			this.dgvDates.AllowUserToAddRows = false;
			this.dgvDates.AllowUserToDeleteRows = false;
			this.dgvDates.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dgvDates.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colYear, this.colSpringDay, this.colFallDay });
			this.dgvDates.Location = new System.Drawing.Point(10, 92);
			this.dgvDates.Name = "dgvDates";
			this.dgvDates.RowHeadersVisible = false;
			this.dgvDates.Size = new System.Drawing.Size(270, 300);
			this.dgvDates.TabIndex = 5;

			//colYear
			this.colYear.HeaderText = "Year";
			this.colYear.Name = "colYear";
			this.colYear.ReadOnly = true;
			this.colYear.Width = 80;

			//colSpringDay
			this.colSpringDay.HeaderText = "Spring Day";
			this.colSpringDay.Name = "colSpringDay";
			this.colSpringDay.Width = 85;

			//colFallDay
			this.colFallDay.HeaderText = "Fall Day";
			this.colFallDay.Name = "colFallDay";
			this.colFallDay.Width = 85;

			//cmdOK
			this.cmdOK.Location = new System.Drawing.Point(24, 402);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.Size = new System.Drawing.Size(100, 29);
			this.cmdOK.TabIndex = 6;
			this.cmdOK.Text = "OK";
			this.cmdOK.UseVisualStyleBackColor = true;
			this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);

			//cmdCancel
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.Location = new System.Drawing.Point(166, 402);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(100, 29);
			this.cmdCancel.TabIndex = 7;
			this.cmdCancel.Text = "Cancel";
			this.cmdCancel.UseVisualStyleBackColor = true;
			this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);

			//frmDST
			this.AcceptButton = this.cmdOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size(290, 442);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.nudStartYear);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.nudSpringMonth);
			this.Controls.Add(this.nudSpringHour);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.nudFallMonth);
			this.Controls.Add(this.nudFallHour);
			this.Controls.Add(this.dgvDates);
			this.Controls.Add(this.cmdOK);
			this.Controls.Add(this.cmdCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmDST";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Custom DST Dates";
			((System.ComponentModel.ISupportInitialize)(this.nudStartYear)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudSpringMonth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudSpringHour)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudFallMonth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudFallHour)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgvDates)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		internal Label label1;
		internal NumericUpDown nudStartYear;
		internal Label label2;
		internal NumericUpDown nudSpringMonth;
		internal NumericUpDown nudSpringHour;
		internal Label label3;
		internal NumericUpDown nudFallMonth;
		internal NumericUpDown nudFallHour;
		internal DataGridView dgvDates;
		internal DataGridViewTextBoxColumn colYear;
		internal DataGridViewTextBoxColumn colSpringDay;
		internal DataGridViewTextBoxColumn colFallDay;
		internal Button cmdOK;
		internal Button cmdCancel;
	}
}
