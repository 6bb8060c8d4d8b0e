namespace VelsaRix
{
	partial class InputBox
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
			this.lblIstruzioni = new System.Windows.Forms.Label();
			this.txtContenu = new System.Windows.Forms.TextBox();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnAnnulla = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.lblIstruzioni.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lblIstruzioni.Location = new System.Drawing.Point(8, 8);
			this.lblIstruzioni.Name = "lblIstruzioni";
			this.lblIstruzioni.Size = new System.Drawing.Size(584, 22);
			this.lblIstruzioni.TabIndex = 3;
			this.lblIstruzioni.Text = "Incolla qui la ricetta in formato XML (Ctrl+V):";
			this.txtContenu.AcceptsReturn = true;
			this.txtContenu.AcceptsTab = true;
			this.txtContenu.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.txtContenu.Location = new System.Drawing.Point(8, 32);
			this.txtContenu.MaxLength = 0;
			this.txtContenu.Multiline = true;
			this.txtContenu.Name = "txtContenu";
			this.txtContenu.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtContenu.Size = new System.Drawing.Size(584, 370);
			this.txtContenu.TabIndex = 0;
			this.txtContenu.WordWrap = false;
			this.txtContenu.TextChanged += new System.EventHandler(this.OnTxtContenuTextChanged);
			this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(408, 412);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(88, 28);
			this.btnOk.TabIndex = 1;
			this.btnOk.Text = "OK";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnAnnulla.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnAnnulla.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnAnnulla.Location = new System.Drawing.Point(504, 412);
			this.btnAnnulla.Name = "btnAnnulla";
			this.btnAnnulla.Size = new System.Drawing.Size(88, 28);
			this.btnAnnulla.TabIndex = 2;
			this.btnAnnulla.Text = "Annulla";
			this.btnAnnulla.UseVisualStyleBackColor = true;
			this.CancelButton = this.btnAnnulla;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(600, 450);
			this.Controls.Add(this.lblIstruzioni);
			this.Controls.Add(this.txtContenu);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnAnnulla);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(320, 240);
			this.Name = "InputBox";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Incolla ricetta da XML";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label lblIstruzioni;
		private System.Windows.Forms.TextBox txtContenu;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnAnnulla;
	}
}
