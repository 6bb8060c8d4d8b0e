namespace VelsaRix
{
	partial class ConfigBox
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

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigBox));
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.cbtnDebug = new System.Windows.Forms.CheckBox();
			this.label4 = new System.Windows.Forms.Label();
			this.txtCoeffCalcolo = new System.Windows.Forms.TextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.chkSavePassword = new System.Windows.Forms.CheckBox();
			this.chkSsl = new System.Windows.Forms.CheckBox();
			this.txtDestinatario = new System.Windows.Forms.TextBox();
			this.txtMittente = new System.Windows.Forms.TextBox();
			this.txtPassword = new System.Windows.Forms.TextBox();
			this.txtUtente = new System.Windows.Forms.TextBox();
			this.txtPort = new System.Windows.Forms.TextBox();
			this.txtHost = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.chkForzaConOreFrigo = new System.Windows.Forms.CheckBox();
			this.chkCalcoloPerCaldo = new System.Windows.Forms.CheckBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label9 = new System.Windows.Forms.Label();
			this.txtCoeffCalcoloAT = new System.Windows.Forms.TextBox();
			this.chkNoProxy = new System.Windows.Forms.CheckBox();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.txtRapportoLievFS = new System.Windows.Forms.TextBox();
			this.label20 = new System.Windows.Forms.Label();
			this.chkSaleGrassiDecimali = new System.Windows.Forms.CheckBox();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.txtFrigoOre = new System.Windows.Forms.TextBox();
			this.label19 = new System.Windows.Forms.Label();
			this.txtApprettoOre = new System.Windows.Forms.TextBox();
			this.label18 = new System.Windows.Forms.Label();
			this.txtPuntataOre = new System.Windows.Forms.TextBox();
			this.label17 = new System.Windows.Forms.Label();
			this.txtImpastamento = new System.Windows.Forms.TextBox();
			this.label16 = new System.Windows.Forms.Label();
			this.txtTemperatura = new System.Windows.Forms.TextBox();
			this.label15 = new System.Windows.Forms.Label();
			this.txtGrassiLitro = new System.Windows.Forms.TextBox();
			this.label14 = new System.Windows.Forms.Label();
			this.txtSaleLitro = new System.Windows.Forms.TextBox();
			this.label13 = new System.Windows.Forms.Label();
			this.txtIdro = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.txtPesoPaniello = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.txtNumPanielli = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.txtNoteMaxLenght = new System.Windows.Forms.TextBox();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.SuspendLayout();
			resources.ApplyResources(this.btnOk, "btnOk");
			this.btnOk.Name = "btnOk";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.BtnOkClick);
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.BtnCancelClick);
			resources.ApplyResources(this.cbtnDebug, "cbtnDebug");
			this.cbtnDebug.Name = "cbtnDebug";
			this.cbtnDebug.UseVisualStyleBackColor = true;
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			resources.ApplyResources(this.txtCoeffCalcolo, "txtCoeffCalcolo");
			this.txtCoeffCalcolo.Name = "txtCoeffCalcolo";
			this.txtCoeffCalcolo.TextChanged += new System.EventHandler(this.OnTxtCoeffCalcoloTextChanged);
			this.txtCoeffCalcolo.Leave += new System.EventHandler(this.OnTxtCoeffCalcoloLeave);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Controls.Add(this.chkSavePassword);
			this.groupBox1.Controls.Add(this.chkSsl);
			this.groupBox1.Controls.Add(this.txtDestinatario);
			this.groupBox1.Controls.Add(this.txtMittente);
			this.groupBox1.Controls.Add(this.txtPassword);
			this.groupBox1.Controls.Add(this.txtUtente);
			this.groupBox1.Controls.Add(this.txtPort);
			this.groupBox1.Controls.Add(this.txtHost);
			this.groupBox1.Controls.Add(this.label8);
			this.groupBox1.Controls.Add(this.label7);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// chkSavePassword
			// 
			resources.ApplyResources(this.chkSavePassword, "chkSavePassword");
			this.chkSavePassword.Name = "chkSavePassword";
			this.chkSavePassword.UseVisualStyleBackColor = true;
			// 
			// chkSsl
			// 
			resources.ApplyResources(this.chkSsl, "chkSsl");
			this.chkSsl.Name = "chkSsl";
			this.chkSsl.UseVisualStyleBackColor = true;
			// 
			// txtDestinatario
			// 
			resources.ApplyResources(this.txtDestinatario, "txtDestinatario");
			this.txtDestinatario.Name = "txtDestinatario";
			// 
			// txtMittente
			// 
			resources.ApplyResources(this.txtMittente, "txtMittente");
			this.txtMittente.Name = "txtMittente";
			// 
			// txtPassword
			// 
			resources.ApplyResources(this.txtPassword, "txtPassword");
			this.txtPassword.Name = "txtPassword";
			// 
			// txtUtente
			// 
			resources.ApplyResources(this.txtUtente, "txtUtente");
			this.txtUtente.Name = "txtUtente";
			// 
			// txtPort
			// 
			resources.ApplyResources(this.txtPort, "txtPort");
			this.txtPort.Name = "txtPort";
			// 
			// txtHost
			// 
			resources.ApplyResources(this.txtHost, "txtHost");
			this.txtHost.Name = "txtHost";
			// 
			// label8
			// 
			resources.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// chkForzaConOreFrigo
			// 
			resources.ApplyResources(this.chkForzaConOreFrigo, "chkForzaConOreFrigo");
			this.chkForzaConOreFrigo.Name = "chkForzaConOreFrigo";
			this.chkForzaConOreFrigo.UseVisualStyleBackColor = true;
			// 
			// chkCalcoloPerCaldo
			// 
			resources.ApplyResources(this.chkCalcoloPerCaldo, "chkCalcoloPerCaldo");
			this.chkCalcoloPerCaldo.Name = "chkCalcoloPerCaldo";
			this.chkCalcoloPerCaldo.UseVisualStyleBackColor = true;
			// 
			// groupBox2
			// 
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Controls.Add(this.label9);
			this.groupBox2.Controls.Add(this.txtCoeffCalcoloAT);
			this.groupBox2.Controls.Add(this.label4);
			this.groupBox2.Controls.Add(this.txtCoeffCalcolo);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// 
			// label9
			// 
			resources.ApplyResources(this.label9, "label9");
			this.label9.Name = "label9";
			// 
			// txtCoeffCalcoloAT
			// 
			resources.ApplyResources(this.txtCoeffCalcoloAT, "txtCoeffCalcoloAT");
			this.txtCoeffCalcoloAT.Name = "txtCoeffCalcoloAT";
			this.txtCoeffCalcoloAT.TextChanged += new System.EventHandler(this.OnTxtCoeffCalcoloATTextChanged);
			this.txtCoeffCalcoloAT.Leave += new System.EventHandler(this.OnTxtCoeffCalcoloATLeave);
			// 
			// chkNoProxy
			// 
			resources.ApplyResources(this.chkNoProxy, "chkNoProxy");
			this.chkNoProxy.Name = "chkNoProxy";
			this.chkNoProxy.UseVisualStyleBackColor = true;
			// 
			// tabControl1
			// 
			resources.ApplyResources(this.tabControl1, "tabControl1");
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			// 
			// tabPage1
			// 
			resources.ApplyResources(this.tabPage1, "tabPage1");
			this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
			this.tabPage1.Controls.Add(this.txtRapportoLievFS);
			this.tabPage1.Controls.Add(this.label20);
			this.tabPage1.Controls.Add(this.chkSaleGrassiDecimali);
			this.tabPage1.Controls.Add(this.chkCalcoloPerCaldo);
			this.tabPage1.Controls.Add(this.groupBox2);
			this.tabPage1.Controls.Add(this.chkForzaConOreFrigo);
			this.tabPage1.Name = "tabPage1";
			// 
			// txtRapportoLievFS
			// 
			resources.ApplyResources(this.txtRapportoLievFS, "txtRapportoLievFS");
			this.txtRapportoLievFS.Name = "txtRapportoLievFS";
			this.txtRapportoLievFS.TextChanged += new System.EventHandler(this.OnTxtRapportoLievFSTextChanged);
			this.txtRapportoLievFS.Leave += new System.EventHandler(this.OnTxtRapportoLievFSLeave);
			// 
			// label20
			// 
			resources.ApplyResources(this.label20, "label20");
			this.label20.Name = "label20";
			// 
			// chkSaleGrassiDecimali
			// 
			resources.ApplyResources(this.chkSaleGrassiDecimali, "chkSaleGrassiDecimali");
			this.chkSaleGrassiDecimali.Name = "chkSaleGrassiDecimali";
			this.chkSaleGrassiDecimali.UseVisualStyleBackColor = true;
			// 
			// tabPage2
			// 
			resources.ApplyResources(this.tabPage2, "tabPage2");
			this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
			this.tabPage2.Controls.Add(this.txtFrigoOre);
			this.tabPage2.Controls.Add(this.label19);
			this.tabPage2.Controls.Add(this.txtApprettoOre);
			this.tabPage2.Controls.Add(this.label18);
			this.tabPage2.Controls.Add(this.txtPuntataOre);
			this.tabPage2.Controls.Add(this.label17);
			this.tabPage2.Controls.Add(this.txtImpastamento);
			this.tabPage2.Controls.Add(this.label16);
			this.tabPage2.Controls.Add(this.txtTemperatura);
			this.tabPage2.Controls.Add(this.label15);
			this.tabPage2.Controls.Add(this.txtGrassiLitro);
			this.tabPage2.Controls.Add(this.label14);
			this.tabPage2.Controls.Add(this.txtSaleLitro);
			this.tabPage2.Controls.Add(this.label13);
			this.tabPage2.Controls.Add(this.txtIdro);
			this.tabPage2.Controls.Add(this.label12);
			this.tabPage2.Controls.Add(this.txtPesoPaniello);
			this.tabPage2.Controls.Add(this.label11);
			this.tabPage2.Controls.Add(this.txtNumPanielli);
			this.tabPage2.Controls.Add(this.label10);
			this.tabPage2.Name = "tabPage2";
			// 
			// txtFrigoOre
			// 
			resources.ApplyResources(this.txtFrigoOre, "txtFrigoOre");
			this.txtFrigoOre.Name = "txtFrigoOre";
			this.txtFrigoOre.TextChanged += new System.EventHandler(this.OnTxtFrigoOreTextChanged);
			this.txtFrigoOre.Leave += new System.EventHandler(this.OnTxtFrigoOreLeave);
			// 
			// label19
			// 
			resources.ApplyResources(this.label19, "label19");
			this.label19.Name = "label19";
			// 
			// txtApprettoOre
			// 
			resources.ApplyResources(this.txtApprettoOre, "txtApprettoOre");
			this.txtApprettoOre.Name = "txtApprettoOre";
			this.txtApprettoOre.TextChanged += new System.EventHandler(this.OnTxtApprettoOreTextChanged);
			this.txtApprettoOre.Leave += new System.EventHandler(this.OnTxtApprettoOreLeave);
			// 
			// label18
			// 
			resources.ApplyResources(this.label18, "label18");
			this.label18.Name = "label18";
			// 
			// txtPuntataOre
			// 
			resources.ApplyResources(this.txtPuntataOre, "txtPuntataOre");
			this.txtPuntataOre.Name = "txtPuntataOre";
			this.txtPuntataOre.TextChanged += new System.EventHandler(this.OnTxtPuntataOreTextChanged);
			this.txtPuntataOre.Leave += new System.EventHandler(this.OnTxtPuntataOreLeave);
			// 
			// label17
			// 
			resources.ApplyResources(this.label17, "label17");
			this.label17.Name = "label17";
			// 
			// txtImpastamento
			// 
			resources.ApplyResources(this.txtImpastamento, "txtImpastamento");
			this.txtImpastamento.Name = "txtImpastamento";
			this.txtImpastamento.TextChanged += new System.EventHandler(this.OnTxtImpastamentoTextChanged);
			this.txtImpastamento.Leave += new System.EventHandler(this.OnTxtImpastamentoLeave);
			// 
			// label16
			// 
			resources.ApplyResources(this.label16, "label16");
			this.label16.Name = "label16";
			// 
			// txtTemperatura
			// 
			resources.ApplyResources(this.txtTemperatura, "txtTemperatura");
			this.txtTemperatura.Name = "txtTemperatura";
			this.txtTemperatura.TextChanged += new System.EventHandler(this.OnTxtTemperaturaTextChanged);
			this.txtTemperatura.Leave += new System.EventHandler(this.OnTxtTemperaturaLeave);
			// 
			// label15
			// 
			resources.ApplyResources(this.label15, "label15");
			this.label15.Name = "label15";
			// 
			// txtGrassiLitro
			// 
			resources.ApplyResources(this.txtGrassiLitro, "txtGrassiLitro");
			this.txtGrassiLitro.Name = "txtGrassiLitro";
			this.txtGrassiLitro.TextChanged += new System.EventHandler(this.OnTxtGrassiLitroTextChanged);
			this.txtGrassiLitro.Leave += new System.EventHandler(this.OnTxtGrassiLitroLeave);
			// 
			// label14
			// 
			resources.ApplyResources(this.label14, "label14");
			this.label14.Name = "label14";
			// 
			// txtSaleLitro
			// 
			resources.ApplyResources(this.txtSaleLitro, "txtSaleLitro");
			this.txtSaleLitro.Name = "txtSaleLitro";
			this.txtSaleLitro.TextChanged += new System.EventHandler(this.OnTxtSaleLitroTextChanged);
			this.txtSaleLitro.Leave += new System.EventHandler(this.OnTxtSaleLitroLeave);
			// 
			// label13
			// 
			resources.ApplyResources(this.label13, "label13");
			this.label13.Name = "label13";
			// 
			// txtIdro
			// 
			resources.ApplyResources(this.txtIdro, "txtIdro");
			this.txtIdro.Name = "txtIdro";
			this.txtIdro.TextChanged += new System.EventHandler(this.OnTxtIdroTextChanged);
			this.txtIdro.Leave += new System.EventHandler(this.OnTxtIdroLeave);
			// 
			// label12
			// 
			resources.ApplyResources(this.label12, "label12");
			this.label12.Name = "label12";
			// 
			// txtPesoPaniello
			// 
			resources.ApplyResources(this.txtPesoPaniello, "txtPesoPaniello");
			this.txtPesoPaniello.Name = "txtPesoPaniello";
			this.txtPesoPaniello.TextChanged += new System.EventHandler(this.OnTxtPesoPanielloTextChanged);
			this.txtPesoPaniello.Leave += new System.EventHandler(this.OnTxtPesoPanielloLeave);
			// 
			// label11
			// 
			resources.ApplyResources(this.label11, "label11");
			this.label11.Name = "label11";
			// 
			// txtNumPanielli
			// 
			resources.ApplyResources(this.txtNumPanielli, "txtNumPanielli");
			this.txtNumPanielli.Name = "txtNumPanielli";
			this.txtNumPanielli.TextChanged += new System.EventHandler(this.OnTxtNumPanielliTextChanged);
			this.txtNumPanielli.Leave += new System.EventHandler(this.OnTxtNumPanielliLeave);
			// 
			// label10
			// 
			resources.ApplyResources(this.label10, "label10");
			this.label10.Name = "label10";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// txtNoteMaxLenght
			// 
			resources.ApplyResources(this.txtNoteMaxLenght, "txtNoteMaxLenght");
			this.txtNoteMaxLenght.Name = "txtNoteMaxLenght";
			// 
			// ConfigBox
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.label3);
			this.Controls.Add(this.txtNoteMaxLenght);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.chkNoProxy);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.cbtnDebug);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.MaximizeBox = false;
			this.Name = "ConfigBox";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.TextBox txtRapportoLievFS;
		private System.Windows.Forms.CheckBox chkSaleGrassiDecimali;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.TextBox txtFrigoOre;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.TextBox txtApprettoOre;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.TextBox txtImpastamento;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.TextBox txtPuntataOre;
		private System.Windows.Forms.TextBox txtNumPanielli;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.TextBox txtPesoPaniello;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.TextBox txtIdro;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.TextBox txtSaleLitro;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.TextBox txtGrassiLitro;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.TextBox txtTemperatura;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.CheckBox chkNoProxy;
		private System.Windows.Forms.TextBox txtCoeffCalcoloAT;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.CheckBox chkCalcoloPerCaldo;
		private System.Windows.Forms.CheckBox chkForzaConOreFrigo;
		private System.Windows.Forms.CheckBox chkSavePassword;
		private System.Windows.Forms.CheckBox chkSsl;
		private System.Windows.Forms.TextBox txtMittente;
		private System.Windows.Forms.TextBox txtDestinatario;
		private System.Windows.Forms.TextBox txtHost;
		private System.Windows.Forms.TextBox txtPort;
		private System.Windows.Forms.TextBox txtUtente;
		private System.Windows.Forms.TextBox txtPassword;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox txtCoeffCalcolo;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.CheckBox cbtnDebug;
		private System.Windows.Forms.TextBox txtNoteMaxLenght;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOk;
	}
}
