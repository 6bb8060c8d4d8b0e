namespace VelsaRix
{
	partial class TempisticheBox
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
			this.lblOreFase = new System.Windows.Forms.Label();
			this.lblFrigoLibere = new System.Windows.Forms.Label();
			this.lvwTempis = new System.Windows.Forms.ListView();
			this.btnSu = new System.Windows.Forms.Button();
			this.btnGiu = new System.Windows.Forms.Button();
			this.btnElimina = new System.Windows.Forms.Button();
			this.lblTipo = new System.Windows.Forms.Label();
			this.cboTipo = new System.Windows.Forms.ComboBox();
			this.lblOre = new System.Windows.Forms.Label();
			this.txtOre = new System.Windows.Forms.TextBox();
			this.btnAggiungi = new System.Windows.Forms.Button();
			this.btnModifica = new System.Windows.Forms.Button();
			this.lblSomma = new System.Windows.Forms.Label();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnAnnulla = new System.Windows.Forms.Button();
			this.colNumero = new System.Windows.Forms.ColumnHeader();
			this.colTipo = new System.Windows.Forms.ColumnHeader();
			this.colOre = new System.Windows.Forms.ColumnHeader();
			this.SuspendLayout();
			this.lblOreFase.Location = new System.Drawing.Point(12, 12);
			this.lblOreFase.Name = "lblOreFase";
			this.lblOreFase.Size = new System.Drawing.Size(210, 22);
			this.lblOreFase.TabIndex = 20;
			this.lblOreFase.Text = "Ore della fase:";
			this.lblFrigoLibere.Location = new System.Drawing.Point(230, 12);
			this.lblFrigoLibere.Name = "lblFrigoLibere";
			this.lblFrigoLibere.Size = new System.Drawing.Size(218, 22);
			this.lblFrigoLibere.TabIndex = 21;
			this.lblFrigoLibere.Text = "Ore frigo disponibili:";
			this.lvwTempis.Location = new System.Drawing.Point(12, 40);
			this.lvwTempis.Name = "lvwTempis";
			this.lvwTempis.Size = new System.Drawing.Size(320, 210);
			this.lvwTempis.TabIndex = 0;
			this.lvwTempis.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.colNumero,
				this.colTipo,
				this.colOre});
			this.lvwTempis.FullRowSelect = true;
			this.lvwTempis.GridLines = true;
			this.lvwTempis.HideSelection = false;
			this.lvwTempis.MultiSelect = false;
			this.lvwTempis.View = System.Windows.Forms.View.Details;
			this.lvwTempis.SelectedIndexChanged += new System.EventHandler(this.OnLvwTempisSelectedIndexChanged);
			this.btnSu.Location = new System.Drawing.Point(340, 40);
			this.btnSu.Name = "btnSu";
			this.btnSu.Size = new System.Drawing.Size(108, 28);
			this.btnSu.TabIndex = 1;
			this.btnSu.Text = "▲ Su";
			this.btnSu.UseVisualStyleBackColor = true;
			this.btnSu.Click += new System.EventHandler(this.BtnSuClick);
			this.btnGiu.Location = new System.Drawing.Point(340, 74);
			this.btnGiu.Name = "btnGiu";
			this.btnGiu.Size = new System.Drawing.Size(108, 28);
			this.btnGiu.TabIndex = 2;
			this.btnGiu.Text = "▼ Giù";
			this.btnGiu.UseVisualStyleBackColor = true;
			this.btnGiu.Click += new System.EventHandler(this.BtnGiuClick);
			this.btnElimina.Location = new System.Drawing.Point(340, 118);
			this.btnElimina.Name = "btnElimina";
			this.btnElimina.Size = new System.Drawing.Size(108, 28);
			this.btnElimina.TabIndex = 3;
			this.btnElimina.Text = "Elimina";
			this.btnElimina.UseVisualStyleBackColor = true;
			this.btnElimina.Click += new System.EventHandler(this.BtnEliminaClick);
			this.lblTipo.Location = new System.Drawing.Point(12, 265);
			this.lblTipo.Name = "lblTipo";
			this.lblTipo.Size = new System.Drawing.Size(50, 22);
			this.lblTipo.TabIndex = 22;
			this.lblTipo.Text = "Tipo";
			this.cboTipo.Location = new System.Drawing.Point(64, 262);
			this.cboTipo.Name = "cboTipo";
			this.cboTipo.Size = new System.Drawing.Size(90, 24);
			this.cboTipo.TabIndex = 4;
			this.cboTipo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.lblOre.Location = new System.Drawing.Point(166, 265);
			this.lblOre.Name = "lblOre";
			this.lblOre.Size = new System.Drawing.Size(40, 22);
			this.lblOre.TabIndex = 23;
			this.lblOre.Text = "Ore";
			this.txtOre.Location = new System.Drawing.Point(208, 262);
			this.txtOre.Name = "txtOre";
			this.txtOre.Size = new System.Drawing.Size(70, 22);
			this.txtOre.TabIndex = 5;
			this.txtOre.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.btnAggiungi.Location = new System.Drawing.Point(340, 260);
			this.btnAggiungi.Name = "btnAggiungi";
			this.btnAggiungi.Size = new System.Drawing.Size(108, 28);
			this.btnAggiungi.TabIndex = 6;
			this.btnAggiungi.Text = "Aggiungi";
			this.btnAggiungi.UseVisualStyleBackColor = true;
			this.btnAggiungi.Click += new System.EventHandler(this.BtnAggiungiClick);
			this.btnModifica.Location = new System.Drawing.Point(340, 294);
			this.btnModifica.Name = "btnModifica";
			this.btnModifica.Size = new System.Drawing.Size(108, 28);
			this.btnModifica.TabIndex = 7;
			this.btnModifica.Text = "Modifica";
			this.btnModifica.UseVisualStyleBackColor = true;
			this.btnModifica.Click += new System.EventHandler(this.BtnModificaClick);
			this.lblSomma.Location = new System.Drawing.Point(12, 298);
			this.lblSomma.Name = "lblSomma";
			this.lblSomma.Size = new System.Drawing.Size(320, 22);
			this.lblSomma.TabIndex = 24;
			this.lblSomma.Text = "Somma:";
			this.btnOk.Location = new System.Drawing.Point(264, 336);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(88, 28);
			this.btnOk.TabIndex = 8;
			this.btnOk.Text = "OK";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.BtnOkClick);
			this.btnAnnulla.Location = new System.Drawing.Point(360, 336);
			this.btnAnnulla.Name = "btnAnnulla";
			this.btnAnnulla.Size = new System.Drawing.Size(88, 28);
			this.btnAnnulla.TabIndex = 9;
			this.btnAnnulla.Text = "Annulla";
			this.btnAnnulla.UseVisualStyleBackColor = true;
			this.btnAnnulla.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.colNumero.Text = "#";
			this.colNumero.Width = 40;
			this.colTipo.Text = "Tipo";
			this.colTipo.Width = 130;
			this.colOre.Text = "Ore";
			this.colOre.Width = 120;
			this.colOre.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.CancelButton = this.btnAnnulla;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(460, 376);
			this.Controls.Add(this.lblOreFase);
			this.Controls.Add(this.lblFrigoLibere);
			this.Controls.Add(this.lvwTempis);
			this.Controls.Add(this.btnSu);
			this.Controls.Add(this.btnGiu);
			this.Controls.Add(this.btnElimina);
			this.Controls.Add(this.lblTipo);
			this.Controls.Add(this.cboTipo);
			this.Controls.Add(this.lblOre);
			this.Controls.Add(this.txtOre);
			this.Controls.Add(this.btnAggiungi);
			this.Controls.Add(this.btnModifica);
			this.Controls.Add(this.lblSomma);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnAnnulla);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TempisticheBox";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Tempistiche";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label lblOreFase;
		private System.Windows.Forms.Label lblFrigoLibere;
		private System.Windows.Forms.ListView lvwTempis;
		private System.Windows.Forms.Button btnSu;
		private System.Windows.Forms.Button btnGiu;
		private System.Windows.Forms.Button btnElimina;
		private System.Windows.Forms.Label lblTipo;
		private System.Windows.Forms.ComboBox cboTipo;
		private System.Windows.Forms.Label lblOre;
		private System.Windows.Forms.TextBox txtOre;
		private System.Windows.Forms.Button btnAggiungi;
		private System.Windows.Forms.Button btnModifica;
		private System.Windows.Forms.Label lblSomma;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnAnnulla;
		private System.Windows.Forms.ColumnHeader colNumero;
		private System.Windows.Forms.ColumnHeader colTipo;
		private System.Windows.Forms.ColumnHeader colOre;
	}
}
