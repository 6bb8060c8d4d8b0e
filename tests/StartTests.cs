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
				Assert.Equal(Global.NumeroPanielli.ToString(), Helper.Get<TextBox>(form, "txtNumeroPanielli").Text);
				Assert.Equal(Global.PesoPaniello.ToString(), Helper.Get<TextBox>(form, "txtPesoPaniello").Text);
				Assert.Equal("65", Helper.Get<TextBox>(form, "txtIdro").Text);
				Assert.Equal("40", Helper.Get<TextBox>(form, "txtSaleLitro").Text);
				Assert.Equal(Global.PuntataOre.ToString(), Helper.Get<TextBox>(form, "txtPuntataOre").Text);
				Assert.Equal(9, Helper.Get<TabControl>(form, "tabControl1").TabPages.Count);
				Assert.Equal(Global.eIndicator.Red, Global.Indicator);
				Assert.False(Helper.Get<Button>(form, "btnScreenshot").Enabled);
				Assert.False((bool)Helper.Call(form, "IsModified"));
			}
		}

		[Fact]
		public void Modifica_RilevataEAzzerataDaReset()
		{
			using (var form = Helper.NewForm())
			{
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
			Assert.Equal(75, calc.GetMixAcqueValue(Global.eAcqua.Acqua1, ref dblPeso));
			Assert.Equal(450, dblPeso);
			// (0.75 * 24.97 + 0.25 * (2.497 + 4.118)) = 20.38
			Assert.Equal(20.4, calc.GetfMixAcque());
		}

		[Fact]
		public void TemperaturaMedia_PesataSulleOre()
		{
			using (var form = Helper.NewForm())
			{
				Helper.Type(form, "txtPuntataOre", "18");
				Helper.Type(form, "txtApprettoOre", "6");
				Helper.Type(form, "txtTempPuntata", "18");
				Helper.Type(form, "txtTempAppretto", "26");
				var txtTemperatura = Helper.Get<TextBox>(form, "txtTemperatura");
				Assert.Equal("20", txtTemperatura.Text);
				Assert.Equal(System.Drawing.Color.Yellow, txtTemperatura.BackColor);
			}
		}

		[Fact]
		public void Conversioni_FarinaAcquaNeiDueSensi()
		{
			using (var form = Helper.NewForm())
			{
				Helper.Type(form, "txtSaleFarinaPercent", "2.6");
				Assert.Equal("26", Helper.Get<TextBox>(form, "txtSaleFarinaGram").Text);
				Assert.Equal("40", Helper.Get<TextBox>(form, "txtSaleLitro").Text);
				Helper.Type(form, "txtGrassiFarinaGram", "13");
				Assert.Equal("1.3", Helper.Get<TextBox>(form, "txtGrassiFarinaPercent").Text);
				Assert.Equal("20", Helper.Get<TextBox>(form, "txtGrassiLitro").Text);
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
	}
}
