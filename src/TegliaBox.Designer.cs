namespace VelsaRix
{
	partial class TegliaBox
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
			this.lblLunghezza = new System.Windows.Forms.Label();
			this.txtLunghezza = new System.Windows.Forms.TextBox();
			this.lblLarghezza = new System.Windows.Forms.Label();
			this.txtLarghezza = new System.Windows.Forms.TextBox();
			this.lblCarico = new System.Windows.Forms.Label();
			this.txtCarico = new System.Windows.Forms.TextBox();
			this.lblMajorPc = new System.Windows.Forms.Label();
			this.txtMajorPc = new System.Windows.Forms.TextBox();
			this.lblPesoTitolo = new System.Windows.Forms.Label();
			this.lblPeso = new System.Windows.Forms.Label();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnAnnulla = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.lblLunghezza.Location = new System.Drawing.Point(12, 17);
			this.lblLunghezza.Name = "lblLunghezza";
			this.lblLunghezza.Size = new System.Drawing.Size(176, 22);
			this.lblLunghezza.TabIndex = 10;
			this.lblLunghezza.Text = "Lunghezza (cm)";
			this.txtLunghezza.Location = new System.Drawing.Point(196, 14);
			this.txtLunghezza.Name = "txtLunghezza";
			this.txtLunghezza.Size = new System.Drawing.Size(100, 22);
			this.txtLunghezza.TabIndex = 0;
			this.txtLunghezza.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtLunghezza.TextChanged += new System.EventHandler(this.OnTxtValoreTextChanged);
			this.lblLarghezza.Location = new System.Drawing.Point(12, 49);
			this.lblLarghezza.Name = "lblLarghezza";
			this.lblLarghezza.Size = new System.Drawing.Size(176, 22);
			this.lblLarghezza.TabIndex = 11;
			this.lblLarghezza.Text = "Larghezza (cm)";
			this.txtLarghezza.Location = new System.Drawing.Point(196, 46);
			this.txtLarghezza.Name = "txtLarghezza";
			this.txtLarghezza.Size = new System.Drawing.Size(100, 22);
			this.txtLarghezza.TabIndex = 1;
			this.txtLarghezza.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtLarghezza.TextChanged += new System.EventHandler(this.OnTxtValoreTextChanged);
			this.lblCarico.Location = new System.Drawing.Point(12, 81);
			this.lblCarico.Name = "lblCarico";
			this.lblCarico.Size = new System.Drawing.Size(176, 22);
			this.lblCarico.TabIndex = 12;
			this.lblCarico.Text = "Carico (g/cm²)";
			this.txtCarico.Location = new System.Drawing.Point(196, 78);
			this.txtCarico.Name = "txtCarico";
			this.txtCarico.Size = new System.Drawing.Size(100, 22);
			this.txtCarico.TabIndex = 2;
			this.txtCarico.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtCarico.TextChanged += new System.EventHandler(this.OnTxtValoreTextChanged);
			this.lblMajorPc.Location = new System.Drawing.Point(12, 113);
			this.lblMajorPc.Name = "lblMajorPc";
			this.lblMajorPc.Size = new System.Drawing.Size(176, 22);
			this.lblMajorPc.TabIndex = 13;
			this.lblMajorPc.Text = "Maggiorazione (%)";
			this.txtMajorPc.Location = new System.Drawing.Point(196, 110);
			this.txtMajorPc.Name = "txtMajorPc";
			this.txtMajorPc.Size = new System.Drawing.Size(100, 22);
			this.txtMajorPc.TabIndex = 3;
			this.txtMajorPc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtMajorPc.TextChanged += new System.EventHandler(this.OnTxtValoreTextChanged);
			this.lblPesoTitolo.Location = new System.Drawing.Point(12, 151);
			this.lblPesoTitolo.Name = "lblPesoTitolo";
			this.lblPesoTitolo.Size = new System.Drawing.Size(176, 22);
			this.lblPesoTitolo.TabIndex = 14;
			this.lblPesoTitolo.Text = "Peso impasto";
			this.lblPeso.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblPeso.ForeColor = System.Drawing.Color.Blue;
			this.lblPeso.Location = new System.Drawing.Point(196, 146);
			this.lblPeso.Name = "lblPeso";
			this.lblPeso.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
			this.lblPeso.Size = new System.Drawing.Size(100, 26);
			this.lblPeso.TabIndex = 15;
			this.lblPeso.Text = "0 g";
			this.lblPeso.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnOk.Location = new System.Drawing.Point(112, 192);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(88, 28);
			this.btnOk.TabIndex = 4;
			this.btnOk.Text = "OK";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.BtnOkClick);
			this.btnAnnulla.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnAnnulla.Location = new System.Drawing.Point(208, 192);
			this.btnAnnulla.Name = "btnAnnulla";
			this.btnAnnulla.Size = new System.Drawing.Size(88, 28);
			this.btnAnnulla.TabIndex = 5;
			this.btnAnnulla.Text = "Annulla";
			this.btnAnnulla.UseVisualStyleBackColor = true;
			this.AcceptButton = this.btnOk;
			this.CancelButton = this.btnAnnulla;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(310, 232);
			this.Controls.Add(this.lblLunghezza);
			this.Controls.Add(this.txtLunghezza);
			this.Controls.Add(this.lblLarghezza);
			this.Controls.Add(this.txtLarghezza);
			this.Controls.Add(this.lblCarico);
			this.Controls.Add(this.txtCarico);
			this.Controls.Add(this.lblMajorPc);
			this.Controls.Add(this.txtMajorPc);
			this.Controls.Add(this.lblPesoTitolo);
			this.Controls.Add(this.lblPeso);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnAnnulla);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TegliaBox";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Teglia rettangolare";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label lblLunghezza;
		private System.Windows.Forms.TextBox txtLunghezza;
		private System.Windows.Forms.Label lblLarghezza;
		private System.Windows.Forms.TextBox txtLarghezza;
		private System.Windows.Forms.Label lblCarico;
		private System.Windows.Forms.TextBox txtCarico;
		private System.Windows.Forms.Label lblMajorPc;
		private System.Windows.Forms.TextBox txtMajorPc;
		private System.Windows.Forms.Label lblPesoTitolo;
		private System.Windows.Forms.Label lblPeso;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnAnnulla;
	}
}
