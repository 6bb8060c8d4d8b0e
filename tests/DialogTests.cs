/*
 * Drives the dialogs and the two-group dough entry through Helper. It checks the group totals and
 * weighted weight on MainForm, the tray weight in TegliaBox, and the Calc time-table checks that
 * TempisticheBox relies on. It also checks that rows deleted before the dialog opens do not break
 * it.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace VelsaRix.Tests
{
	public class DialogTests
	{
		[Fact]
		public void J4_DueGruppi_NumeroEPesoMedioEvidenziati()
		{
			using (var form = Helper.NewForm())
			{
				Helper.Type(form, "txtNumeroPanielli1", "10");
				Helper.Type(form, "txtPesoPaniello1", "250");
				Helper.Type(form, "txtNumeroPanielli2", "4");
				Helper.Type(form, "txtPesoPaniello2", "180");
				TextBox txtNumero = Helper.Get<TextBox>(form, "txtNumeroPanielli");
				TextBox txtPeso = Helper.Get<TextBox>(form, "txtPesoPaniello");
				Assert.Equal("14", txtNumero.Text);
				// 10 × 250 + 4 × 180 = 3220 g over 14 dough balls gives 230 g each; both derived
				// fields turn yellow.
				Assert.Equal("230", txtPeso.Text);
				Assert.Equal(Color.Yellow, txtNumero.BackColor);
				Assert.Equal(Color.Yellow, txtPeso.BackColor);

				// With the second group at zero, the fields show the first group alone and lose
				// the highlight.
				Helper.Type(form, "txtNumeroPanielli2", "0");
				Assert.Equal("10", txtNumero.Text);
				Assert.Equal("250", txtPeso.Text);
				Assert.NotEqual(Color.Yellow, txtPeso.BackColor);

				// Con il numero vuoto, il peso digitato conta zero panielli
				Helper.Type(form, "txtNumeroPanielli", "");
				Helper.Type(form, "txtPesoPaniello", "300");
				// The typed weight is kept, but the dough-ball count becomes 0 in both Calc and
				// the field.
				Assert.Equal(0, Helper.Calc(form).m_dblNumeroPanielli1);
				Assert.Equal("0", txtNumero.Text);
			}
		}

		[Fact]
		public void J4_Teglia_PesoDaDimensioniCaricoEMaggiorazione()
		{
			// 30 × 40 × 0.55 = 660 g; the 10% increase gives 726.
			Assert.Equal(726, TegliaBox.CalcolaPeso(30, 40, 0.55, 10));
			Assert.Equal(660, TegliaBox.CalcolaPeso(30, 40, 0.55, 0));

			using (var box = new TegliaBox())
			{
				Assert.Equal(0.55.ToString(), Helper.Get<TextBox>(box, "txtCarico").Text);
				Helper.Get<TextBox>(box, "txtLunghezza").Text = "30";
				Helper.Get<TextBox>(box, "txtLarghezza").Text = "40";
				Helper.Get<TextBox>(box, "txtMajorPc").Text = "10";
				Assert.Equal("726 g", Helper.Get<Label>(box, "lblPeso").Text);

				double dblPeso = 0;
				TextBox txtErrato = null;
				Helper.Get<TextBox>(box, "txtLarghezza").Text = "4x";
				// Unreadable input returns false, hands back the faulty text box and shows "?" as
				// the weight.
				Assert.False(box.CalcolaPeso(ref dblPeso, ref txtErrato));
				Assert.Same(Helper.Get<TextBox>(box, "txtLarghezza"), txtErrato);
				Assert.Equal("?", Helper.Get<Label>(box, "lblPeso").Text);
			}
		}

		[Fact]
		public void J12_Tempistiche_SommaEFrigoControllati()
		{
			var calc = new Calc();
			calc.m_dblPuntataOre = 18;
			calc.m_dblApprettoOre = 6;
			calc.m_dblFrigoOre = 12;
			calc.m_dtblTempisAppretto.Rows.Add(Global.eTypeTempis.Frigo, 5.0);
			calc.m_dtblTempisAppretto.Rows.Add(Global.eTypeTempis.TA, 1.0);
			// With true: 12 fridge hours less the 5 Frigo hours of the appretto gives 7. With
			// false the puntata table is still empty, so 12.
			Assert.Equal(7, calc.GetOreFrigoDisponibile(true));
			Assert.Equal(12, calc.GetOreFrigoDisponibile(false));

			string strErr = string.Empty;
			calc.m_dtblTempisPuntata.Rows.Add(Global.eTypeTempis.TA, 6.0);
			calc.m_dtblTempisPuntata.Rows.Add(Global.eTypeTempis.Frigo, 7.0);
			// 6 + 7 = 13 h against an 18 h puntata fails the sum check.
			Assert.False(calc.CheckValueTempistiche(ref strErr));
			Assert.False(string.IsNullOrEmpty(Global.RmStrings.GetString("MsgErrTempisSomma")));
			Assert.Contains(Global.RmStrings.GetString("MsgErrTempisSomma"), strErr);

			strErr = string.Empty;
			calc.m_dtblTempisPuntata.Rows.Add(Global.eTypeTempis.TA, 5.0);
			// Adding 5 h brings the sum to 18. Now false gives 12 less the puntata's 7 Frigo
			// hours, that is 5.
			Assert.True(calc.CheckValueTempistiche(ref strErr));
			Assert.Equal(5, calc.GetOreFrigoDisponibile(false));

			// The sum stays 6 + 8 + 4 = 18, but 8 Frigo hours exceed the 7 left after the
			// appretto.
			calc.m_dtblTempisPuntata.Rows[1]["Ore"] = 8.0;
			calc.m_dtblTempisPuntata.Rows[2]["Ore"] = 4.0;
			Assert.False(calc.CheckValueTempistiche(ref strErr));
			Assert.False(string.IsNullOrEmpty(Global.RmStrings.GetString("MsgErrTempisFrigo")));
			Assert.Contains(Global.RmStrings.GetString("MsgErrTempisFrigo"), strErr);
		}

		[Fact]
		public void J12_TempisticheBox_RigheEliminateLeggibili()
		{
			var calc = new Calc();
			calc.m_dblPuntataOre = 10;
			calc.m_dblFrigoOre = 8;
			calc.m_dtblTempisPuntata.Rows.Add(Global.eTypeTempis.TA, 4.0);
			calc.m_dtblTempisPuntata.Rows.Add(Global.eTypeTempis.Frigo, 3.0);
			calc.m_dtblTempisPuntata.AcceptChanges();
			// The second row is marked Deleted before the dialog opens; the constructor's
			// AcceptChanges must remove it, leaving one row.
			calc.m_dtblTempisPuntata.Rows[1].Delete();

			using (var box = new TempisticheBox(ref calc.m_dtblTempisPuntata, calc.m_dblPuntataOre, calc.GetOreFrigoDisponibile(true)))
			{
				Assert.Equal(1, calc.m_dtblTempisPuntata.Rows.Count);
				box.AggiungiRiga(Global.eTypeTempis.Frigo, 6.0);
				box.AggiungiRiga(Global.eTypeTempis.TA, 1.0);
				string strErr = string.Empty;
				// 4 + 6 + 1 = 11 h exceeds the 10 h phase. Removing the TA 1 h row leaves 10 h,
				// with 6 Frigo hours within the 8 available.
				Assert.False(box.Controlla(ref strErr));
				box.EliminaRiga(2);
				Assert.True(box.Controlla(ref strErr));
				// The dialog edits the Calc's own table, so the rows it added are visible there.
				Assert.Equal(2, calc.m_dtblTempisPuntata.Rows.Count);
				Assert.NotEqual(0, calc.GetValueTempis());
			}
		}
	}
}
