/*
 * Checks the main window's state at start and the effects of single edits and menu choices. These
 * cover default values, change tracking and Reset, flour and water mix shares and weights, the
 * hour-weighted temperature, salt, fat and yeast conversions, language, zoom, window style and
 * settings saved to the configuration file. Most tests create a form with Helper.NewForm, type
 * into controls and invoke handlers by name through reflection. Tests that write configuration
 * save the file's text first and restore it with Helper.RipristinaConfig, reading the written
 * values back through Helper.ConfigRiletta in a separate AppDomain.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace VelsaRix.Tests
{
	public class StartTests
	{
		[Fact]
		public void J1_FinestraConValoriPredefiniti()
		{
			using (var form = Helper.NewForm())
			{
				// Most defaults come from Global; Idro and SaleLitro are checked against fixed
				// texts.
				Assert.Equal(Global.NumeroPanielli.ToString(), Helper.Get<TextBox>(form, "txtNumeroPanielli").Text);
				Assert.Equal(Global.PesoPaniello.ToString(), Helper.Get<TextBox>(form, "txtPesoPaniello").Text);
				Assert.Equal("65", Helper.Get<TextBox>(form, "txtIdro").Text);
				Assert.Equal("40", Helper.Get<TextBox>(form, "txtSaleLitro").Text);
				Assert.Equal(Global.PuntataOre.ToString(), Helper.Get<TextBox>(form, "txtPuntataOre").Text);
				Assert.Equal(9, Helper.Get<TabControl>(form, "tabControl1").TabPages.Count);
				Assert.Equal(Global.eIndicator.Red, Global.Indicator);
				Assert.False(Helper.Get<Button>(form, "btnScreenshot").Enabled);
				// A new form counts as unmodified.
				Assert.False((bool)Helper.Call(form, "IsModified"));
			}
		}

		[Fact]
		public void Modifica_RilevataEAzzerataDaReset()
		{
			using (var form = Helper.NewForm())
			{
				// A single typed field marks the recipe modified; Reset clears it, and the note
				// field counts too.
				Helper.Type(form, "txtIdro", "70");
				Assert.True((bool)Helper.Call(form, "IsModified"));
				Helper.Call(form, "Reset");
				Assert.False((bool)Helper.Call(form, "IsModified"));
				Helper.Type(form, "txtNote", "nota");
				Assert.True((bool)Helper.Call(form, "IsModified"));
			}
		}

		[Fact]
		public void MixFarineEAcque_QuoteEPesi()
		{
			// Flour 1 takes the remainder of the shares: 100 - 30 - 20 = 50%, so 500 g of 1000 g.
			// The W mix is 0.5*300 + 0.3*200 + 0.2*400 = 290.
			var calc = new Calc();
			calc.m_dblFarina = 1000;
			calc.m_dblFarina2Pc = 30;
			calc.m_dblFarina3Pc = 20;
			calc.m_dblFarina1W = 300;
			calc.m_dblFarina2W = 200;
			calc.m_dblFarina3W = 400;
			double dblPeso = 0;
			Assert.Equal(50, calc.GetMixFarineValue(Global.eFarina.Farina1, ref dblPeso));
			Assert.Equal(500, dblPeso);
			calc.GetMixFarineValue(Global.eFarina.Farina2, ref dblPeso);
			Assert.Equal(300, dblPeso);
			Assert.Equal(290, calc.GetWMixFarine());

			calc.m_dblAcqua = 600;
			calc.m_dblAcqua2Pc = 25;
			calc.m_dblAcqua1Ca = 100;
			calc.m_dblAcqua2Ca = 10;
			calc.m_dblAcqua2Mg = 10;
			// Water 1 gets 100 - 25 = 75%, so 450 g of 600 g.
			Assert.Equal(75, calc.GetMixAcqueValue(Global.eAcqua.Acqua1, ref dblPeso));
			Assert.Equal(450, dblPeso);
			// (0.75 * 24.97 + 0.25 * (2.497 + 4.118)) = 20.38
			Assert.Equal(20.4, calc.GetfMixAcque());

			// Dopo Calcola, una quota cambiata pesa la farina e l'acqua di quel calcolo
			using (var form = Helper.NewForm())
			{
				// Four dough balls of 250 g each.
				Helper.Type(form, "txtNumeroPanielli", "4");
				Helper.Type(form, "txtPesoPaniello", "250");
				Helper.Get<NumericUpDown>(form, "nudFarina2").Value = 30;
				Helper.Get<NumericUpDown>(form, "nudFarina3").Value = 20;
				Helper.Get<NumericUpDown>(form, "nudAcqua2").Value = 40;
				Helper.Click(form, "OnBtnCalcolaClick");
				// Shares changed after Calcola reweigh the flour and water of that calculation.
				// Flour 292.1 + 184.8 + 119.2 = 596.1 g is split 49/31/20, and water 228.6 + 158.9
				// = 387.5 g is split 59/41.
				Helper.Get<NumericUpDown>(form, "nudFarina2").Value = 31;
				Helper.Get<NumericUpDown>(form, "nudAcqua2").Value = 41;
				Assert.Equal("292.1", Helper.Get<TextBox>(form, "txtFarina1_peso").Text);
				Assert.Equal("184.8", Helper.Get<TextBox>(form, "txtFarina2_peso").Text);
				Assert.Equal("119.2", Helper.Get<TextBox>(form, "txtFarina3_peso").Text);
				Assert.Equal("228.6", Helper.Get<TextBox>(form, "txtAcqua1_peso").Text);
				Assert.Equal("158.9", Helper.Get<TextBox>(form, "txtAcqua2_peso").Text);
			}
		}

		[Fact]
		public void TemperaturaMedia_PesataSulleOre()
		{
			using (var form = Helper.NewForm())
			{
				// Mean temperature weighted by hours: (18*18 + 6*26) / 24 = 480 / 24 = 20.
				Helper.Type(form, "txtPuntataOre", "18");
				Helper.Type(form, "txtApprettoOre", "6");
				Helper.Type(form, "txtTempPuntata", "18");
				Helper.Type(form, "txtTempAppretto", "26");
				var txtTemperatura = Helper.Get<TextBox>(form, "txtTemperatura");
				Assert.Equal("20", txtTemperatura.Text);
				// The computed mean turns the field's background yellow.
				Assert.Equal(System.Drawing.Color.Yellow, txtTemperatura.BackColor);

				// La temperatura digitata vale per le due fasi anche quando le ore cambiano dopo
				Helper.Type(form, "txtTemperatura", "24");
				Helper.Type(form, "txtApprettoOre", "9");
				Assert.Equal("24", txtTemperatura.Text);
				// Two calculations in a row must give the same yeast per litre.
				Helper.Click(form, "OnBtnCalcolaClick");
				double dblLievLitro = Helper.Calc(form).m_dblLievLitro;
				Helper.Click(form, "OnBtnCalcolaClick");
				Assert.Equal(dblLievLitro, Helper.Calc(form).m_dblLievLitro);
			}
		}

		[Fact]
		public void Conversioni_FarinaAcquaNeiDueSensi()
		{
			using (var form = Helper.NewForm())
			{
				// With the form's defaults, 2.6% salt is 26 g of flour, so 1000 g of flour. Per
				// litre it reads 40, so 26 g for 0.65 l of water.
				Helper.Type(form, "txtSaleFarinaPercent", "2.6");
				Assert.Equal("26", Helper.Get<TextBox>(form, "txtSaleFarinaGram").Text);
				Assert.Equal("40", Helper.Get<TextBox>(form, "txtSaleLitro").Text);
				// 13 g of fat is 1.3% of 1000 g, and 13 / 0.65 = 20 g per litre.
				Helper.Type(form, "txtGrassiFarinaGram", "13");
				Assert.Equal("1.3", Helper.Get<TextBox>(form, "txtGrassiFarinaPercent").Text);
				Assert.Equal("20", Helper.Get<TextBox>(form, "txtGrassiLitro").Text);
				// 0.13% yeast is 1.3 g, and 1.3 / 0.65 = 2 g per litre, compared to six decimals.
				Helper.Type(form, "txtLievFarinAcquaPercent", "0.13");
				Assert.Equal("1.3", Helper.Get<TextBox>(form, "txtLievFarinAcquaGram").Text);
				Assert.Equal(2, Helper.Calc(form).m_dblLievLitro, 6);
			}
		}

		[Fact]
		public void J22_LinguaCambiaSubitoNeiDueSensi()
		{
			using (var form = Helper.NewForm())
			{
				// Switching language updates the button text, Global.Langue, the menu check and
				// the resource strings; switching back restores the Italian string.
				var btnCalcola = Helper.Get<Button>(form, "btnCalcola");
				string strIt = Global.RmStrings.GetString("MsgErrAbandon");
				Helper.Click(form, "OnItmFrançaisClick");
				Assert.Equal("Calculer", btnCalcola.Text);
				Assert.Equal(Global.eLangue.fr, Global.Langue);
				Assert.True(Helper.Get<ToolStripMenuItem>(form, "itmFrançais").Checked);
				Assert.NotEqual(strIt, Global.RmStrings.GetString("MsgErrAbandon"));
				Helper.Click(form, "OnItmItalienClick");
				Assert.Equal("Calcola", btnCalcola.Text);
				Assert.Equal(strIt, Global.RmStrings.GetString("MsgErrAbandon"));
			}
		}

		[Fact]
		public void J19_Configurazione_ValoriInGlobalEScritti()
		{
			// The configuration file's text is kept so finally can write it back.
			string strConfig = File.ReadAllText(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
			string strMsg = string.Empty;
			try
			{
				using (var box = new ConfigBox())
				{
					// I campi che ShowD riempie da Global prima di aprire la finestra
					foreach (string str in new[] { "CoeffCalcoloAT", "NoteMaxLenght", "RapportoLievFS", "PesoPaniello", "SaleLitro", "GrassiLitro",
						"Temperatura", "PuntataOre", "ApprettoOre", "Impastamento", "FrigoOre" })
						Helper.Get<TextBox>(box, "txt" + str).Text = typeof(Global).GetProperty(str).GetValue(null).ToString();
					Helper.Get<TextBox>(box, "txtNumPanielli").Text = Global.NumeroPanielli.ToString();
					Helper.Get<TextBox>(box, "txtCoeffCalcolo").Text = "61.5";
					Helper.Get<TextBox>(box, "txtHost").Text = "127.0.0.1";
					Helper.Get<TextBox>(box, "txtPort").Text = "2525";
					Helper.Get<TextBox>(box, "txtIdro").Text = "70";
					// OK copies the dialog values into Global and marks the configuration
					// modified.
					Helper.Call(box, "BtnOkClick", box, EventArgs.Empty);
				}
				Assert.True(Global.ConfigModified);
				Assert.Equal(70, Global.Idro);
				// Writes Global to the configuration file; no message means success.
				Global.EcrireConfigLocal(ref strMsg);
				Assert.Equal(string.Empty, strMsg);
				// Read back in a new AppDomain. Each value is prefixed by the read message, so a
				// read error would make the comparison fail.
				Assert.Equal(new[] { "61.5", "127.0.0.1", "2525", "70" }, Helper.ConfigRiletta("CoeffCalcolo", "MailServer", "MailPort", "Idro"));
			}
			finally
			{
				// Puts the file and Global back as they were at start.
				Helper.RipristinaConfig(strConfig);
			}
		}

		[Fact]
		public void J20_Zoom_FontPiuGrandiEDefault()
		{
			using (var form = Helper.NewForm())
			{
				var dgvResult = Helper.Get<DataGridView>(form, "dgvResult");
				var menuStrip1 = Helper.Get<MenuStrip>(form, "menuStrip1");
				float fForm = form.Font.Size, fRes = dgvResult.Font.Size, fMenu = menuStrip1.Font.Size;
				// Zoom XL must enlarge the form, grid and menu fonts and mark the settings
				// changed; the default zoom must return their exact sizes.
				Helper.Click(form, "OnItmZoomXLClick");
				Assert.True(form.Font.Size > fForm);
				Assert.True(dgvResult.Font.Size > fRes);
				Assert.True(menuStrip1.Font.Size > fMenu);
				Assert.Equal(Global.eZoomFactor.XL, Global.Zoom);
				Assert.True(Global.ConfigModified);
				Helper.Click(form, "OnItmZoomDefaultClick");
				Assert.Equal(fForm, form.Font.Size);
				Assert.Equal(fRes, dgvResult.Font.Size);
				Assert.Equal(fMenu, menuStrip1.Font.Size);
			}
		}

		[Fact]
		public void J21_StileFinestra()
		{
			using (var form = Helper.NewForm())
			{
				// Sizable enables maximizing and Fixed3D disables it; Global keeps the chosen
				// style.
				Helper.Click(form, "OnItmStileSizableClick");
				Assert.Equal(FormBorderStyle.Sizable, form.FormBorderStyle);
				Assert.True(form.MaximizeBox);
				Assert.Equal(FormBorderStyle.Sizable, Global.StileFinestra);
				Assert.True(Global.ConfigModified);
				Helper.Click(form, "OnItmStileFixed3DClick");
				Assert.Equal(FormBorderStyle.Fixed3D, form.FormBorderStyle);
				Assert.False(form.MaximizeBox);
				Assert.Equal(FormBorderStyle.Fixed3D, Global.StileFinestra);
			}
		}

		[Fact]
		public void J25_ChiusuraSenzaModifiche_ImpostazioniScritte()
		{
			string strConfig = File.ReadAllText(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
			try
			{
				using (var form = Helper.NewForm())
				{
					// A zoom change alters settings but not the recipe, so closing is not
					// cancelled and the settings are written.
					Helper.Click(form, "OnItmZoomLClick");
					Assert.False((bool)Helper.Call(form, "IsModified"));
					var e = new FormClosingEventArgs(CloseReason.UserClosing, false);
					Helper.Call(form, "OnMainFormFormClosing", form, e);
					Assert.False(e.Cancel);
				}
				// The zoom chosen before closing is found in the configuration file.
				Assert.Equal(new[] { "L" }, Helper.ConfigRiletta("Zoom"));
			}
			finally
			{
				Helper.RipristinaConfig(strConfig);
			}
		}
	}
}
