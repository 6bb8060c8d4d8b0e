namespace VelsaRix
{
    using System;

    partial class MainForm
    {
        /// <summary>
        /// Designer variable used to keep track of non-visual components.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// Disposes resources used by the form.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.txtNomeRicetta = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.grbQuantita = new System.Windows.Forms.GroupBox();
            this.btnTeglia = new System.Windows.Forms.Button();
            this.btnApplicaPc = new System.Windows.Forms.Button();
            this.rbtnQuantita2 = new System.Windows.Forms.RadioButton();
            this.rbtnQuantita1 = new System.Windows.Forms.RadioButton();
            this.txtGrassi = new System.Windows.Forms.TextBox();
            this.txtSale = new System.Windows.Forms.TextBox();
            this.txtAcqua = new System.Windows.Forms.TextBox();
            this.txtFarina = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.txtGrassiLitro = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtSaleLitro = new System.Windows.Forms.TextBox();
            this.txtIdro = new System.Windows.Forms.TextBox();
            this.txtPesoPaniello = new System.Windows.Forms.TextBox();
            this.txtNumeroPanielli = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnCalcola = new System.Windows.Forms.Button();
            this.grbImpastamento = new System.Windows.Forms.GroupBox();
            this.txtMessageBypass = new System.Windows.Forms.TextBox();
            this.lblCoeff = new System.Windows.Forms.Label();
            this.txtCoefCalcolo = new System.Windows.Forms.TextBox();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.txtTemperatura = new System.Windows.Forms.TextBox();
            this.txtImpastamento = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.txtFrigoOre = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.txtApprettoOre = new System.Windows.Forms.TextBox();
            this.txtPuntataOre = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnAprire = new System.Windows.Forms.Button();
            this.btnSalvare = new System.Windows.Forms.Button();
            this.txtInfo = new System.Windows.Forms.TextBox();
            this.txtNote = new System.Windows.Forms.TextBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.itmAprire = new System.Windows.Forms.ToolStripMenuItem();
            this.itmSalvare = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.itmEsci = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.itmImpostaLingua = new System.Windows.Forms.ToolStripMenuItem();
            this.itmItalien = new System.Windows.Forms.ToolStripMenuItem();
            this.itmFrançais = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.itmConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.itmTempistichePuntata = new System.Windows.Forms.ToolStripMenuItem();
            this.itmTempisticheAppretto = new System.Windows.Forms.ToolStripMenuItem();
            this.itmTempisticheReset = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.itmZoom = new System.Windows.Forms.ToolStripMenuItem();
            this.itmZoomDefault = new System.Windows.Forms.ToolStripMenuItem();
            this.itmZoomM = new System.Windows.Forms.ToolStripMenuItem();
            this.itmZoomL = new System.Windows.Forms.ToolStripMenuItem();
            this.itmZoomXL = new System.Windows.Forms.ToolStripMenuItem();
            this.itmZoomXXL = new System.Windows.Forms.ToolStripMenuItem();
            this.itmStileFinestra = new System.Windows.Forms.ToolStripMenuItem();
            this.itmStileFixed3D = new System.Windows.Forms.ToolStripMenuItem();
            this.itmStileSizable = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.itmStileDimDefault = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.itmFont = new System.Windows.Forms.ToolStripMenuItem();
            this.itmFontControlli = new System.Windows.Forms.ToolStripMenuItem();
            this.itmFontSceltaQuantita = new System.Windows.Forms.ToolStripMenuItem();
            this.itmFontRisultati = new System.Windows.Forms.ToolStripMenuItem();
            this.itmFontMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.itmFontCorrezioneBugWine = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.itmFontDefault = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuImportExport = new System.Windows.Forms.ToolStripMenuItem();
            this.itmExportRisultati = new System.Windows.Forms.ToolStripMenuItem();
            this.itmRisultCopiaTesto = new System.Windows.Forms.ToolStripMenuItem();
            this.itmRisultCopiaHtml = new System.Windows.Forms.ToolStripMenuItem();
            this.itmResultScreenshot = new System.Windows.Forms.ToolStripMenuItem();
            this.itmExportRicetta = new System.Windows.Forms.ToolStripMenuItem();
            this.itmRicettaCopiaInXml = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.itmAnteprimaEmail = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.itmImportRicetta = new System.Windows.Forms.ToolStripMenuItem();
            this.itmRicettaCollaInXml = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.itmHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.itmInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.itmAggiornamenti = new System.Windows.Forms.ToolStripMenuItem();
            this.btnSendMail = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.pgeNote = new System.Windows.Forms.TabPage();
            this.pgeConsiglio = new System.Windows.Forms.TabPage();
            this.grbConsiglioOre = new System.Windows.Forms.GroupBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtConsiglioOre = new System.Windows.Forms.TextBox();
            this.txtProtFarina = new System.Windows.Forms.TextBox();
            this.txtWFarina = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.pgePanielli = new System.Windows.Forms.TabPage();
            this.btnTeglia3 = new System.Windows.Forms.Button();
            this.btnTeglia2 = new System.Windows.Forms.Button();
            this.btnTeglia1 = new System.Windows.Forms.Button();
            this.txtPesoPaniello3 = new System.Windows.Forms.TextBox();
            this.txtNumeroPanielli3 = new System.Windows.Forms.TextBox();
            this.txtPesoPaniello2 = new System.Windows.Forms.TextBox();
            this.txtNumeroPanielli2 = new System.Windows.Forms.TextBox();
            this.label48 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.txtPesoPaniello1 = new System.Windows.Forms.TextBox();
            this.txtNumeroPanielli1 = new System.Windows.Forms.TextBox();
            this.pgeMixFarine = new System.Windows.Forms.TabPage();
            this.grbMixFarine = new System.Windows.Forms.GroupBox();
            this.txtWMixFarine = new System.Windows.Forms.TextBox();
            this.txtFarina3_w = new System.Windows.Forms.TextBox();
            this.txtFarina2_w = new System.Windows.Forms.TextBox();
            this.txtFarina1_w = new System.Windows.Forms.TextBox();
            this.nudFarina3 = new System.Windows.Forms.NumericUpDown();
            this.nudFarina2 = new System.Windows.Forms.NumericUpDown();
            this.nudFarina1 = new System.Windows.Forms.NumericUpDown();
            this.label19 = new System.Windows.Forms.Label();
            this.txtFarina3_peso = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtFarina2_peso = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtFarina1_peso = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.pgeMixAcque = new System.Windows.Forms.TabPage();
            this.txtAcqua2_nome = new System.Windows.Forms.TextBox();
            this.txtAcqua1_nome = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.txtAcqua2_Mg = new System.Windows.Forms.TextBox();
            this.txtAcqua1_Mg = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.grbMixAcqua = new System.Windows.Forms.GroupBox();
            this.label40 = new System.Windows.Forms.Label();
            this.txtfMixAcque = new System.Windows.Forms.TextBox();
            this.txtAcqua2_Ca = new System.Windows.Forms.TextBox();
            this.txtAcqua1_Ca = new System.Windows.Forms.TextBox();
            this.nudAcqua2 = new System.Windows.Forms.NumericUpDown();
            this.nudAcqua1 = new System.Windows.Forms.NumericUpDown();
            this.txtAcqua2_peso = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtAcqua1_peso = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.pgeTemperature = new System.Windows.Forms.TabPage();
            this.label28 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.txtTempAppretto = new System.Windows.Forms.TextBox();
            this.txtTempPuntata = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.pgeConversioni = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbtnLdbS = new System.Windows.Forms.RadioButton();
            this.rbtnLdbF = new System.Windows.Forms.RadioButton();
            this.txtRapportoFS = new System.Windows.Forms.TextBox();
            this.rbtnJapi2 = new System.Windows.Forms.RadioButton();
            this.rbtnJapi1 = new System.Windows.Forms.RadioButton();
            this.rbtnPresetLievito = new System.Windows.Forms.RadioButton();
            this.cbLievPreset = new System.Windows.Forms.ComboBox();
            this.label35 = new System.Windows.Forms.Label();
            this.txtGrassiFarinaGram = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.txtGrassiFarinaPercent = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.txtSaleFarinaGram = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.txtSaleFarinaPercent = new System.Windows.Forms.TextBox();
            this.lblUniteLievConver = new System.Windows.Forms.Label();
            this.txtLievFarinAcquaGram = new System.Windows.Forms.TextBox();
            this.txtLievFarinAcquaPercent = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.pgePreimpasto = new System.Windows.Forms.TabPage();
            this.btnPreimpPresetLdb = new System.Windows.Forms.Button();
            this.rbtnPreimpPoolish = new System.Windows.Forms.RadioButton();
            this.lblPreimpPcSale = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.txtPreimpSale = new System.Windows.Forms.TextBox();
            this.label55 = new System.Windows.Forms.Label();
            this.lblPreimpPcAcqua = new System.Windows.Forms.Label();
            this.lblPreimpPcFarina = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.txtPreimpAcqua = new System.Windows.Forms.TextBox();
            this.label53 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.txtPreimpFarina = new System.Windows.Forms.TextBox();
            this.txtPreimpOre = new System.Windows.Forms.TextBox();
            this.rbtnPreimpBiga = new System.Windows.Forms.RadioButton();
            this.rbtnPreimpAutolisi = new System.Windows.Forms.RadioButton();
            this.pgePdr = new System.Windows.Forms.TabPage();
            this.grbPdrCalcSur = new System.Windows.Forms.GroupBox();
            this.rbtnPdrCalcFarinaSola = new System.Windows.Forms.RadioButton();
            this.rbtnPdrCalcImpasTot = new System.Windows.Forms.RadioButton();
            this.txtPdr_PcMax = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.txtPdr_Peso = new System.Windows.Forms.TextBox();
            this.nudPdr = new System.Windows.Forms.NumericUpDown();
            this.label42 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.pbxIndicator_yellow = new System.Windows.Forms.PictureBox();
            this.pbxIndicator_green = new System.Windows.Forms.PictureBox();
            this.pbxIndicator_red = new System.Windows.Forms.PictureBox();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.dgvResult = new System.Windows.Forms.DataGridView();
            this.btnScreenshot = new System.Windows.Forms.Button();
            this.grbQuantita.SuspendLayout();
            this.grbImpastamento.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.pgeNote.SuspendLayout();
            this.pgeConsiglio.SuspendLayout();
            this.grbConsiglioOre.SuspendLayout();
            this.pgePanielli.SuspendLayout();
            this.pgeMixFarine.SuspendLayout();
            this.grbMixFarine.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudFarina3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFarina2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFarina1)).BeginInit();
            this.pgeMixAcque.SuspendLayout();
            this.grbMixAcqua.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudAcqua2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAcqua1)).BeginInit();
            this.pgeTemperature.SuspendLayout();
            this.pgeConversioni.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.pgePreimpasto.SuspendLayout();
            this.pgePdr.SuspendLayout();
            this.grbPdrCalcSur.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPdr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxIndicator_yellow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxIndicator_green)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxIndicator_red)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvResult)).BeginInit();
            this.SuspendLayout();
            // 
            // txtNomeRicetta
            // 
            resources.ApplyResources(this.txtNomeRicetta, "txtNomeRicetta");
            this.txtNomeRicetta.Name = "txtNomeRicetta";
            this.txtNomeRicetta.TextChanged += new System.EventHandler(this.OnTxtNomeRicettaTextChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // grbQuantita
            // 
            this.grbQuantita.Controls.Add(this.btnTeglia);
            this.grbQuantita.Controls.Add(this.btnApplicaPc);
            this.grbQuantita.Controls.Add(this.rbtnQuantita2);
            this.grbQuantita.Controls.Add(this.rbtnQuantita1);
            this.grbQuantita.Controls.Add(this.txtGrassi);
            this.grbQuantita.Controls.Add(this.txtSale);
            this.grbQuantita.Controls.Add(this.txtAcqua);
            this.grbQuantita.Controls.Add(this.txtFarina);
            this.grbQuantita.Controls.Add(this.label22);
            this.grbQuantita.Controls.Add(this.label23);
            this.grbQuantita.Controls.Add(this.label24);
            this.grbQuantita.Controls.Add(this.label25);
            this.grbQuantita.Controls.Add(this.txtGrassiLitro);
            this.grbQuantita.Controls.Add(this.label7);
            this.grbQuantita.Controls.Add(this.label6);
            this.grbQuantita.Controls.Add(this.txtSaleLitro);
            this.grbQuantita.Controls.Add(this.txtIdro);
            this.grbQuantita.Controls.Add(this.txtPesoPaniello);
            this.grbQuantita.Controls.Add(this.txtNumeroPanielli);
            this.grbQuantita.Controls.Add(this.label5);
            this.grbQuantita.Controls.Add(this.label4);
            this.grbQuantita.Controls.Add(this.label3);
            resources.ApplyResources(this.grbQuantita, "grbQuantita");
            this.grbQuantita.Name = "grbQuantita";
            this.grbQuantita.TabStop = false;
            // 
            // btnTeglia
            // 
            resources.ApplyResources(this.btnTeglia, "btnTeglia");
            this.btnTeglia.Name = "btnTeglia";
            this.btnTeglia.UseVisualStyleBackColor = true;
            this.btnTeglia.Click += new System.EventHandler(this.OnBtnTegliaClick);
            // 
            // btnApplicaPc
            // 
            resources.ApplyResources(this.btnApplicaPc, "btnApplicaPc");
            this.btnApplicaPc.Name = "btnApplicaPc";
            this.btnApplicaPc.UseVisualStyleBackColor = true;
            this.btnApplicaPc.Click += new System.EventHandler(this.OnBtnApplicaPcClick);
            // 
            // rbtnQuantita2
            // 
            resources.ApplyResources(this.rbtnQuantita2, "rbtnQuantita2");
            this.rbtnQuantita2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.rbtnQuantita2.Name = "rbtnQuantita2";
            this.rbtnQuantita2.UseVisualStyleBackColor = true;
            // 
            // rbtnQuantita1
            // 
            this.rbtnQuantita1.Checked = true;
            resources.ApplyResources(this.rbtnQuantita1, "rbtnQuantita1");
            this.rbtnQuantita1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.rbtnQuantita1.Name = "rbtnQuantita1";
            this.rbtnQuantita1.TabStop = true;
            this.rbtnQuantita1.UseVisualStyleBackColor = true;
            this.rbtnQuantita1.CheckedChanged += new System.EventHandler(this.OnRbtnQuantita1CheckedChanged);
            // 
            // txtGrassi
            // 
            resources.ApplyResources(this.txtGrassi, "txtGrassi");
            this.txtGrassi.Name = "txtGrassi";
            this.txtGrassi.ReadOnly = true;
            this.txtGrassi.TextChanged += new System.EventHandler(this.OnTxtGrassiTextChanged);
            this.txtGrassi.Leave += new System.EventHandler(this.OnTxtGrassiLeave);
            // 
            // txtSale
            // 
            resources.ApplyResources(this.txtSale, "txtSale");
            this.txtSale.Name = "txtSale";
            this.txtSale.ReadOnly = true;
            this.txtSale.TextChanged += new System.EventHandler(this.OnTxtSaleTextChanged);
            this.txtSale.Leave += new System.EventHandler(this.OnTxtSaleLeave);
            // 
            // txtAcqua
            // 
            resources.ApplyResources(this.txtAcqua, "txtAcqua");
            this.txtAcqua.Name = "txtAcqua";
            this.txtAcqua.ReadOnly = true;
            this.txtAcqua.TextChanged += new System.EventHandler(this.OnTxtAcquaTextChanged);
            this.txtAcqua.Leave += new System.EventHandler(this.OnTxtAcquaLeave);
            // 
            // txtFarina
            // 
            resources.ApplyResources(this.txtFarina, "txtFarina");
            this.txtFarina.Name = "txtFarina";
            this.txtFarina.ReadOnly = true;
            this.txtFarina.TextChanged += new System.EventHandler(this.OnTxtFarinaTextChanged);
            this.txtFarina.Leave += new System.EventHandler(this.OnTxtFarinaLeave);
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            // 
            // txtGrassiLitro
            // 
            resources.ApplyResources(this.txtGrassiLitro, "txtGrassiLitro");
            this.txtGrassiLitro.Name = "txtGrassiLitro";
            this.txtGrassiLitro.TextChanged += new System.EventHandler(this.OnTxtGrassiLitroTextChanged);
            this.txtGrassiLitro.Leave += new System.EventHandler(this.OnTxtGrassiLitroLeave);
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
            // txtSaleLitro
            // 
            resources.ApplyResources(this.txtSaleLitro, "txtSaleLitro");
            this.txtSaleLitro.Name = "txtSaleLitro";
            this.txtSaleLitro.TextChanged += new System.EventHandler(this.OnTxtSaleLitroTextChanged);
            this.txtSaleLitro.Leave += new System.EventHandler(this.OnTxtSaleLitroLeave);
            // 
            // txtIdro
            // 
            resources.ApplyResources(this.txtIdro, "txtIdro");
            this.txtIdro.Name = "txtIdro";
            this.txtIdro.TextChanged += new System.EventHandler(this.OnTxtIdroTextChanged);
            this.txtIdro.Leave += new System.EventHandler(this.OnTxtIdroLeave);
            // 
            // txtPesoPaniello
            // 
            resources.ApplyResources(this.txtPesoPaniello, "txtPesoPaniello");
            this.txtPesoPaniello.Name = "txtPesoPaniello";
            this.txtPesoPaniello.TextChanged += new System.EventHandler(this.OnTxtPesoPanielloTextChanged);
            this.txtPesoPaniello.Leave += new System.EventHandler(this.OnTxtPesoPanielloLeave);
            // 
            // txtNumeroPanielli
            // 
            resources.ApplyResources(this.txtNumeroPanielli, "txtNumeroPanielli");
            this.txtNumeroPanielli.Name = "txtNumeroPanielli";
            this.txtNumeroPanielli.TextChanged += new System.EventHandler(this.OnTxtNumeroPanielliTextChanged);
            this.txtNumeroPanielli.Leave += new System.EventHandler(this.OnTxtNumeroPanielliLeave);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // btnCalcola
            // 
            resources.ApplyResources(this.btnCalcola, "btnCalcola");
            this.btnCalcola.Name = "btnCalcola";
            this.btnCalcola.UseVisualStyleBackColor = true;
            this.btnCalcola.Click += new System.EventHandler(this.OnBtnCalcolaClick);
            // 
            // grbImpastamento
            // 
            this.grbImpastamento.Controls.Add(this.txtMessageBypass);
            this.grbImpastamento.Controls.Add(this.lblCoeff);
            this.grbImpastamento.Controls.Add(this.txtCoefCalcolo);
            this.grbImpastamento.Controls.Add(this.dateTimePicker1);
            this.grbImpastamento.Controls.Add(this.txtTemperatura);
            this.grbImpastamento.Controls.Add(this.txtImpastamento);
            this.grbImpastamento.Controls.Add(this.label26);
            this.grbImpastamento.Controls.Add(this.txtFrigoOre);
            this.grbImpastamento.Controls.Add(this.label8);
            this.grbImpastamento.Controls.Add(this.label12);
            this.grbImpastamento.Controls.Add(this.label11);
            this.grbImpastamento.Controls.Add(this.txtApprettoOre);
            this.grbImpastamento.Controls.Add(this.txtPuntataOre);
            this.grbImpastamento.Controls.Add(this.label13);
            this.grbImpastamento.Controls.Add(this.label10);
            resources.ApplyResources(this.grbImpastamento, "grbImpastamento");
            this.grbImpastamento.Name = "grbImpastamento";
            this.grbImpastamento.TabStop = false;
            // 
            // txtMessageBypass
            // 
            this.txtMessageBypass.BackColor = System.Drawing.SystemColors.Control;
            this.txtMessageBypass.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtMessageBypass.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.txtMessageBypass, "txtMessageBypass");
            this.txtMessageBypass.Name = "txtMessageBypass";
            this.txtMessageBypass.ReadOnly = true;
            // 
            // lblCoeff
            // 
            resources.ApplyResources(this.lblCoeff, "lblCoeff");
            this.lblCoeff.Name = "lblCoeff";
            // 
            // txtCoefCalcolo
            // 
            resources.ApplyResources(this.txtCoefCalcolo, "txtCoefCalcolo");
            this.txtCoefCalcolo.Name = "txtCoefCalcolo";
            this.txtCoefCalcolo.TextChanged += new System.EventHandler(this.OnTxtCoefCalcoloTextChanged);
            this.txtCoefCalcolo.Leave += new System.EventHandler(this.OnTxtCoefCalcoloLeave);
            // 
            // dateTimePicker1
            // 
            resources.ApplyResources(this.dateTimePicker1, "dateTimePicker1");
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.ValueChanged += new System.EventHandler(this.OnDateTimePicker1ValueChanged);
            // 
            // txtTemperatura
            // 
            resources.ApplyResources(this.txtTemperatura, "txtTemperatura");
            this.txtTemperatura.Name = "txtTemperatura";
            this.txtTemperatura.TextChanged += new System.EventHandler(this.OnTxtTemperaturaTextChanged);
            this.txtTemperatura.Leave += new System.EventHandler(this.OnTxtTemperaturaLeave);
            // 
            // txtImpastamento
            // 
            resources.ApplyResources(this.txtImpastamento, "txtImpastamento");
            this.txtImpastamento.Name = "txtImpastamento";
            this.txtImpastamento.TextChanged += new System.EventHandler(this.OnTxtImpastamentoTextChanged);
            this.txtImpastamento.Leave += new System.EventHandler(this.OnTxtImpastamentoLeave);
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            // 
            // txtFrigoOre
            // 
            resources.ApplyResources(this.txtFrigoOre, "txtFrigoOre");
            this.txtFrigoOre.Name = "txtFrigoOre";
            this.txtFrigoOre.TextChanged += new System.EventHandler(this.OnTxtFrigoOreTextChanged);
            this.txtFrigoOre.Leave += new System.EventHandler(this.OnTxtFrigoOreLeave);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // txtApprettoOre
            // 
            resources.ApplyResources(this.txtApprettoOre, "txtApprettoOre");
            this.txtApprettoOre.Name = "txtApprettoOre";
            this.txtApprettoOre.TextChanged += new System.EventHandler(this.OnTxtApprettoOreTextChanged);
            this.txtApprettoOre.Leave += new System.EventHandler(this.OnTxtApprettoOreLeave);
            // 
            // txtPuntataOre
            // 
            resources.ApplyResources(this.txtPuntataOre, "txtPuntataOre");
            this.txtPuntataOre.Name = "txtPuntataOre";
            this.txtPuntataOre.TextChanged += new System.EventHandler(this.OnTxtPuntataOreTextChanged);
            this.txtPuntataOre.Leave += new System.EventHandler(this.OnTxtPuntataOreLeave);
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // btnReset
            // 
            resources.ApplyResources(this.btnReset, "btnReset");
            this.btnReset.Name = "btnReset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.OnBtnResetClick);
            // 
            // btnAprire
            // 
            resources.ApplyResources(this.btnAprire, "btnAprire");
            this.btnAprire.Name = "btnAprire";
            this.btnAprire.UseVisualStyleBackColor = true;
            this.btnAprire.Click += new System.EventHandler(this.OnBtnAprireClick);
            // 
            // btnSalvare
            // 
            resources.ApplyResources(this.btnSalvare, "btnSalvare");
            this.btnSalvare.Name = "btnSalvare";
            this.btnSalvare.UseVisualStyleBackColor = true;
            this.btnSalvare.Click += new System.EventHandler(this.OnBtnSalvareClick);
            // 
            // txtInfo
            // 
            resources.ApplyResources(this.txtInfo, "txtInfo");
            this.txtInfo.BackColor = System.Drawing.SystemColors.Control;
            this.txtInfo.ForeColor = System.Drawing.Color.Black;
            this.txtInfo.Name = "txtInfo";
            this.txtInfo.ReadOnly = true;
            // 
            // txtNote
            // 
            resources.ApplyResources(this.txtNote, "txtNote");
            this.txtNote.Name = "txtNote";
            this.txtNote.TextChanged += new System.EventHandler(this.OnTxtNoteTextChanged);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.mnuOptions,
            this.mnuImportExport,
            this.mnuHelp});
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Name = "menuStrip1";
            // 
            // mnuFile
            // 
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itmAprire,
            this.itmSalvare,
            this.toolStripSeparator2,
            this.itmEsci});
            this.mnuFile.Name = "mnuFile";
            resources.ApplyResources(this.mnuFile, "mnuFile");
            // 
            // itmAprire
            // 
            resources.ApplyResources(this.itmAprire, "itmAprire");
            this.itmAprire.Name = "itmAprire";
            this.itmAprire.Click += new System.EventHandler(this.OnItmAprireClick);
            // 
            // itmSalvare
            // 
            resources.ApplyResources(this.itmSalvare, "itmSalvare");
            this.itmSalvare.Name = "itmSalvare";
            this.itmSalvare.Click += new System.EventHandler(this.OnItmSalvareClick);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // itmEsci
            // 
            resources.ApplyResources(this.itmEsci, "itmEsci");
            this.itmEsci.Name = "itmEsci";
            this.itmEsci.Click += new System.EventHandler(this.OnItmEsciClick);
            // 
            // mnuOptions
            // 
            this.mnuOptions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itmImpostaLingua,
            this.toolStripSeparator4,
            this.itmConfig,
            this.toolStripSeparator3,
            this.itmTempistichePuntata,
            this.itmTempisticheAppretto,
            this.itmTempisticheReset,
            this.toolStripSeparator8,
            this.itmZoom,
            this.itmStileFinestra,
            this.toolStripSeparator9,
            this.itmFont});
            this.mnuOptions.Name = "mnuOptions";
            resources.ApplyResources(this.mnuOptions, "mnuOptions");
            // 
            // itmImpostaLingua
            // 
            this.itmImpostaLingua.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itmItalien,
            this.itmFrançais});
            resources.ApplyResources(this.itmImpostaLingua, "itmImpostaLingua");
            this.itmImpostaLingua.Name = "itmImpostaLingua";
            // 
            // itmItalien
            // 
            resources.ApplyResources(this.itmItalien, "itmItalien");
            this.itmItalien.Name = "itmItalien";
            this.itmItalien.Click += new System.EventHandler(this.OnItmItalienClick);
            // 
            // itmFrançais
            // 
            resources.ApplyResources(this.itmFrançais, "itmFrançais");
            this.itmFrançais.Name = "itmFrançais";
            this.itmFrançais.Click += new System.EventHandler(this.OnItmFrançaisClick);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // itmConfig
            // 
            resources.ApplyResources(this.itmConfig, "itmConfig");
            this.itmConfig.Name = "itmConfig";
            this.itmConfig.Click += new System.EventHandler(this.OnItmConfigClick);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // itmTempistichePuntata
            // 
            resources.ApplyResources(this.itmTempistichePuntata, "itmTempistichePuntata");
            this.itmTempistichePuntata.Name = "itmTempistichePuntata";
            this.itmTempistichePuntata.Click += new System.EventHandler(this.OnItmTempistichePuntataClick);
            // 
            // itmTempisticheAppretto
            // 
            resources.ApplyResources(this.itmTempisticheAppretto, "itmTempisticheAppretto");
            this.itmTempisticheAppretto.Name = "itmTempisticheAppretto";
            this.itmTempisticheAppretto.Click += new System.EventHandler(this.OnItmTempisticheApprettoClick);
            // 
            // itmTempisticheReset
            // 
            resources.ApplyResources(this.itmTempisticheReset, "itmTempisticheReset");
            this.itmTempisticheReset.Name = "itmTempisticheReset";
            this.itmTempisticheReset.Click += new System.EventHandler(this.OnItmTempisticheResetClick);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
            // 
            // itmZoom
            // 
            this.itmZoom.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itmZoomDefault,
            this.itmZoomM,
            this.itmZoomL,
            this.itmZoomXL,
            this.itmZoomXXL});
            resources.ApplyResources(this.itmZoom, "itmZoom");
            this.itmZoom.Name = "itmZoom";
            // 
            // itmZoomDefault
            // 
            this.itmZoomDefault.Name = "itmZoomDefault";
            resources.ApplyResources(this.itmZoomDefault, "itmZoomDefault");
            this.itmZoomDefault.Click += new System.EventHandler(this.OnItmZoomDefaultClick);
            // 
            // itmZoomM
            // 
            this.itmZoomM.Name = "itmZoomM";
            resources.ApplyResources(this.itmZoomM, "itmZoomM");
            this.itmZoomM.Click += new System.EventHandler(this.OnItmZoomMClick);
            // 
            // itmZoomL
            // 
            this.itmZoomL.Name = "itmZoomL";
            resources.ApplyResources(this.itmZoomL, "itmZoomL");
            this.itmZoomL.Click += new System.EventHandler(this.OnItmZoomLClick);
            // 
            // itmZoomXL
            // 
            this.itmZoomXL.Name = "itmZoomXL";
            resources.ApplyResources(this.itmZoomXL, "itmZoomXL");
            this.itmZoomXL.Click += new System.EventHandler(this.OnItmZoomXLClick);
            // 
            // itmZoomXXL
            // 
            this.itmZoomXXL.Name = "itmZoomXXL";
            resources.ApplyResources(this.itmZoomXXL, "itmZoomXXL");
            this.itmZoomXXL.Click += new System.EventHandler(this.OnItmZoomXXLClick);
            // 
            // itmStileFinestra
            // 
            this.itmStileFinestra.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itmStileFixed3D,
            this.itmStileSizable,
            this.toolStripSeparator12,
            this.itmStileDimDefault});
            resources.ApplyResources(this.itmStileFinestra, "itmStileFinestra");
            this.itmStileFinestra.Name = "itmStileFinestra";
            // 
            // itmStileFixed3D
            // 
            this.itmStileFixed3D.Name = "itmStileFixed3D";
            resources.ApplyResources(this.itmStileFixed3D, "itmStileFixed3D");
            this.itmStileFixed3D.Click += new System.EventHandler(this.OnItmStileFixed3DClick);
            // 
            // itmStileSizable
            // 
            this.itmStileSizable.Name = "itmStileSizable";
            resources.ApplyResources(this.itmStileSizable, "itmStileSizable");
            this.itmStileSizable.Click += new System.EventHandler(this.OnItmStileSizableClick);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            resources.ApplyResources(this.toolStripSeparator12, "toolStripSeparator12");
            // 
            // itmStileDimDefault
            // 
            this.itmStileDimDefault.Name = "itmStileDimDefault";
            resources.ApplyResources(this.itmStileDimDefault, "itmStileDimDefault");
            this.itmStileDimDefault.Click += new System.EventHandler(this.OnItmStileDimDefaultClick);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
            // 
            // itmFont
            // 
            this.itmFont.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itmFontControlli,
            this.itmFontSceltaQuantita,
            this.itmFontRisultati,
            this.itmFontMenu,
            this.toolStripSeparator10,
            this.itmFontCorrezioneBugWine,
            this.toolStripSeparator11,
            this.itmFontDefault});
            resources.ApplyResources(this.itmFont, "itmFont");
            this.itmFont.Name = "itmFont";
            // 
            // itmFontControlli
            // 
            this.itmFontControlli.Name = "itmFontControlli";
            resources.ApplyResources(this.itmFontControlli, "itmFontControlli");
            this.itmFontControlli.Click += new System.EventHandler(this.OnItmFontControlliClick);
            // 
            // itmFontSceltaQuantita
            // 
            this.itmFontSceltaQuantita.Name = "itmFontSceltaQuantita";
            resources.ApplyResources(this.itmFontSceltaQuantita, "itmFontSceltaQuantita");
            this.itmFontSceltaQuantita.Click += new System.EventHandler(this.OnItmFontSceltaQuantitaClick);
            // 
            // itmFontRisultati
            // 
            this.itmFontRisultati.Name = "itmFontRisultati";
            resources.ApplyResources(this.itmFontRisultati, "itmFontRisultati");
            this.itmFontRisultati.Click += new System.EventHandler(this.OnItmFontRisultatiClick);
            // 
            // itmFontMenu
            // 
            this.itmFontMenu.Name = "itmFontMenu";
            resources.ApplyResources(this.itmFontMenu, "itmFontMenu");
            this.itmFontMenu.Click += new System.EventHandler(this.OnItmFontMenuClick);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            resources.ApplyResources(this.toolStripSeparator10, "toolStripSeparator10");
            // 
            // itmFontCorrezioneBugWine
            // 
            this.itmFontCorrezioneBugWine.Name = "itmFontCorrezioneBugWine";
            resources.ApplyResources(this.itmFontCorrezioneBugWine, "itmFontCorrezioneBugWine");
            this.itmFontCorrezioneBugWine.Click += new System.EventHandler(this.OnItmFontCorrezioneBugWineClick);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            resources.ApplyResources(this.toolStripSeparator11, "toolStripSeparator11");
            // 
            // itmFontDefault
            // 
            this.itmFontDefault.Name = "itmFontDefault";
            resources.ApplyResources(this.itmFontDefault, "itmFontDefault");
            this.itmFontDefault.Click += new System.EventHandler(this.OnItmFontDefaultClick);
            // 
            // mnuImportExport
            // 
            this.mnuImportExport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itmExportRisultati,
            this.itmExportRicetta,
            this.toolStripSeparator5,
            this.itmAnteprimaEmail,
            this.toolStripSeparator6,
            this.itmImportRicetta});
            this.mnuImportExport.Name = "mnuImportExport";
            resources.ApplyResources(this.mnuImportExport, "mnuImportExport");
            // 
            // itmExportRisultati
            // 
            this.itmExportRisultati.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itmRisultCopiaTesto,
            this.itmRisultCopiaHtml,
            this.itmResultScreenshot});
            resources.ApplyResources(this.itmExportRisultati, "itmExportRisultati");
            this.itmExportRisultati.Name = "itmExportRisultati";
            // 
            // itmRisultCopiaTesto
            // 
            this.itmRisultCopiaTesto.Name = "itmRisultCopiaTesto";
            resources.ApplyResources(this.itmRisultCopiaTesto, "itmRisultCopiaTesto");
            this.itmRisultCopiaTesto.Click += new System.EventHandler(this.OnItmRisultCopiaTestoClick);
            // 
            // itmRisultCopiaHtml
            // 
            this.itmRisultCopiaHtml.Name = "itmRisultCopiaHtml";
            resources.ApplyResources(this.itmRisultCopiaHtml, "itmRisultCopiaHtml");
            this.itmRisultCopiaHtml.Click += new System.EventHandler(this.OnItmRisultCopiaHtmlClick);
            // 
            // itmResultScreenshot
            // 
            this.itmResultScreenshot.Name = "itmResultScreenshot";
            resources.ApplyResources(this.itmResultScreenshot, "itmResultScreenshot");
            this.itmResultScreenshot.Click += new System.EventHandler(this.OnItmResultScreenshotClick);
            // 
            // itmExportRicetta
            // 
            this.itmExportRicetta.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itmRicettaCopiaInXml});
            resources.ApplyResources(this.itmExportRicetta, "itmExportRicetta");
            this.itmExportRicetta.Name = "itmExportRicetta";
            // 
            // itmRicettaCopiaInXml
            // 
            this.itmRicettaCopiaInXml.Name = "itmRicettaCopiaInXml";
            resources.ApplyResources(this.itmRicettaCopiaInXml, "itmRicettaCopiaInXml");
            this.itmRicettaCopiaInXml.Click += new System.EventHandler(this.OnItmRicettaCopiaXmlClick);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // itmAnteprimaEmail
            // 
            resources.ApplyResources(this.itmAnteprimaEmail, "itmAnteprimaEmail");
            this.itmAnteprimaEmail.Name = "itmAnteprimaEmail";
            this.itmAnteprimaEmail.Click += new System.EventHandler(this.OnItmAnteprimaEmailClick);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // itmImportRicetta
            // 
            this.itmImportRicetta.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itmRicettaCollaInXml});
            resources.ApplyResources(this.itmImportRicetta, "itmImportRicetta");
            this.itmImportRicetta.Name = "itmImportRicetta";
            // 
            // itmRicettaCollaInXml
            // 
            this.itmRicettaCollaInXml.Name = "itmRicettaCollaInXml";
            resources.ApplyResources(this.itmRicettaCollaInXml, "itmRicettaCollaInXml");
            this.itmRicettaCollaInXml.Click += new System.EventHandler(this.OnItmRicettaCollaXmlClick);
            // 
            // mnuHelp
            // 
            this.mnuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itmHelp,
            this.toolStripSeparator1,
            this.itmInfo,
            this.toolStripSeparator7,
            this.itmAggiornamenti});
            this.mnuHelp.Name = "mnuHelp";
            resources.ApplyResources(this.mnuHelp, "mnuHelp");
            // 
            // itmHelp
            // 
            resources.ApplyResources(this.itmHelp, "itmHelp");
            this.itmHelp.Name = "itmHelp";
            this.itmHelp.Click += new System.EventHandler(this.OnItmHelpClick);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // itmInfo
            // 
            resources.ApplyResources(this.itmInfo, "itmInfo");
            this.itmInfo.Name = "itmInfo";
            this.itmInfo.Click += new System.EventHandler(this.OnItmInfoClick);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            // 
            // itmAggiornamenti
            // 
            resources.ApplyResources(this.itmAggiornamenti, "itmAggiornamenti");
            this.itmAggiornamenti.Name = "itmAggiornamenti";
            this.itmAggiornamenti.Click += new System.EventHandler(this.OnItmControllaAggiornamentiClick);
            // 
            // btnSendMail
            // 
            resources.ApplyResources(this.btnSendMail, "btnSendMail");
            this.btnSendMail.Name = "btnSendMail";
            this.btnSendMail.UseVisualStyleBackColor = true;
            this.btnSendMail.Click += new System.EventHandler(this.OnBtnSendMailClick);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.pgeNote);
            this.tabControl1.Controls.Add(this.pgeConsiglio);
            this.tabControl1.Controls.Add(this.pgePanielli);
            this.tabControl1.Controls.Add(this.pgeMixFarine);
            this.tabControl1.Controls.Add(this.pgeMixAcque);
            this.tabControl1.Controls.Add(this.pgeTemperature);
            this.tabControl1.Controls.Add(this.pgeConversioni);
            this.tabControl1.Controls.Add(this.pgePreimpasto);
            this.tabControl1.Controls.Add(this.pgePdr);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // pgeNote
            // 
            this.pgeNote.BackColor = System.Drawing.SystemColors.Control;
            this.pgeNote.Controls.Add(this.txtNote);
            resources.ApplyResources(this.pgeNote, "pgeNote");
            this.pgeNote.Name = "pgeNote";
            // 
            // pgeConsiglio
            // 
            this.pgeConsiglio.BackColor = System.Drawing.SystemColors.Control;
            this.pgeConsiglio.Controls.Add(this.grbConsiglioOre);
            this.pgeConsiglio.Controls.Add(this.txtProtFarina);
            this.pgeConsiglio.Controls.Add(this.txtWFarina);
            this.pgeConsiglio.Controls.Add(this.label9);
            this.pgeConsiglio.Controls.Add(this.label14);
            resources.ApplyResources(this.pgeConsiglio, "pgeConsiglio");
            this.pgeConsiglio.Name = "pgeConsiglio";
            // 
            // grbConsiglioOre
            // 
            this.grbConsiglioOre.Controls.Add(this.label20);
            this.grbConsiglioOre.Controls.Add(this.txtConsiglioOre);
            resources.ApplyResources(this.grbConsiglioOre, "grbConsiglioOre");
            this.grbConsiglioOre.Name = "grbConsiglioOre";
            this.grbConsiglioOre.TabStop = false;
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // txtConsiglioOre
            // 
            this.txtConsiglioOre.BackColor = System.Drawing.SystemColors.Control;
            this.txtConsiglioOre.ForeColor = System.Drawing.Color.Blue;
            resources.ApplyResources(this.txtConsiglioOre, "txtConsiglioOre");
            this.txtConsiglioOre.Name = "txtConsiglioOre";
            this.txtConsiglioOre.ReadOnly = true;
            // 
            // txtProtFarina
            // 
            resources.ApplyResources(this.txtProtFarina, "txtProtFarina");
            this.txtProtFarina.Name = "txtProtFarina";
            this.txtProtFarina.TextChanged += new System.EventHandler(this.OnTxtProtFarinaTextChanged);
            this.txtProtFarina.Leave += new System.EventHandler(this.OnTxtProtFarinaLeave);
            // 
            // txtWFarina
            // 
            resources.ApplyResources(this.txtWFarina, "txtWFarina");
            this.txtWFarina.Name = "txtWFarina";
            this.txtWFarina.TextChanged += new System.EventHandler(this.OnTxtWFarinaTextChanged);
            this.txtWFarina.Leave += new System.EventHandler(this.OnTxtWFarinaLeave);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // pgePanielli
            // 
            this.pgePanielli.BackColor = System.Drawing.SystemColors.Control;
            this.pgePanielli.Controls.Add(this.btnTeglia3);
            this.pgePanielli.Controls.Add(this.btnTeglia2);
            this.pgePanielli.Controls.Add(this.btnTeglia1);
            this.pgePanielli.Controls.Add(this.txtPesoPaniello3);
            this.pgePanielli.Controls.Add(this.txtNumeroPanielli3);
            this.pgePanielli.Controls.Add(this.txtPesoPaniello2);
            this.pgePanielli.Controls.Add(this.txtNumeroPanielli2);
            this.pgePanielli.Controls.Add(this.label48);
            this.pgePanielli.Controls.Add(this.label49);
            this.pgePanielli.Controls.Add(this.txtPesoPaniello1);
            this.pgePanielli.Controls.Add(this.txtNumeroPanielli1);
            resources.ApplyResources(this.pgePanielli, "pgePanielli");
            this.pgePanielli.Name = "pgePanielli";
            // 
            // btnTeglia3
            // 
            resources.ApplyResources(this.btnTeglia3, "btnTeglia3");
            this.btnTeglia3.Name = "btnTeglia3";
            this.btnTeglia3.UseVisualStyleBackColor = true;
            this.btnTeglia3.Click += new System.EventHandler(this.OnBtnTeglia3Click);
            // 
            // btnTeglia2
            // 
            resources.ApplyResources(this.btnTeglia2, "btnTeglia2");
            this.btnTeglia2.Name = "btnTeglia2";
            this.btnTeglia2.UseVisualStyleBackColor = true;
            this.btnTeglia2.Click += new System.EventHandler(this.OnBtnTeglia2Click);
            // 
            // btnTeglia1
            // 
            resources.ApplyResources(this.btnTeglia1, "btnTeglia1");
            this.btnTeglia1.Name = "btnTeglia1";
            this.btnTeglia1.UseVisualStyleBackColor = true;
            this.btnTeglia1.Click += new System.EventHandler(this.OnBtnTeglia1Click);
            // 
            // txtPesoPaniello3
            // 
            resources.ApplyResources(this.txtPesoPaniello3, "txtPesoPaniello3");
            this.txtPesoPaniello3.Name = "txtPesoPaniello3";
            this.txtPesoPaniello3.TextChanged += new System.EventHandler(this.OnTxtPesoPaniello3TextChanged);
            this.txtPesoPaniello3.Leave += new System.EventHandler(this.OnTxtPesoPaniello3Leave);
            // 
            // txtNumeroPanielli3
            // 
            resources.ApplyResources(this.txtNumeroPanielli3, "txtNumeroPanielli3");
            this.txtNumeroPanielli3.Name = "txtNumeroPanielli3";
            this.txtNumeroPanielli3.TextChanged += new System.EventHandler(this.OnTxtNumeroPanielli3TextChanged);
            this.txtNumeroPanielli3.Leave += new System.EventHandler(this.OnTxtNumeroPanielli3Leave);
            // 
            // txtPesoPaniello2
            // 
            resources.ApplyResources(this.txtPesoPaniello2, "txtPesoPaniello2");
            this.txtPesoPaniello2.Name = "txtPesoPaniello2";
            this.txtPesoPaniello2.TextChanged += new System.EventHandler(this.OnTxtPesoPaniello2TextChanged);
            this.txtPesoPaniello2.Leave += new System.EventHandler(this.OnTxtPesoPaniello2Leave);
            // 
            // txtNumeroPanielli2
            // 
            resources.ApplyResources(this.txtNumeroPanielli2, "txtNumeroPanielli2");
            this.txtNumeroPanielli2.Name = "txtNumeroPanielli2";
            this.txtNumeroPanielli2.TextChanged += new System.EventHandler(this.OnTxtNumeroPanielli2TextChanged);
            this.txtNumeroPanielli2.Leave += new System.EventHandler(this.OnTxtNumeroPanielli2Leave);
            // 
            // label48
            // 
            resources.ApplyResources(this.label48, "label48");
            this.label48.Name = "label48";
            // 
            // label49
            // 
            resources.ApplyResources(this.label49, "label49");
            this.label49.Name = "label49";
            // 
            // txtPesoPaniello1
            // 
            resources.ApplyResources(this.txtPesoPaniello1, "txtPesoPaniello1");
            this.txtPesoPaniello1.Name = "txtPesoPaniello1";
            this.txtPesoPaniello1.TextChanged += new System.EventHandler(this.OnTxtPesoPaniello1TextChanged);
            this.txtPesoPaniello1.Leave += new System.EventHandler(this.OnTxtPesoPaniello1Leave);
            // 
            // txtNumeroPanielli1
            // 
            resources.ApplyResources(this.txtNumeroPanielli1, "txtNumeroPanielli1");
            this.txtNumeroPanielli1.Name = "txtNumeroPanielli1";
            this.txtNumeroPanielli1.TextChanged += new System.EventHandler(this.OnTxtNumeroPanielli1TextChanged);
            this.txtNumeroPanielli1.Leave += new System.EventHandler(this.OnTxtNumeroPanielli1Leave);
            // 
            // pgeMixFarine
            // 
            this.pgeMixFarine.BackColor = System.Drawing.SystemColors.Control;
            this.pgeMixFarine.Controls.Add(this.grbMixFarine);
            this.pgeMixFarine.Controls.Add(this.txtFarina3_w);
            this.pgeMixFarine.Controls.Add(this.txtFarina2_w);
            this.pgeMixFarine.Controls.Add(this.txtFarina1_w);
            this.pgeMixFarine.Controls.Add(this.nudFarina3);
            this.pgeMixFarine.Controls.Add(this.nudFarina2);
            this.pgeMixFarine.Controls.Add(this.nudFarina1);
            this.pgeMixFarine.Controls.Add(this.label19);
            this.pgeMixFarine.Controls.Add(this.txtFarina3_peso);
            this.pgeMixFarine.Controls.Add(this.label17);
            this.pgeMixFarine.Controls.Add(this.txtFarina2_peso);
            this.pgeMixFarine.Controls.Add(this.label16);
            this.pgeMixFarine.Controls.Add(this.txtFarina1_peso);
            this.pgeMixFarine.Controls.Add(this.label15);
            resources.ApplyResources(this.pgeMixFarine, "pgeMixFarine");
            this.pgeMixFarine.Name = "pgeMixFarine";
            // 
            // grbMixFarine
            // 
            this.grbMixFarine.Controls.Add(this.txtWMixFarine);
            resources.ApplyResources(this.grbMixFarine, "grbMixFarine");
            this.grbMixFarine.Name = "grbMixFarine";
            this.grbMixFarine.TabStop = false;
            // 
            // txtWMixFarine
            // 
            this.txtWMixFarine.BackColor = System.Drawing.SystemColors.Control;
            this.txtWMixFarine.ForeColor = System.Drawing.Color.Blue;
            resources.ApplyResources(this.txtWMixFarine, "txtWMixFarine");
            this.txtWMixFarine.Name = "txtWMixFarine";
            this.txtWMixFarine.ReadOnly = true;
            // 
            // txtFarina3_w
            // 
            resources.ApplyResources(this.txtFarina3_w, "txtFarina3_w");
            this.txtFarina3_w.Name = "txtFarina3_w";
            this.txtFarina3_w.TextChanged += new System.EventHandler(this.OnTxtFarina3_wTextChanged);
            this.txtFarina3_w.Leave += new System.EventHandler(this.OnTxtFarina3_wLeave);
            // 
            // txtFarina2_w
            // 
            resources.ApplyResources(this.txtFarina2_w, "txtFarina2_w");
            this.txtFarina2_w.Name = "txtFarina2_w";
            this.txtFarina2_w.TextChanged += new System.EventHandler(this.OnTxtFarina2_wTextChanged);
            this.txtFarina2_w.Leave += new System.EventHandler(this.OnTxtFarina2_wLeave);
            // 
            // txtFarina1_w
            // 
            resources.ApplyResources(this.txtFarina1_w, "txtFarina1_w");
            this.txtFarina1_w.Name = "txtFarina1_w";
            this.txtFarina1_w.TextChanged += new System.EventHandler(this.OnTxtFarina1_wTextChanged);
            this.txtFarina1_w.Leave += new System.EventHandler(this.OnTxtFarina1_wLeave);
            // 
            // nudFarina3
            // 
            resources.ApplyResources(this.nudFarina3, "nudFarina3");
            this.nudFarina3.Name = "nudFarina3";
            this.nudFarina3.ReadOnly = true;
            this.nudFarina3.ValueChanged += new System.EventHandler(this.OnNudFarina3ValueChanged);
            // 
            // nudFarina2
            // 
            resources.ApplyResources(this.nudFarina2, "nudFarina2");
            this.nudFarina2.Name = "nudFarina2";
            this.nudFarina2.ReadOnly = true;
            this.nudFarina2.ValueChanged += new System.EventHandler(this.OnNudFarina2ValueChanged);
            // 
            // nudFarina1
            // 
            resources.ApplyResources(this.nudFarina1, "nudFarina1");
            this.nudFarina1.Name = "nudFarina1";
            this.nudFarina1.ReadOnly = true;
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // txtFarina3_peso
            // 
            resources.ApplyResources(this.txtFarina3_peso, "txtFarina3_peso");
            this.txtFarina3_peso.Name = "txtFarina3_peso";
            this.txtFarina3_peso.ReadOnly = true;
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // txtFarina2_peso
            // 
            resources.ApplyResources(this.txtFarina2_peso, "txtFarina2_peso");
            this.txtFarina2_peso.Name = "txtFarina2_peso";
            this.txtFarina2_peso.ReadOnly = true;
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // txtFarina1_peso
            // 
            resources.ApplyResources(this.txtFarina1_peso, "txtFarina1_peso");
            this.txtFarina1_peso.Name = "txtFarina1_peso";
            this.txtFarina1_peso.ReadOnly = true;
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // pgeMixAcque
            // 
            this.pgeMixAcque.BackColor = System.Drawing.SystemColors.Control;
            this.pgeMixAcque.Controls.Add(this.txtAcqua2_nome);
            this.pgeMixAcque.Controls.Add(this.txtAcqua1_nome);
            this.pgeMixAcque.Controls.Add(this.label41);
            this.pgeMixAcque.Controls.Add(this.label39);
            this.pgeMixAcque.Controls.Add(this.txtAcqua2_Mg);
            this.pgeMixAcque.Controls.Add(this.txtAcqua1_Mg);
            this.pgeMixAcque.Controls.Add(this.label38);
            this.pgeMixAcque.Controls.Add(this.label31);
            this.pgeMixAcque.Controls.Add(this.grbMixAcqua);
            this.pgeMixAcque.Controls.Add(this.txtAcqua2_Ca);
            this.pgeMixAcque.Controls.Add(this.txtAcqua1_Ca);
            this.pgeMixAcque.Controls.Add(this.nudAcqua2);
            this.pgeMixAcque.Controls.Add(this.nudAcqua1);
            this.pgeMixAcque.Controls.Add(this.txtAcqua2_peso);
            this.pgeMixAcque.Controls.Add(this.label2);
            this.pgeMixAcque.Controls.Add(this.txtAcqua1_peso);
            this.pgeMixAcque.Controls.Add(this.label30);
            resources.ApplyResources(this.pgeMixAcque, "pgeMixAcque");
            this.pgeMixAcque.Name = "pgeMixAcque";
            // 
            // txtAcqua2_nome
            // 
            resources.ApplyResources(this.txtAcqua2_nome, "txtAcqua2_nome");
            this.txtAcqua2_nome.Name = "txtAcqua2_nome";
            // 
            // txtAcqua1_nome
            // 
            resources.ApplyResources(this.txtAcqua1_nome, "txtAcqua1_nome");
            this.txtAcqua1_nome.Name = "txtAcqua1_nome";
            // 
            // label41
            // 
            resources.ApplyResources(this.label41, "label41");
            this.label41.Name = "label41";
            // 
            // label39
            // 
            resources.ApplyResources(this.label39, "label39");
            this.label39.Name = "label39";
            // 
            // txtAcqua2_Mg
            // 
            resources.ApplyResources(this.txtAcqua2_Mg, "txtAcqua2_Mg");
            this.txtAcqua2_Mg.Name = "txtAcqua2_Mg";
            this.txtAcqua2_Mg.TextChanged += new System.EventHandler(this.OnTxtAcqua2_MgTextChanged);
            this.txtAcqua2_Mg.Leave += new System.EventHandler(this.OnTxtAcqua2_MgLeave);
            // 
            // txtAcqua1_Mg
            // 
            resources.ApplyResources(this.txtAcqua1_Mg, "txtAcqua1_Mg");
            this.txtAcqua1_Mg.Name = "txtAcqua1_Mg";
            this.txtAcqua1_Mg.TextChanged += new System.EventHandler(this.OnTxtAcqua1_MgTextChanged);
            this.txtAcqua1_Mg.Leave += new System.EventHandler(this.OnTxtAcqua1_MgLeave);
            // 
            // label38
            // 
            resources.ApplyResources(this.label38, "label38");
            this.label38.Name = "label38";
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.label31.Name = "label31";
            // 
            // grbMixAcqua
            // 
            this.grbMixAcqua.Controls.Add(this.label40);
            this.grbMixAcqua.Controls.Add(this.txtfMixAcque);
            resources.ApplyResources(this.grbMixAcqua, "grbMixAcqua");
            this.grbMixAcqua.Name = "grbMixAcqua";
            this.grbMixAcqua.TabStop = false;
            // 
            // label40
            // 
            resources.ApplyResources(this.label40, "label40");
            this.label40.Name = "label40";
            // 
            // txtfMixAcque
            // 
            this.txtfMixAcque.BackColor = System.Drawing.SystemColors.Control;
            this.txtfMixAcque.ForeColor = System.Drawing.Color.Blue;
            resources.ApplyResources(this.txtfMixAcque, "txtfMixAcque");
            this.txtfMixAcque.Name = "txtfMixAcque";
            this.txtfMixAcque.ReadOnly = true;
            // 
            // txtAcqua2_Ca
            // 
            resources.ApplyResources(this.txtAcqua2_Ca, "txtAcqua2_Ca");
            this.txtAcqua2_Ca.Name = "txtAcqua2_Ca";
            this.txtAcqua2_Ca.TextChanged += new System.EventHandler(this.OnTxtAcqua2_CaTextChanged);
            this.txtAcqua2_Ca.Leave += new System.EventHandler(this.OnTxtAcqua2_CaLeave);
            // 
            // txtAcqua1_Ca
            // 
            resources.ApplyResources(this.txtAcqua1_Ca, "txtAcqua1_Ca");
            this.txtAcqua1_Ca.Name = "txtAcqua1_Ca";
            this.txtAcqua1_Ca.TextChanged += new System.EventHandler(this.OnTxtAcqua1_CaTextChanged);
            this.txtAcqua1_Ca.Leave += new System.EventHandler(this.OnTxtAcqua1_CaLeave);
            // 
            // nudAcqua2
            // 
            resources.ApplyResources(this.nudAcqua2, "nudAcqua2");
            this.nudAcqua2.Name = "nudAcqua2";
            this.nudAcqua2.ReadOnly = true;
            this.nudAcqua2.ValueChanged += new System.EventHandler(this.OnNudAcqua2ValueChanged);
            // 
            // nudAcqua1
            // 
            resources.ApplyResources(this.nudAcqua1, "nudAcqua1");
            this.nudAcqua1.Name = "nudAcqua1";
            this.nudAcqua1.ReadOnly = true;
            // 
            // txtAcqua2_peso
            // 
            resources.ApplyResources(this.txtAcqua2_peso, "txtAcqua2_peso");
            this.txtAcqua2_peso.Name = "txtAcqua2_peso";
            this.txtAcqua2_peso.ReadOnly = true;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // txtAcqua1_peso
            // 
            resources.ApplyResources(this.txtAcqua1_peso, "txtAcqua1_peso");
            this.txtAcqua1_peso.Name = "txtAcqua1_peso";
            this.txtAcqua1_peso.ReadOnly = true;
            // 
            // label30
            // 
            resources.ApplyResources(this.label30, "label30");
            this.label30.Name = "label30";
            // 
            // pgeTemperature
            // 
            this.pgeTemperature.BackColor = System.Drawing.SystemColors.Control;
            this.pgeTemperature.Controls.Add(this.label28);
            this.pgeTemperature.Controls.Add(this.label18);
            this.pgeTemperature.Controls.Add(this.txtTempAppretto);
            this.pgeTemperature.Controls.Add(this.txtTempPuntata);
            this.pgeTemperature.Controls.Add(this.label21);
            this.pgeTemperature.Controls.Add(this.label27);
            resources.ApplyResources(this.pgeTemperature, "pgeTemperature");
            this.pgeTemperature.Name = "pgeTemperature";
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.Name = "label28";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // txtTempAppretto
            // 
            resources.ApplyResources(this.txtTempAppretto, "txtTempAppretto");
            this.txtTempAppretto.Name = "txtTempAppretto";
            this.txtTempAppretto.TextChanged += new System.EventHandler(this.OnTxtTempApprettoTextChanged);
            this.txtTempAppretto.Leave += new System.EventHandler(this.OnTxtTempApprettoLeave);
            // 
            // txtTempPuntata
            // 
            resources.ApplyResources(this.txtTempPuntata, "txtTempPuntata");
            this.txtTempPuntata.Name = "txtTempPuntata";
            this.txtTempPuntata.TextChanged += new System.EventHandler(this.OnTxtTempPuntataTextChanged);
            this.txtTempPuntata.Leave += new System.EventHandler(this.OnTxtTempPuntataLeave);
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            // 
            // pgeConversioni
            // 
            this.pgeConversioni.BackColor = System.Drawing.SystemColors.Control;
            this.pgeConversioni.Controls.Add(this.groupBox1);
            this.pgeConversioni.Controls.Add(this.rbtnJapi2);
            this.pgeConversioni.Controls.Add(this.rbtnJapi1);
            this.pgeConversioni.Controls.Add(this.rbtnPresetLievito);
            this.pgeConversioni.Controls.Add(this.cbLievPreset);
            this.pgeConversioni.Controls.Add(this.label35);
            this.pgeConversioni.Controls.Add(this.txtGrassiFarinaGram);
            this.pgeConversioni.Controls.Add(this.label36);
            this.pgeConversioni.Controls.Add(this.txtGrassiFarinaPercent);
            this.pgeConversioni.Controls.Add(this.label37);
            this.pgeConversioni.Controls.Add(this.txtSaleFarinaGram);
            this.pgeConversioni.Controls.Add(this.label33);
            this.pgeConversioni.Controls.Add(this.txtSaleFarinaPercent);
            this.pgeConversioni.Controls.Add(this.lblUniteLievConver);
            this.pgeConversioni.Controls.Add(this.txtLievFarinAcquaGram);
            this.pgeConversioni.Controls.Add(this.txtLievFarinAcquaPercent);
            this.pgeConversioni.Controls.Add(this.label29);
            resources.ApplyResources(this.pgeConversioni, "pgeConversioni");
            this.pgeConversioni.Name = "pgeConversioni";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbtnLdbS);
            this.groupBox1.Controls.Add(this.rbtnLdbF);
            this.groupBox1.Controls.Add(this.txtRapportoFS);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // rbtnLdbS
            // 
            resources.ApplyResources(this.rbtnLdbS, "rbtnLdbS");
            this.rbtnLdbS.Name = "rbtnLdbS";
            this.rbtnLdbS.TabStop = true;
            this.rbtnLdbS.UseVisualStyleBackColor = true;
            this.rbtnLdbS.CheckedChanged += new System.EventHandler(this.OnRbtnLdbSCheckedChanged);
            // 
            // rbtnLdbF
            // 
            resources.ApplyResources(this.rbtnLdbF, "rbtnLdbF");
            this.rbtnLdbF.Name = "rbtnLdbF";
            this.rbtnLdbF.TabStop = true;
            this.rbtnLdbF.UseVisualStyleBackColor = true;
            this.rbtnLdbF.CheckedChanged += new System.EventHandler(this.OnRbtnLdbFCheckedChanged);
            // 
            // txtRapportoFS
            // 
            resources.ApplyResources(this.txtRapportoFS, "txtRapportoFS");
            this.txtRapportoFS.Name = "txtRapportoFS";
            this.txtRapportoFS.TextChanged += new System.EventHandler(this.OnTxtRapportoFSTextChanged);
            this.txtRapportoFS.Leave += new System.EventHandler(this.OnTxtRapportoFSLeave);
            // 
            // rbtnJapi2
            // 
            resources.ApplyResources(this.rbtnJapi2, "rbtnJapi2");
            this.rbtnJapi2.Name = "rbtnJapi2";
            this.rbtnJapi2.TabStop = true;
            this.rbtnJapi2.UseVisualStyleBackColor = true;
            this.rbtnJapi2.CheckedChanged += new System.EventHandler(this.OnRbtnJapi2CheckedChanged);
            // 
            // rbtnJapi1
            // 
            resources.ApplyResources(this.rbtnJapi1, "rbtnJapi1");
            this.rbtnJapi1.Name = "rbtnJapi1";
            this.rbtnJapi1.TabStop = true;
            this.rbtnJapi1.UseVisualStyleBackColor = true;
            this.rbtnJapi1.CheckedChanged += new System.EventHandler(this.OnRbtnJapi1CheckedChanged);
            // 
            // rbtnPresetLievito
            // 
            resources.ApplyResources(this.rbtnPresetLievito, "rbtnPresetLievito");
            this.rbtnPresetLievito.Name = "rbtnPresetLievito";
            this.rbtnPresetLievito.TabStop = true;
            this.rbtnPresetLievito.UseVisualStyleBackColor = true;
            this.rbtnPresetLievito.CheckedChanged += new System.EventHandler(this.OnRbtnPresetLievitoCheckedChanged);
            // 
            // cbLievPreset
            // 
            this.cbLievPreset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLievPreset.FormattingEnabled = true;
            this.cbLievPreset.Items.AddRange(new object[] {
            resources.GetString("cbLievPreset.Items"),
            resources.GetString("cbLievPreset.Items1")});
            resources.ApplyResources(this.cbLievPreset, "cbLievPreset");
            this.cbLievPreset.Name = "cbLievPreset";
            this.cbLievPreset.SelectedIndexChanged += new System.EventHandler(this.OnCbLievPresetSelectedIndexChanged);
            // 
            // label35
            // 
            resources.ApplyResources(this.label35, "label35");
            this.label35.Name = "label35";
            // 
            // txtGrassiFarinaGram
            // 
            resources.ApplyResources(this.txtGrassiFarinaGram, "txtGrassiFarinaGram");
            this.txtGrassiFarinaGram.Name = "txtGrassiFarinaGram";
            this.txtGrassiFarinaGram.TextChanged += new System.EventHandler(this.OnTxtGrassiFarinaGramTextChanged);
            this.txtGrassiFarinaGram.Leave += new System.EventHandler(this.OnTxtGrassiFarinaGramLeave);
            // 
            // label36
            // 
            resources.ApplyResources(this.label36, "label36");
            this.label36.Name = "label36";
            // 
            // txtGrassiFarinaPercent
            // 
            resources.ApplyResources(this.txtGrassiFarinaPercent, "txtGrassiFarinaPercent");
            this.txtGrassiFarinaPercent.Name = "txtGrassiFarinaPercent";
            this.txtGrassiFarinaPercent.TextChanged += new System.EventHandler(this.OnTxtGrassiFarinaPercentTextChanged);
            this.txtGrassiFarinaPercent.Leave += new System.EventHandler(this.OnTxtGrassiFarinaPercentLeave);
            // 
            // label37
            // 
            resources.ApplyResources(this.label37, "label37");
            this.label37.Name = "label37";
            // 
            // txtSaleFarinaGram
            // 
            resources.ApplyResources(this.txtSaleFarinaGram, "txtSaleFarinaGram");
            this.txtSaleFarinaGram.Name = "txtSaleFarinaGram";
            this.txtSaleFarinaGram.TextChanged += new System.EventHandler(this.OnTxtSaleFarinaGramTextChanged);
            this.txtSaleFarinaGram.Leave += new System.EventHandler(this.OnTxtSaleFarinaGramLeave);
            // 
            // label33
            // 
            resources.ApplyResources(this.label33, "label33");
            this.label33.Name = "label33";
            // 
            // txtSaleFarinaPercent
            // 
            resources.ApplyResources(this.txtSaleFarinaPercent, "txtSaleFarinaPercent");
            this.txtSaleFarinaPercent.Name = "txtSaleFarinaPercent";
            this.txtSaleFarinaPercent.TextChanged += new System.EventHandler(this.OnTxtSaleFarinaPercentTextChanged);
            this.txtSaleFarinaPercent.Leave += new System.EventHandler(this.OnTxtSaleFarinaPercentLeave);
            // 
            // lblUniteLievConver
            // 
            resources.ApplyResources(this.lblUniteLievConver, "lblUniteLievConver");
            this.lblUniteLievConver.Name = "lblUniteLievConver";
            // 
            // txtLievFarinAcquaGram
            // 
            resources.ApplyResources(this.txtLievFarinAcquaGram, "txtLievFarinAcquaGram");
            this.txtLievFarinAcquaGram.Name = "txtLievFarinAcquaGram";
            this.txtLievFarinAcquaGram.TextChanged += new System.EventHandler(this.OnTxtLievFarinAcquaGramTextChanged);
            this.txtLievFarinAcquaGram.Leave += new System.EventHandler(this.OnTxtLievFarinAcquaGramLeave);
            // 
            // txtLievFarinAcquaPercent
            // 
            resources.ApplyResources(this.txtLievFarinAcquaPercent, "txtLievFarinAcquaPercent");
            this.txtLievFarinAcquaPercent.Name = "txtLievFarinAcquaPercent";
            this.txtLievFarinAcquaPercent.TextChanged += new System.EventHandler(this.OnTxtLievFarinAcquaPercentTextChanged);
            this.txtLievFarinAcquaPercent.Leave += new System.EventHandler(this.OnTxtLievFarinAcquaPercentLeave);
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.label29.Name = "label29";
            // 
            // pgePreimpasto
            // 
            this.pgePreimpasto.BackColor = System.Drawing.SystemColors.Control;
            this.pgePreimpasto.Controls.Add(this.btnPreimpPresetLdb);
            this.pgePreimpasto.Controls.Add(this.rbtnPreimpPoolish);
            this.pgePreimpasto.Controls.Add(this.lblPreimpPcSale);
            this.pgePreimpasto.Controls.Add(this.label32);
            this.pgePreimpasto.Controls.Add(this.txtPreimpSale);
            this.pgePreimpasto.Controls.Add(this.label55);
            this.pgePreimpasto.Controls.Add(this.lblPreimpPcAcqua);
            this.pgePreimpasto.Controls.Add(this.lblPreimpPcFarina);
            this.pgePreimpasto.Controls.Add(this.label52);
            this.pgePreimpasto.Controls.Add(this.txtPreimpAcqua);
            this.pgePreimpasto.Controls.Add(this.label53);
            this.pgePreimpasto.Controls.Add(this.label54);
            this.pgePreimpasto.Controls.Add(this.txtPreimpFarina);
            this.pgePreimpasto.Controls.Add(this.txtPreimpOre);
            this.pgePreimpasto.Controls.Add(this.rbtnPreimpBiga);
            this.pgePreimpasto.Controls.Add(this.rbtnPreimpAutolisi);
            resources.ApplyResources(this.pgePreimpasto, "pgePreimpasto");
            this.pgePreimpasto.Name = "pgePreimpasto";
            // 
            // btnPreimpPresetLdb
            // 
            resources.ApplyResources(this.btnPreimpPresetLdb, "btnPreimpPresetLdb");
            this.btnPreimpPresetLdb.Name = "btnPreimpPresetLdb";
            this.btnPreimpPresetLdb.UseVisualStyleBackColor = true;
            this.btnPreimpPresetLdb.Click += new System.EventHandler(this.OnBtnPreimpPresetLdbClick);
            // 
            // rbtnPreimpPoolish
            // 
            resources.ApplyResources(this.rbtnPreimpPoolish, "rbtnPreimpPoolish");
            this.rbtnPreimpPoolish.Name = "rbtnPreimpPoolish";
            this.rbtnPreimpPoolish.TabStop = true;
            this.rbtnPreimpPoolish.UseVisualStyleBackColor = true;
            this.rbtnPreimpPoolish.CheckedChanged += new System.EventHandler(this.OnRbtnPreimpPoolishCheckedChanged);
            // 
            // lblPreimpPcSale
            // 
            resources.ApplyResources(this.lblPreimpPcSale, "lblPreimpPcSale");
            this.lblPreimpPcSale.Name = "lblPreimpPcSale";
            // 
            // label32
            // 
            resources.ApplyResources(this.label32, "label32");
            this.label32.Name = "label32";
            // 
            // txtPreimpSale
            // 
            resources.ApplyResources(this.txtPreimpSale, "txtPreimpSale");
            this.txtPreimpSale.Name = "txtPreimpSale";
            this.txtPreimpSale.TextChanged += new System.EventHandler(this.OnTxtPreimpSaleTextChanged);
            this.txtPreimpSale.Leave += new System.EventHandler(this.OnTxtPreimpSaleLeave);
            // 
            // label55
            // 
            resources.ApplyResources(this.label55, "label55");
            this.label55.Name = "label55";
            // 
            // lblPreimpPcAcqua
            // 
            resources.ApplyResources(this.lblPreimpPcAcqua, "lblPreimpPcAcqua");
            this.lblPreimpPcAcqua.Name = "lblPreimpPcAcqua";
            // 
            // lblPreimpPcFarina
            // 
            resources.ApplyResources(this.lblPreimpPcFarina, "lblPreimpPcFarina");
            this.lblPreimpPcFarina.Name = "lblPreimpPcFarina";
            // 
            // label52
            // 
            resources.ApplyResources(this.label52, "label52");
            this.label52.Name = "label52";
            // 
            // txtPreimpAcqua
            // 
            resources.ApplyResources(this.txtPreimpAcqua, "txtPreimpAcqua");
            this.txtPreimpAcqua.Name = "txtPreimpAcqua";
            this.txtPreimpAcqua.TextChanged += new System.EventHandler(this.OnTxtPreimpAcquaTextChanged);
            this.txtPreimpAcqua.Leave += new System.EventHandler(this.OnTxtPreimpAcquaLeave);
            // 
            // label53
            // 
            resources.ApplyResources(this.label53, "label53");
            this.label53.Name = "label53";
            // 
            // label54
            // 
            resources.ApplyResources(this.label54, "label54");
            this.label54.Name = "label54";
            // 
            // txtPreimpFarina
            // 
            resources.ApplyResources(this.txtPreimpFarina, "txtPreimpFarina");
            this.txtPreimpFarina.Name = "txtPreimpFarina";
            this.txtPreimpFarina.TextChanged += new System.EventHandler(this.OnTxtPreimpFarinaTextChanged);
            this.txtPreimpFarina.Leave += new System.EventHandler(this.OnTxtPreimpFarinaLeave);
            // 
            // txtPreimpOre
            // 
            resources.ApplyResources(this.txtPreimpOre, "txtPreimpOre");
            this.txtPreimpOre.Name = "txtPreimpOre";
            this.txtPreimpOre.TextChanged += new System.EventHandler(this.OnTxtPreimpOreTextChanged);
            this.txtPreimpOre.Leave += new System.EventHandler(this.OnTxtPreimpOreLeave);
            // 
            // rbtnPreimpBiga
            // 
            resources.ApplyResources(this.rbtnPreimpBiga, "rbtnPreimpBiga");
            this.rbtnPreimpBiga.Name = "rbtnPreimpBiga";
            this.rbtnPreimpBiga.TabStop = true;
            this.rbtnPreimpBiga.UseVisualStyleBackColor = true;
            this.rbtnPreimpBiga.CheckedChanged += new System.EventHandler(this.OnRbtnPreimpBigaCheckedChanged);
            // 
            // rbtnPreimpAutolisi
            // 
            resources.ApplyResources(this.rbtnPreimpAutolisi, "rbtnPreimpAutolisi");
            this.rbtnPreimpAutolisi.Name = "rbtnPreimpAutolisi";
            this.rbtnPreimpAutolisi.TabStop = true;
            this.rbtnPreimpAutolisi.UseVisualStyleBackColor = true;
            this.rbtnPreimpAutolisi.CheckedChanged += new System.EventHandler(this.OnRbtnPreimpAutolisiCheckedChanged);
            // 
            // pgePdr
            // 
            this.pgePdr.BackColor = System.Drawing.SystemColors.Control;
            this.pgePdr.Controls.Add(this.grbPdrCalcSur);
            this.pgePdr.Controls.Add(this.txtPdr_PcMax);
            this.pgePdr.Controls.Add(this.label44);
            this.pgePdr.Controls.Add(this.txtPdr_Peso);
            this.pgePdr.Controls.Add(this.nudPdr);
            this.pgePdr.Controls.Add(this.label42);
            this.pgePdr.Controls.Add(this.label43);
            resources.ApplyResources(this.pgePdr, "pgePdr");
            this.pgePdr.Name = "pgePdr";
            // 
            // grbPdrCalcSur
            // 
            this.grbPdrCalcSur.Controls.Add(this.rbtnPdrCalcFarinaSola);
            this.grbPdrCalcSur.Controls.Add(this.rbtnPdrCalcImpasTot);
            resources.ApplyResources(this.grbPdrCalcSur, "grbPdrCalcSur");
            this.grbPdrCalcSur.Name = "grbPdrCalcSur";
            this.grbPdrCalcSur.TabStop = false;
            // 
            // rbtnPdrCalcFarinaSola
            // 
            resources.ApplyResources(this.rbtnPdrCalcFarinaSola, "rbtnPdrCalcFarinaSola");
            this.rbtnPdrCalcFarinaSola.Name = "rbtnPdrCalcFarinaSola";
            this.rbtnPdrCalcFarinaSola.TabStop = true;
            this.rbtnPdrCalcFarinaSola.UseVisualStyleBackColor = true;
            this.rbtnPdrCalcFarinaSola.CheckedChanged += new System.EventHandler(this.OnRbtnPdrCalcFarinaSolaCheckedChanged);
            // 
            // rbtnPdrCalcImpasTot
            // 
            resources.ApplyResources(this.rbtnPdrCalcImpasTot, "rbtnPdrCalcImpasTot");
            this.rbtnPdrCalcImpasTot.Name = "rbtnPdrCalcImpasTot";
            this.rbtnPdrCalcImpasTot.TabStop = true;
            this.rbtnPdrCalcImpasTot.UseVisualStyleBackColor = true;
            this.rbtnPdrCalcImpasTot.CheckedChanged += new System.EventHandler(this.OnRbtnPdrCalcImpasTotCheckedChanged);
            // 
            // txtPdr_PcMax
            // 
            resources.ApplyResources(this.txtPdr_PcMax, "txtPdr_PcMax");
            this.txtPdr_PcMax.Name = "txtPdr_PcMax";
            this.txtPdr_PcMax.ReadOnly = true;
            // 
            // label44
            // 
            resources.ApplyResources(this.label44, "label44");
            this.label44.Name = "label44";
            // 
            // txtPdr_Peso
            // 
            resources.ApplyResources(this.txtPdr_Peso, "txtPdr_Peso");
            this.txtPdr_Peso.Name = "txtPdr_Peso";
            this.txtPdr_Peso.ReadOnly = true;
            // 
            // nudPdr
            // 
            this.nudPdr.DecimalPlaces = 1;
            this.nudPdr.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            resources.ApplyResources(this.nudPdr, "nudPdr");
            this.nudPdr.Name = "nudPdr";
            this.nudPdr.ReadOnly = true;
            this.nudPdr.ValueChanged += new System.EventHandler(this.OnNudPdrValueChanged);
            // 
            // label42
            // 
            resources.ApplyResources(this.label42, "label42");
            this.label42.Name = "label42";
            // 
            // label43
            // 
            resources.ApplyResources(this.label43, "label43");
            this.label43.Name = "label43";
            // 
            // pbxIndicator_yellow
            // 
            resources.ApplyResources(this.pbxIndicator_yellow, "pbxIndicator_yellow");
            this.pbxIndicator_yellow.Name = "pbxIndicator_yellow";
            this.pbxIndicator_yellow.TabStop = false;
            // 
            // pbxIndicator_green
            // 
            resources.ApplyResources(this.pbxIndicator_green, "pbxIndicator_green");
            this.pbxIndicator_green.Name = "pbxIndicator_green";
            this.pbxIndicator_green.TabStop = false;
            // 
            // pbxIndicator_red
            // 
            resources.ApplyResources(this.pbxIndicator_red, "pbxIndicator_red");
            this.pbxIndicator_red.Name = "pbxIndicator_red";
            this.pbxIndicator_red.TabStop = false;
            // 
            // dgvResult
            // 
            this.dgvResult.AllowUserToAddRows = false;
            this.dgvResult.AllowUserToDeleteRows = false;
            resources.ApplyResources(this.dgvResult, "dgvResult");
            this.dgvResult.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvResult.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvResult.ColumnHeadersVisible = false;
            this.dgvResult.MultiSelect = false;
            this.dgvResult.Name = "dgvResult";
            this.dgvResult.RowHeadersVisible = false;
            this.dgvResult.RowTemplate.Height = 20;
            // 
            // btnScreenshot
            // 
            resources.ApplyResources(this.btnScreenshot, "btnScreenshot");
            this.btnScreenshot.Name = "btnScreenshot";
            this.btnScreenshot.UseVisualStyleBackColor = true;
            this.btnScreenshot.Click += new System.EventHandler(this.OnBtnScreenshotClick);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.btnScreenshot);
            this.Controls.Add(this.dgvResult);
            this.Controls.Add(this.pbxIndicator_red);
            this.Controls.Add(this.pbxIndicator_green);
            this.Controls.Add(this.pbxIndicator_yellow);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btnSendMail);
            this.Controls.Add(this.grbImpastamento);
            this.Controls.Add(this.grbQuantita);
            this.Controls.Add(this.txtInfo);
            this.Controls.Add(this.btnSalvare);
            this.Controls.Add(this.btnAprire);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnCalcola);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtNomeRicetta);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnMainFormFormClosing);
            this.ResizeEnd += new System.EventHandler(this.OnMainFormResizeEnd);
            this.grbQuantita.ResumeLayout(false);
            this.grbQuantita.PerformLayout();
            this.grbImpastamento.ResumeLayout(false);
            this.grbImpastamento.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.pgeNote.ResumeLayout(false);
            this.pgeNote.PerformLayout();
            this.pgeConsiglio.ResumeLayout(false);
            this.pgeConsiglio.PerformLayout();
            this.grbConsiglioOre.ResumeLayout(false);
            this.grbConsiglioOre.PerformLayout();
            this.pgePanielli.ResumeLayout(false);
            this.pgePanielli.PerformLayout();
            this.pgeMixFarine.ResumeLayout(false);
            this.pgeMixFarine.PerformLayout();
            this.grbMixFarine.ResumeLayout(false);
            this.grbMixFarine.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudFarina3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFarina2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFarina1)).EndInit();
            this.pgeMixAcque.ResumeLayout(false);
            this.pgeMixAcque.PerformLayout();
            this.grbMixAcqua.ResumeLayout(false);
            this.grbMixAcqua.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudAcqua2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAcqua1)).EndInit();
            this.pgeTemperature.ResumeLayout(false);
            this.pgeTemperature.PerformLayout();
            this.pgeConversioni.ResumeLayout(false);
            this.pgeConversioni.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.pgePreimpasto.ResumeLayout(false);
            this.pgePreimpasto.PerformLayout();
            this.pgePdr.ResumeLayout(false);
            this.pgePdr.PerformLayout();
            this.grbPdrCalcSur.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudPdr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxIndicator_yellow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxIndicator_green)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxIndicator_red)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvResult)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox txtNomeRicetta;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox grbQuantita;
        private System.Windows.Forms.Button btnTeglia;
        private System.Windows.Forms.Button btnApplicaPc;
        private System.Windows.Forms.RadioButton rbtnQuantita2;
        private System.Windows.Forms.RadioButton rbtnQuantita1;
        private System.Windows.Forms.TextBox txtGrassi;
        private System.Windows.Forms.TextBox txtSale;
        private System.Windows.Forms.TextBox txtAcqua;
        private System.Windows.Forms.TextBox txtFarina;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox txtGrassiLitro;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtSaleLitro;
        private System.Windows.Forms.TextBox txtIdro;
        private System.Windows.Forms.TextBox txtPesoPaniello;
        private System.Windows.Forms.TextBox txtNumeroPanielli;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnCalcola;
        private System.Windows.Forms.GroupBox grbImpastamento;
        private System.Windows.Forms.TextBox txtMessageBypass;
        private System.Windows.Forms.Label lblCoeff;
        private System.Windows.Forms.TextBox txtCoefCalcolo;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.TextBox txtTemperatura;
        private System.Windows.Forms.TextBox txtImpastamento;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox txtFrigoOre;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtApprettoOre;
        private System.Windows.Forms.TextBox txtPuntataOre;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnAprire;
        private System.Windows.Forms.Button btnSalvare;
        private System.Windows.Forms.TextBox txtInfo;
        private System.Windows.Forms.TextBox txtNote;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem mnuFile;
        private System.Windows.Forms.ToolStripMenuItem itmAprire;
        private System.Windows.Forms.ToolStripMenuItem itmSalvare;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem itmEsci;
        private System.Windows.Forms.ToolStripMenuItem mnuOptions;
        private System.Windows.Forms.ToolStripMenuItem itmImpostaLingua;
        private System.Windows.Forms.ToolStripMenuItem itmItalien;
        private System.Windows.Forms.ToolStripMenuItem itmFrançais;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem itmConfig;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem itmTempistichePuntata;
        private System.Windows.Forms.ToolStripMenuItem itmTempisticheAppretto;
        private System.Windows.Forms.ToolStripMenuItem itmTempisticheReset;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem itmZoom;
        private System.Windows.Forms.ToolStripMenuItem itmZoomDefault;
        private System.Windows.Forms.ToolStripMenuItem itmZoomM;
        private System.Windows.Forms.ToolStripMenuItem itmZoomL;
        private System.Windows.Forms.ToolStripMenuItem itmZoomXL;
        private System.Windows.Forms.ToolStripMenuItem itmZoomXXL;
        private System.Windows.Forms.ToolStripMenuItem itmStileFinestra;
        private System.Windows.Forms.ToolStripMenuItem itmStileFixed3D;
        private System.Windows.Forms.ToolStripMenuItem itmStileSizable;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripMenuItem itmStileDimDefault;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem itmFont;
        private System.Windows.Forms.ToolStripMenuItem itmFontControlli;
        private System.Windows.Forms.ToolStripMenuItem itmFontSceltaQuantita;
        private System.Windows.Forms.ToolStripMenuItem itmFontRisultati;
        private System.Windows.Forms.ToolStripMenuItem itmFontMenu;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem itmFontCorrezioneBugWine;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripMenuItem itmFontDefault;
        private System.Windows.Forms.ToolStripMenuItem mnuImportExport;
        private System.Windows.Forms.ToolStripMenuItem itmExportRisultati;
        private System.Windows.Forms.ToolStripMenuItem itmRisultCopiaTesto;
        private System.Windows.Forms.ToolStripMenuItem itmRisultCopiaHtml;
        private System.Windows.Forms.ToolStripMenuItem itmResultScreenshot;
        private System.Windows.Forms.ToolStripMenuItem itmExportRicetta;
        private System.Windows.Forms.ToolStripMenuItem itmRicettaCopiaInXml;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem itmAnteprimaEmail;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem itmImportRicetta;
        private System.Windows.Forms.ToolStripMenuItem itmRicettaCollaInXml;
        private System.Windows.Forms.ToolStripMenuItem mnuHelp;
        private System.Windows.Forms.ToolStripMenuItem itmHelp;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem itmInfo;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem itmAggiornamenti;
        private System.Windows.Forms.Button btnSendMail;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage pgeNote;
        private System.Windows.Forms.TabPage pgeConsiglio;
        private System.Windows.Forms.GroupBox grbConsiglioOre;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox txtConsiglioOre;
        private System.Windows.Forms.TextBox txtProtFarina;
        private System.Windows.Forms.TextBox txtWFarina;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TabPage pgePanielli;
        private System.Windows.Forms.Button btnTeglia3;
        private System.Windows.Forms.Button btnTeglia2;
        private System.Windows.Forms.Button btnTeglia1;
        private System.Windows.Forms.TextBox txtPesoPaniello3;
        private System.Windows.Forms.TextBox txtNumeroPanielli3;
        private System.Windows.Forms.TextBox txtPesoPaniello2;
        private System.Windows.Forms.TextBox txtNumeroPanielli2;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.TextBox txtPesoPaniello1;
        private System.Windows.Forms.TextBox txtNumeroPanielli1;
        private System.Windows.Forms.TabPage pgeMixFarine;
        private System.Windows.Forms.GroupBox grbMixFarine;
        private System.Windows.Forms.TextBox txtWMixFarine;
        private System.Windows.Forms.TextBox txtFarina3_w;
        private System.Windows.Forms.TextBox txtFarina2_w;
        private System.Windows.Forms.TextBox txtFarina1_w;
        private System.Windows.Forms.NumericUpDown nudFarina3;
        private System.Windows.Forms.NumericUpDown nudFarina2;
        private System.Windows.Forms.NumericUpDown nudFarina1;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox txtFarina3_peso;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtFarina2_peso;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtFarina1_peso;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TabPage pgeMixAcque;
        private System.Windows.Forms.TextBox txtAcqua2_nome;
        private System.Windows.Forms.TextBox txtAcqua1_nome;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.TextBox txtAcqua2_Mg;
        private System.Windows.Forms.TextBox txtAcqua1_Mg;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.GroupBox grbMixAcqua;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.TextBox txtfMixAcque;
        private System.Windows.Forms.TextBox txtAcqua2_Ca;
        private System.Windows.Forms.TextBox txtAcqua1_Ca;
        private System.Windows.Forms.NumericUpDown nudAcqua2;
        private System.Windows.Forms.NumericUpDown nudAcqua1;
        private System.Windows.Forms.TextBox txtAcqua2_peso;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtAcqua1_peso;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TabPage pgeTemperature;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox txtTempAppretto;
        private System.Windows.Forms.TextBox txtTempPuntata;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TabPage pgeConversioni;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbtnLdbS;
        private System.Windows.Forms.RadioButton rbtnLdbF;
        private System.Windows.Forms.TextBox txtRapportoFS;
        private System.Windows.Forms.RadioButton rbtnJapi2;
        private System.Windows.Forms.RadioButton rbtnJapi1;
        private System.Windows.Forms.RadioButton rbtnPresetLievito;
        private System.Windows.Forms.ComboBox cbLievPreset;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.TextBox txtGrassiFarinaGram;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.TextBox txtGrassiFarinaPercent;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TextBox txtSaleFarinaGram;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TextBox txtSaleFarinaPercent;
        private System.Windows.Forms.Label lblUniteLievConver;
        private System.Windows.Forms.TextBox txtLievFarinAcquaGram;
        private System.Windows.Forms.TextBox txtLievFarinAcquaPercent;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TabPage pgePreimpasto;
        private System.Windows.Forms.Button btnPreimpPresetLdb;
        private System.Windows.Forms.RadioButton rbtnPreimpPoolish;
        private System.Windows.Forms.Label lblPreimpPcSale;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox txtPreimpSale;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label lblPreimpPcAcqua;
        private System.Windows.Forms.Label lblPreimpPcFarina;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.TextBox txtPreimpAcqua;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.TextBox txtPreimpFarina;
        private System.Windows.Forms.TextBox txtPreimpOre;
        private System.Windows.Forms.RadioButton rbtnPreimpBiga;
        private System.Windows.Forms.RadioButton rbtnPreimpAutolisi;
        private System.Windows.Forms.TabPage pgePdr;
        private System.Windows.Forms.GroupBox grbPdrCalcSur;
        private System.Windows.Forms.RadioButton rbtnPdrCalcFarinaSola;
        private System.Windows.Forms.RadioButton rbtnPdrCalcImpasTot;
        private System.Windows.Forms.TextBox txtPdr_PcMax;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.TextBox txtPdr_Peso;
        private System.Windows.Forms.NumericUpDown nudPdr;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.PictureBox pbxIndicator_yellow;
        private System.Windows.Forms.PictureBox pbxIndicator_green;
        private System.Windows.Forms.PictureBox pbxIndicator_red;
        private System.Windows.Forms.FontDialog fontDialog1;
        private System.Windows.Forms.DataGridView dgvResult;
        private System.Windows.Forms.Button btnScreenshot;
    }
}
