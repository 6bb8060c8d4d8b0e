/*
 * Checks the dough calculation two ways. The J tests drive MainForm through Helper: they type into
 * named fields, call click handlers and read the form's Calc back. The later tests fill a Calc
 * directly and call its steps. Global holds static settings (quantity mode, yeast kind,
 * calculation type, button action) that some tests change. The constructor loads the local
 * configuration and resets those settings, and Dispose resets them again, so one test's mode
 * cannot carry into the next.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace VelsaRix.Tests
{
	/// <summary>
	/// Calcolo dell'impasto: un test per lavoro (J2, J3, J5, J6, J7, J8) dalla finestra, poi le regole di Calc
	/// </summary>
	public class CalcolaTests : IDisposable
	{
		public CalcolaTests()
		{
			string strMsg = string.Empty;
			// The configuration is read before the reset, so the four settings below win over
			// anything it loads.
			Global.LireConfigLocal(ref strMsg);
			ResetGlobal();
		}

		public void Dispose()
		{
			ResetGlobal();
		}

		private static void ResetGlobal()
		{
			Global.ChoixQuantites = Global.eQuantites.Choix1;
			Global.LievitoFS = Global.eLievito.LdbF;
			Global.TypeCalcul = Global.eTypeCalcul.Farina;
			Global.ActionBouton = Global.eActionBouton.None;
		}

		/// <summary>
		/// Reads a result member of Calc by its field name, as a double.
		/// </summary>
		private static double Res(Calc calc, string strName)
		{
			return Helper.Get<double>(calc, strName);
		}

		/// <summary>
		/// Sum of every part of the dough. With 3 dough balls of 250 g it must be 750 whatever the
		/// yeast, pre-ferment or Pdr split.
		/// </summary>
		private static double Totale(Calc calc)
		{
			return Res(calc, "m_dblResFarina") + Res(calc, "m_dblResAcqua") + Res(calc, "m_dblResSale") + Res(calc, "m_dblResGrassi")
				+ Res(calc, "m_dblResLievito") + Res(calc, "m_dblResPdr");
		}

		/// <summary>
		/// Same base dough in every form test: 3 × 250 g, 65% water, 40 g salt and 0 g fat per
		/// litre, 10 h appretto, no fridge. Puntata hours and temperature can be changed.
		/// </summary>
		private static MainForm NewDough(string strTemperatura = "20", string strOre = "14")
		{
			MainForm form = Helper.NewForm();
			Helper.Type(form, "txtNumeroPanielli", "3");
			Helper.Type(form, "txtPesoPaniello", "250");
			Helper.Type(form, "txtIdro", "65");
			Helper.Type(form, "txtSaleLitro", "40");
			Helper.Type(form, "txtGrassiLitro", "0");
			Helper.Type(form, "txtPuntataOre", strOre);
			Helper.Type(form, "txtApprettoOre", "10");
			Helper.Type(form, "txtFrigoOre", "0");
			Helper.Type(form, "txtTemperatura", strTemperatura);
			return form;
		}

		private static string Info(MainForm form)
		{
			return Helper.Get<TextBox>(form, "txtInfo").Text;
		}

		/// <summary>
		/// dblOre is the total time: the appretto is fixed at 10 h and the puntata gets the rest,
		/// so the default 24 gives 14 + 10, the same as NewDough.
		/// </summary>
		private static Calc NewCalc(double dblOre = 24, double dblTemp = 20, double dblSale = 40, double dblGrassi = 0, bool bChaleur = false)
		{
			Calc calc = new Calc();
			calc.m_dblNumeroPanielli1 = 3;
			calc.m_dblPesoPaniello1 = 250;
			calc.m_dblIdro = 65;
			calc.m_dblSaleLitro = dblSale;
			calc.m_dblGrassiLitro = dblGrassi;
			calc.m_dblPuntataOre = dblOre - 10;
			calc.m_dblApprettoOre = 10;
			calc.m_dblFrigoOre = 0;
			calc.m_dblTemperatura = dblTemp;
			calc.m_bCalculChaleur = bChaleur;
			return calc;
		}

		/// <summary>
		/// Runs the steps in the order the form uses: GetPdrPcMax checks the inputs first, then
		/// Calcola, then GenererTableResult. The asserts carry strErr so a failure shows the
		/// calculator's message.
		/// </summary>
		private static Calc Calcola(Calc calc)
		{
			string strErr = string.Empty;
			Assert.True(calc.GetPdrPcMax(ref strErr), strErr);
			calc.Calcola(ref strErr);
			Assert.True(calc.m_bCalculIsOk, strErr);
			calc.GenererTableResult();
			return calc;
		}

		[Fact]
		public void J2_CalcolaImpasto()
		{
			MainForm form = NewDough();
			Helper.Click(form, "OnBtnCalcolaClick");
			Calc calc = Helper.Calc(form);

			Assert.True(calc.m_bCalculIsOk);
			Assert.Equal(Global.eIndicator.Green, Global.Indicator);
			// 65% hydration: water / flour = 0.65. Salt is 40 g per litre of water, hence × 1000.
			Assert.Equal(750, Totale(calc), 6);
			Assert.Equal(0.65, Res(calc, "m_dblResAcqua") / Res(calc, "m_dblResFarina"), 6);
			Assert.Equal(40, Res(calc, "m_dblResSale") * 1000 / Res(calc, "m_dblResAcqua"), 6);
			double dblLievLitro = Res(calc, "m_dblResLievito") * 1000 / Res(calc, "m_dblResAcqua");
			// Yeast in grams per litre of water must fall between 1 and 3 for this dough.
			Assert.InRange(dblLievLitro, 1, 3);
			string[] libelles = calc.m_dtblResult.Rows.Cast<DataRow>().Select(r => (string)r["Libelle"]).ToArray();
			Assert.Contains(Global.RmStrings.GetString("ResLievitoF"), libelles);
			Assert.Contains(Global.RmStrings.GetString("ResCottura"), libelles);
			Assert.Contains(Global.RmStrings.GetString("ResInfo"), libelles);
			Assert.DoesNotContain(Global.RmStrings.GetString("ResGrassi"), libelles);
			// A good result leaves the info text blue and carrying W data.
			Assert.Equal(Color.Blue, Helper.Get<TextBox>(form, "txtInfo").ForeColor);
			Assert.Contains("W ", Info(form));

			// Piu ore o piu caldo : meno lievito
			MainForm formOre = NewDough(strOre: "38");
			Helper.Click(formOre, "OnBtnCalcolaClick");
			Assert.True(Helper.Calc(formOre).m_dblLievLitro < dblLievLitro);
			MainForm formCaldo = NewDough(strTemperatura: "26");
			Helper.Click(formCaldo, "OnBtnCalcolaClick");
			Assert.True(Helper.Calc(formCaldo).m_dblLievLitro < dblLievLitro);
		}

		[Fact]
		public void J2_DatiImpossibili_MessaggioRossoSenzaRisultato()
		{
			MainForm form = NewDough();
			Helper.Click(form, "OnBtnCalcolaClick");
			// First a valid run fills the result table, then zero dough balls must empty it.
			Assert.NotEqual(0, Helper.Calc(form).m_dtblResult.Rows.Count);

			Helper.Type(form, "txtNumeroPanielli", "0");
			Helper.Click(form, "OnBtnCalcolaClick");
			Assert.Equal(0, Helper.Calc(form).m_dtblResult.Rows.Count);
			Assert.Contains(Global.RmStrings.GetString("MsgErrPanielli"), Info(form));
			Assert.Equal(Color.Red, Helper.Get<TextBox>(form, "txtInfo").ForeColor);
			Assert.Equal(Global.eIndicator.Red, Global.Indicator);

			// Zero puntata and zero appretto hours means no time at all.
			form = NewDough(strOre: "0");
			Helper.Type(form, "txtApprettoOre", "0");
			Helper.Click(form, "OnBtnCalcolaClick");
			Assert.Contains(Global.RmStrings.GetString("MsgErrOre"), Info(form));
			Assert.False(Helper.Calc(form).m_bCalculIsOk);

			// 36 degrees is outside the accepted temperature range.
			form = NewDough(strTemperatura: "36");
			Helper.Click(form, "OnBtnCalcolaClick");
			Assert.Contains(Global.RmStrings.GetString("MsgErrTemperature"), Info(form));
		}

		[Fact]
		public void J3_ModoQuantita_ApplicaPercentuale()
		{
			MainForm form = Helper.NewForm();
			// Quantity mode: the flour weight is typed and the other ingredients follow from the
			// percentages. 650 is 65% of 1000, and 26 is 40 g per litre of 650 g water.
			Helper.Get<RadioButton>(form, "rbtnQuantita2").Checked = true;
			Helper.Type(form, "txtFarina", "1000");
			Helper.Click(form, "OnBtnApplicaPcClick");
			Assert.Equal("650", Helper.Get<TextBox>(form, "txtAcqua").Text);
			Assert.Equal("26", Helper.Get<TextBox>(form, "txtSale").Text);
			Assert.Equal("0", Helper.Get<TextBox>(form, "txtGrassi").Text);

			Helper.Type(form, "txtAcqua", "700");
			Helper.Click(form, "OnBtnCalcolaClick");
			Calc calc = Helper.Calc(form);
			Assert.True(calc.m_bCalculIsOk);
			// Typing 700 g water over 1000 g flour changes the hydration to 70 and leaves the
			// flour unchanged.
			Assert.Equal(70, calc.m_dblIdro, 6);
			Assert.Equal(1000, Res(calc, "m_dblResFarina"), 6);

			// Zero flour cannot take percentages.
			Helper.Type(form, "txtFarina", "0");
			Helper.Click(form, "OnBtnApplicaPcClick");
			Assert.Contains(Global.RmStrings.GetString("MsgErrFarina"), Info(form));
		}

		[Fact]
		public void J5_PresetLievitoAcquaESecco()
		{
			MainForm form = NewDough();
			// The form is shown because a control reports Visible as true only while its form is
			// visible.
			form.Show();
			Helper.Get<ComboBox>(form, "cbLievPreset").SelectedIndex = 1;
			Helper.Type(form, "txtLievFarinAcquaGram", "2");
			Helper.Get<RadioButton>(form, "rbtnPresetLievito").Checked = true;
			Helper.Click(form, "OnBtnCalcolaClick");
			Calc calc = Helper.Calc(form);
			Assert.True(calc.m_bPresetLievito);
			Assert.True(Helper.Get<TextBox>(form, "txtMessageBypass").Visible);
			double dblFresco = Res(calc, "m_dblResLievito");
			// The preset yeast is 2 g per litre of water.
			Assert.Equal(2, dblFresco * 1000 / Res(calc, "m_dblResAcqua"), 6);

			Helper.Get<RadioButton>(form, "rbtnLdbS").Checked = true;
			Helper.Click(form, "OnBtnCalcolaClick");
			// The same Calc instance is read again after the second click. Switching to dry yeast
			// turns 2 g fresh into 2/3 g, and the total stays 750.
			Assert.Equal(2.0 / 3.0, Res(calc, "m_dblResLievito") * 1000 / Res(calc, "m_dblResAcqua"), 6);
			Assert.Contains(calc.m_dtblResult.Rows.Cast<DataRow>(), r => (string)r["Libelle"] == Global.RmStrings.GetString("ResLievitoS"));
			Assert.Equal(750, Totale(calc), 6);
			form.Hide();
		}

		[Fact]
		public void J6_Pdr()
		{
			MainForm form = NewDough();
			Helper.Click(form, "OnBtnCalcolaClick");
			Calc calc = Helper.Calc(form);
			double dblFarina = Res(calc, "m_dblResFarina");
			// Pdr at 10% of 750 g gives 75 g, shown at once in the text box along with its 50%
			// ceiling.
			Helper.Get<NumericUpDown>(form, "nudPdr").Value = 10;
			Assert.Equal("75", Helper.Get<TextBox>(form, "txtPdr_Peso").Text);
			Assert.Equal("50", Helper.Get<TextBox>(form, "txtPdr_PcMax").Text);

			Helper.Click(form, "OnBtnCalcolaClick");
			Assert.True(calc.m_bCalculIsOk);
			Assert.Equal(75, Res(calc, "m_dblResPdr"), 6);
			// The Pdr takes the place of 10% of the flour, so the total stays 750.
			Assert.Equal(dblFarina * 0.9, Res(calc, "m_dblResFarina"), 6);
			Assert.Equal(750, Totale(calc), 6);
		}

		[Fact]
		public void J7_BigaPresetLdb()
		{
			MainForm form = NewDough();
			Helper.Get<RadioButton>(form, "rbtnPreimpBiga").Checked = true;
			// Biga: 50% of the flour, water at 45% of the biga flour and, after the Ldb preset,
			// yeast at 1% of it.
			Helper.Type(form, "txtPreimpFarina", "50");
			Helper.Type(form, "txtPreimpAcqua", "45");
			Helper.Click(form, "OnBtnPreimpPresetLdbClick");
			Helper.Click(form, "OnBtnCalcolaClick");
			Calc calc = Helper.Calc(form);

			Assert.True(calc.m_bCalculIsOk);
			double dblPreFarina = Res(calc, "m_dblResPreFarina");
			Assert.Equal(Res(calc, "m_dblResFarina") / 2, dblPreFarina, 6);
			Assert.Equal(dblPreFarina * 0.45, Res(calc, "m_dblResPreAcqua"), 6);
			Assert.Equal(dblPreFarina / 100, Res(calc, "m_dblResPreLievito"), 6);
			DataRow[] rows = calc.m_dtblResult.Rows.Cast<DataRow>().ToArray();
			// Type 3 rows belong to the pre-ferment section, which must list the fresh yeast; a
			// closing (Chiusura) row must follow.
			Assert.Contains(rows, r => Convert.ToInt16(r["Type"]) == 3 && (string)r["Libelle"] == Global.RmStrings.GetString("ResLievitoF"));
			Assert.Contains(rows, r => (string)r["Libelle"] == Global.RmStrings.GetString("ResChiusura"));
			Assert.Equal(750, Totale(calc), 6);
		}

		[Fact]
		public void J8_ConsiglioMaturazione()
		{
			MainForm form = Helper.NewForm();
			Helper.Type(form, "txtWFarina", "300");
			// W 300 advises 16 hours of maturation.
			Assert.Equal(string.Format(Global.RmStrings.GetString("TxtOreConsigliate"), 16), Helper.Get<TextBox>(form, "txtConsiglioOre").Text);
			Helper.Type(form, "txtProtFarina", string.Empty);
			// The number is formatted in the current culture, so the form parses it back the same
			// way; protein 13.1 gives W 299.
			Helper.Type(form, "txtProtFarina", (13.1).ToString());
			Assert.Equal("299", Helper.Get<TextBox>(form, "txtWFarina").Text);
		}

		[Fact]
		public void Lievito_OreTemperaturaSaleGrassi()
		{
			// From the same base, more hours or heat lowers the yeast, while more salt, fat or
			// fridge time raises it.
			double dblBase = Calcola(NewCalc()).m_dblLievLitro;
			Assert.InRange(dblBase, 1, 3);
			Assert.True(Calcola(NewCalc(dblOre: 48)).m_dblLievLitro < dblBase);
			Assert.True(Calcola(NewCalc(dblTemp: 28)).m_dblLievLitro < dblBase);
			Assert.True(Calcola(NewCalc(dblSale: 60)).m_dblLievLitro > dblBase);
			Assert.True(Calcola(NewCalc(dblGrassi: 30)).m_dblLievLitro > dblBase);
			Calc calcFrigo = NewCalc();
			calcFrigo.m_dblFrigoOre = 12;
			Assert.True(Calcola(calcFrigo).m_dblLievLitro > dblBase);
			Calc calcDoppio = NewCalc();
			calcDoppio.m_dblCoefCalcolo *= 2;
			// Doubling the coefficient doubles the yeast exactly, to 6 decimals.
			Assert.Equal(2 * dblBase, Calcola(calcDoppio).m_dblLievLitro, 6);
		}

		[Fact]
		public void Lievito_Formula2SottoE_Sopra28Gradi()
		{
			// The second formula (bChaleur) agrees with the first within 3% from 15 to 24 degrees,
			// and gives over 10% less yeast at 28 and 32.
			Assert.Equal(57.64, Global.CoeffCalcoloAT);
			foreach (double dblTemp in new double[] { 15, 20, 24 })
			{
				double dbl1 = Calcola(NewCalc(dblTemp: dblTemp)).m_dblLievLitro;
				Assert.InRange(Calcola(NewCalc(dblTemp: dblTemp, bChaleur: true)).m_dblLievLitro / dbl1, 0.97, 1.03);
			}
			foreach (double dblTemp in new double[] { 28, 32 })
			{
				double dbl1 = Calcola(NewCalc(dblTemp: dblTemp)).m_dblLievLitro;
				Assert.True(Calcola(NewCalc(dblTemp: dblTemp, bChaleur: true)).m_dblLievLitro < 0.9 * dbl1);
			}
		}

		[Fact]
		public void Controlli_PrimaEDopoIlCalcolo()
		{
			string strErr = string.Empty;
			Calc calc = NewCalc();
			calc.m_dblNumeroPanielli1 = 0;
			// Checks that GetPdrPcMax makes before any calculation: zero dough balls, no flour in
			// quantity mode, and 14 degrees.
			Assert.False(calc.GetPdrPcMax(ref strErr));
			Assert.Contains(Global.RmStrings.GetString("MsgErrPanielli"), strErr);

			Global.ChoixQuantites = Global.eQuantites.Choix2;
			Assert.False(calc.GetPdrPcMax(ref strErr));
			Assert.Contains(Global.RmStrings.GetString("MsgErrFarina"), strErr);
			// Restored here as well as in Dispose, because the next check in this test uses
			// Choix1.
			Global.ChoixQuantites = Global.eQuantites.Choix1;

			calc = NewCalc(dblTemp: 14);
			strErr = string.Empty;
			Assert.False(calc.GetPdrPcMax(ref strErr));
			Assert.Contains(Global.RmStrings.GetString("MsgErrTemperature"), strErr);

			calc = NewCalc();
			// 30 fridge hours pass the first check but exceed the 24 h total, so Calcola fails
			// with MsgErrFrigoOre.
			calc.m_dblFrigoOre = 30;
			strErr = string.Empty;
			Assert.True(calc.GetPdrPcMax(ref strErr));
			calc.Calcola(ref strErr);
			Assert.False(calc.m_bCalculIsOk);
			Assert.Contains(Global.RmStrings.GetString("MsgErrFrigoOre"), strErr);

			calc = NewCalc();
			// A single 5 h TA row does not cover the 14 h puntata. The calculation fails with an
			// empty message.
			calc.m_dtblTempisPuntata.Rows.Add(Global.eTypeTempis.TA, 5.0);
			strErr = string.Empty;
			calc.Calcola(ref strErr);
			Assert.False(calc.m_bCalculIsOk);
			Assert.Equal(string.Empty, strErr);

			// 5 + 9 = 14 h fills the puntata, and each TA row gets its own result row ending in "
			// - TA".
			calc.m_dtblTempisPuntata.Rows.Add(Global.eTypeTempis.TA, 9.0);
			Calcola(calc);
			Assert.Equal(2, calc.m_dtblResult.Rows.Cast<DataRow>().Count(r => ((string)r["Libelle"]).EndsWith(" - TA")));
		}

		[Fact]
		public void Lievito_SeccoEPreset()
		{
			double dblFresco = Res(Calcola(NewCalc()), "m_dblResLievito");
			Global.LievitoFS = Global.eLievito.LdbS;
			Calc calc = Calcola(NewCalc());
			// Dry yeast is the fresh weight divided by m_dblRapportoLievFS, to 2 decimals.
			Assert.Equal(dblFresco / calc.m_dblRapportoLievFS, Res(calc, "m_dblResLievito"), 2);

			Global.LievitoFS = Global.eLievito.LdbF;
			Global.TypeCalcul = Global.eTypeCalcul.Farina;
			calc = NewCalc(dblTemp: 30);
			calc.m_bPresetLievito = true;
			// A 3 g preset per kg of flour, at 30 degrees, must come back as 3 g per kg of flour
			// and appear as "3 g/kg" in a Valeur.
			calc.ConvertLievFarinaToAcqua(3);
			Calcola(calc);
			Assert.Equal(3, Res(calc, "m_dblResLievito") * 1000 / Res(calc, "m_dblResFarina"), 6);
			Assert.Contains(calc.m_dtblResult.Rows.Cast<DataRow>(), r => ((string)r["Valeur"]).Contains("3 g/kg"));
		}

		[Fact]
		public void Pdr_QuotaSuImpastoOFarina()
		{
			Calc calc = NewCalc();
			double dblFarina = Res(Calcola(calc), "m_dblResFarina");
			// Pdr at 20% of the dough: 150 of 750 g, taken from the flour (× 0.8).
			calc.m_dblPdrPc = 20;
			Calcola(calc);
			Assert.Equal(150, Res(calc, "m_dblResPdr"), 6);
			Assert.Equal(dblFarina * 0.8, Res(calc, "m_dblResFarina"), 6);
			Assert.Equal(750, Totale(calc), 6);

			calc.m_nPdrCalc = Convert.ToInt16(Global.eCalcoloPdr.FarinaSola);
			// In FarinaSola mode the share applies to the flour alone, rounded to whole grams,
			// which raises the percentage ceiling above 80.
			Assert.Equal(Math.Round(dblFarina * 0.2), calc.GetPdrGrammi());
			Calcola(calc);
			Assert.True(calc.m_dblPdrPcMax > 80);
			Assert.Equal(750, Totale(calc), 6);
		}

		[Fact]
		public void Preimpasto_DivisioneTraPreimpastoEChiusura()
		{
			Calc calc = NewCalc();
			// Autolyse uses 100% of the flour with water at 60% of it and no yeast; its section
			// holds two type 3 rows.
			calc.m_nTypePreimpasto = Convert.ToInt16(Global.eTypePreimpasto.Autolyse);
			calc.m_dblPreimpFarina = 100;
			calc.m_dblPreimpAcqua = 60;
			Calcola(calc);
			Assert.Equal(0, Res(calc, "m_dblResPreLievito"));
			Assert.Equal(Res(calc, "m_dblResFarina") * 0.6, Res(calc, "m_dblResPreAcqua"), 6);
			Assert.Equal(2, calc.m_dtblResult.Rows.Cast<DataRow>().Count(r => Convert.ToInt16(r["Type"]) == 3));

			// Poolish with 30% of the flour at 100% water carries all of the dough's yeast.
			calc.m_nTypePreimpasto = Convert.ToInt16(Global.eTypePreimpasto.Poolish);
			calc.m_dblPreimpFarina = 30;
			calc.m_dblPreimpAcqua = 100;
			Calcola(calc);
			Assert.Equal(Res(calc, "m_dblResLievito"), Res(calc, "m_dblResPreLievito"), 6);

			// 300% water on 30% of the flour is water equal to 90% of the flour weight, more than
			// the 65% hydration of the whole dough; Calcola rejects it with MsgErrPreimpasto.
			calc.m_dblPreimpAcqua = 300;
			string strErr = string.Empty;
			calc.Calcola(ref strErr);
			Assert.False(calc.m_bCalculIsOk);
			Assert.Contains(Global.RmStrings.GetString("MsgErrPreimpasto"), strErr);
		}
	}
}
