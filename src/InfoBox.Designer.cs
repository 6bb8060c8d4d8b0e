namespace VelsaRix
{
	partial class InfoBox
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
			this.txtRichInfo = new System.Windows.Forms.RichTextBox();
			this.btnOk = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.txtRichInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.txtRichInfo.BackColor = System.Drawing.SystemColors.Window;
			this.txtRichInfo.Location = new System.Drawing.Point(8, 8);
			this.txtRichInfo.Name = "txtRichInfo";
			this.txtRichInfo.ReadOnly = true;
			this.txtRichInfo.Size = new System.Drawing.Size(584, 400);
			this.txtRichInfo.TabIndex = 1;
			this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(512, 416);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(80, 26);
			this.btnOk.TabIndex = 0;
			this.btnOk.Text = "OK";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.BtnOkClick);
			this.AcceptButton = this.btnOk;
			this.ClientSize = new System.Drawing.Size(600, 450);
			this.Controls.Add(this.txtRichInfo);
			this.Controls.Add(this.btnOk);
			this.MinimizeBox = false;
			this.Name = "InfoBox";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "VelsaRix";
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.RichTextBox txtRichInfo;
		private System.Windows.Forms.Button btnOk;
	}
}
