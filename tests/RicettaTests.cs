/*
 * Checks that a recipe survives saving to an XML file, copying through the clipboard and pasting
 * back, and how reading reports bad input. CompilaRicetta changes a recipe on every tab, partly
 * through the form's controls and partly through Calc fields set directly. Valori snapshots Calc's
 * public fields after UpdateData(false). Each round trip compares the snapshot taken before saving
 * with the one taken after Reset, loading and MostraRicetta. ConFormulaVecchia wraps the form
 * tests, turning Global.CalculChaleur off and restoring it and TypeCalcul afterwards. The error
 * tests trace the counts the readers return and the resource messages they add to strErr; the last
 * test runs under an Italian culture.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace VelsaRix.Tests
{
	/// <summary>
	/// J14 fichier recette, J15 recette par le presse-papiers, erreurs de lecture
	/// </summary>
	public class RicettaTests
	{
		/// <summary>
		/// Formats with the current culture, as a user would type it, so V(42.5) gives "42,5" where
		/// the decimal separator is a comma.
		/// </summary>
		private static string V(double dbl)
		{
			return dbl.ToString();
		}

		// Valeurs de la recette lues a travers le formulaire (UpdateData(false)) ; les champs calcules restent hors
		private static Dictionary<string, object> Valori(MainForm form)
		{
			// The controls are passed into Calc first, so the snapshot reflects what the form
			// shows.
			Helper.Call(form, "UpdateData", false);
			Calc calc = Helper.Calc(form);
			var dic = new Dictionary<string, object>();
			// Every public instance field of Calc is taken except m_bCalculIsOk, m_dblPdrPcMax and
			// the DataTables. The timing tables are added below as text, and DateTime values are
			// stored in sortable "s" form.
			foreach (FieldInfo fi in typeof(Calc).GetFields(BindingFlags.Instance | BindingFlags.Public))
			{
				if (fi.Name == "m_bCalculIsOk" || fi.Name == "m_dblPdrPcMax" || fi.FieldType == typeof(System.Data.DataTable))
					continue;
				object val = fi.GetValue(calc);
				dic[fi.Name] = (val is DateTime) ? ((DateTime)val).ToString("s") : val;
			}
			dic["TempisPuntata"] = Righe(calc.m_dtblTempisPuntata);
			dic["TempisAppretto"] = Righe(calc.m_dtblTempisAppretto);
			return dic;
		}

		/// <summary>
		/// One "Tipo=Ore;" entry per row, with hours in invariant culture, so 24.0 hours gives "24"
		/// and two equal tables give equal strings.
		/// </summary>
		private static string Righe(System.Data.DataTable dtbl)
		{
			var sb = new StringBuilder();
			foreach (System.Data.DataRow row in dtbl.Rows)
				sb.Append(row["Tipo"]).Append('=').Append(Convert.ToDouble(row["Ore"]).ToString(CultureInfo.InvariantCulture)).Append(';');
			return sb.ToString();
		}

		// Une recette changee sur tous les onglets, comme l'utilisateur la saisit
		private static void CompilaRicetta(MainForm form)
		{
			Calc calc = Helper.Calc(form);
			// Each Helper.Type sets a text box's Text, as typing would.
			Helper.Type(form, "txtNomeRicetta", "Napoletana 48h");
			Helper.Type(form, "txtNote", "Farina macinata a pietra" + Environment.NewLine + "forno a legna");
			Helper.Type(form, "txtNumeroPanielli1", "6");
			Helper.Type(form, "txtPesoPaniello1", "260");
			Helper.Type(form, "txtNumeroPanielli2", "2");
			Helper.Type(form, "txtPesoPaniello2", V(412.5));
			Helper.Type(form, "txtIdro", "68");
			Helper.Type(form, "txtSaleLitro", V(42.5));
			Helper.Type(form, "txtGrassiLitro", "12");
			Helper.Type(form, "txtImpastamento", "18");
			Helper.Type(form, "txtPuntataOre", "30");
			Helper.Type(form, "txtApprettoOre", "6");
			Helper.Type(form, "txtFrigoOre", "24");
			Helper.Type(form, "txtTemperatura", "21");
			Helper.Type(form, "txtTempPuntata", "19");
			Helper.Type(form, "txtTempAppretto", "23");
			// Chooses formula 2 in the calculation choice.
			Helper.Get<RadioButton>(form, "rbtnJapi2").Checked = true;
			Helper.Type(form, "txtCoefCalcolo", V(61.3));
			Helper.Get<NumericUpDown>(form, "nudFarina2").Value = 30;
			Helper.Get<NumericUpDown>(form, "nudFarina3").Value = 10;
			Helper.Type(form, "txtFarina1_w", "320");
			Helper.Type(form, "txtFarina2_w", "260");
			Helper.Type(form, "txtFarina3_w", "380");
			Helper.Get<NumericUpDown>(form, "nudAcqua2").Value = 40;
			Helper.Type(form, "txtAcqua1_nome", "Rubinetto");
			Helper.Type(form, "txtAcqua1_Ca", "95");
			Helper.Type(form, "txtAcqua1_Mg", V(20.4));
			Helper.Type(form, "txtAcqua2_nome", "Oligominerale");
			Helper.Type(form, "txtAcqua2_Ca", "12");
			Helper.Type(form, "txtAcqua2_Mg", "3");
			Helper.Get<RadioButton>(form, "rbtnPdrCalcFarinaSola").Checked = true;
			Helper.Get<NumericUpDown>(form, "nudPdr").Value = 10;
			Helper.Type(form, "txtRapportoFS", V(2.5));
			Helper.Get<RadioButton>(form, "rbtnPreimpBiga").Checked = true;
			Helper.Type(form, "txtPreimpFarina", "40");
			Helper.Type(form, "txtPreimpAcqua", "45");
			Helper.Type(form, "txtPreimpOre", "16");
			Helper.Get<DateTimePicker>(form, "dateTimePicker1").Value = new DateTime(2025, 6, 14, 19, 30, 0);
			// The values entered so far are passed to Calc before the yeast preset is chosen.
			Helper.Call(form, "UpdateData", false);
			// Lievito preimpostato per litro d'acqua
			Helper.Get<ComboBox>(form, "cbLievPreset").SelectedIndex = 1;
			Helper.Get<RadioButton>(form, "rbtnPresetLievito").Checked = true;
			Helper.Type(form, "txtLievFarinAcquaGram", V(1.8));
			// Teglia e tempistiche arrivano dai loro dialoghi
			calc.m_dblTLunghezza1 = 40;
			// The three puntata rows and one appretto row give the four timing rows the file test
			// expects.
			calc.m_dblTLarghezza1 = 30;
			calc.m_dblTMajorPc1 = 5;
			calc.m_dtblTempisPuntata.Rows.Add(Global.eTypeTempis.TA, 2.0);
			calc.m_dtblTempisPuntata.Rows.Add(Global.eTypeTempis.Frigo, 24.0);
			calc.m_dtblTempisPuntata.Rows.Add(Global.eTypeTempis.TA, 4.0);
			calc.m_dtblTempisAppretto.Rows.Add(Global.eTypeTempis.TA, 6.0);
		}

		// Ce que font OnBtnAprireClick / OnItmRicettaCollaXmlClick une fois les donnees lues
		private static void MostraRicetta(MainForm form)
		{
			// Same order as the open and paste handlers: the formula choice is checked, Calc is
			// shown in the controls, then the checkbox state is set.
			Helper.Call(form, "CheckChoixFormule");
			Helper.Call(form, "UpdateData", true);
			Helper.Call(form, "InitCheckboxState");
		}

		/// <summary>
		/// Saves CalculChaleur and TypeCalcul, turns CalculChaleur off, then creates the form. In
		/// finally the form is disposed and both settings are restored, TypeCalcul in case the test
		/// changed it.
		/// </summary>
		private static void ConFormulaVecchia(Action<MainForm> test)
		{
			bool bChaleur = Global.CalculChaleur;
			Global.eTypeCalcul eTypeCalcul = Global.TypeCalcul;
			Global.CalculChaleur = false;
			MainForm form = Helper.NewForm();
			try
			{
				test(form);
			}
			finally
			{
				form.Dispose();
				Global.CalculChaleur = bChaleur;
				Global.TypeCalcul = eTypeCalcul;
			}
		}

		/// <summary>
		/// A full save, reset and load must bring back every snapshot field and the radio and combo
		/// choices.
		/// </summary>
		[Fact]
		public void J14_SalvaResetApri_RiportaOgniCampo()
		{
			ConFormulaVecchia(form =>
			{
				Calc calc = Helper.Calc(form);
				CompilaRicetta(form);
				var prima = Valori(form);
				string strPath = Path.Combine(Path.GetTempPath(), "velsarix_j14.xml");
				string strErr = string.Empty;

				// The return value counts the items written.
				Int16 nbScritti = calc.EnregistrerDonnees(strPath, ref strErr);
				Assert.Equal(string.Empty, strErr);
				var doc = new XmlDocument();
				doc.Load(strPath);
				Assert.Equal("Ricetta", doc.DocumentElement.Name);
				// Numbers are written with a '.' separator.
				Assert.Equal("42.5", doc.DocumentElement["SaleLitro"].InnerText);
				Assert.Equal("2025-06-14T19:30:00", doc.DocumentElement["CotturaDataOra"].InnerText);
				// Three puntata rows plus one appretto row.
				Assert.Equal(4, doc.DocumentElement["TempisPuntata"].ChildNodes.Count + doc.DocumentElement["TempisAppretto"].ChildNodes.Count);
				// The count is the root's children minus the two timing containers plus their four
				// rows, so each timing row counts once. With N children the count is N - 2 + 4.
				Assert.Equal(doc.DocumentElement.ChildNodes.Count - 2 + 4, nbScritti);

				Helper.Call(form, "Reset");
				// Reset is followed by putting the preset combo back to index 0 here, so the later
				// check of index 1 shows that loading restored it.
				Helper.Get<ComboBox>(form, "cbLievPreset").SelectedIndex = 0;
				Assert.Equal(string.Empty, calc.m_strNomeRicetta);
				// Shows that Reset really changed a value before the load.
				Assert.NotEqual(prima["m_dblPreimpFarina"], calc.m_dblPreimpFarina);
				Assert.Equal(0, calc.m_dtblTempisPuntata.Rows.Count);

				Int16 nbLetti = calc.ChargerDonnees(strPath, ref strErr);
				MostraRicetta(form);
				Assert.Equal(string.Empty, strErr);
				// Reading must count as many items as writing did.
				Assert.Equal(nbScritti, nbLetti);
				Assert.Equal(prima, Valori(form));
				Assert.Equal("Napoletana 48h", Helper.Get<TextBox>(form, "txtNomeRicetta").Text);
				// The recipe keeps its own formula flag from the file, although
				// Global.CalculChaleur is off.
				Assert.True(calc.m_bCalculChaleur);
				Assert.True(Helper.Get<RadioButton>(form, "rbtnPresetLievito").Checked);
				Assert.Equal(1, Helper.Get<ComboBox>(form, "cbLievPreset").SelectedIndex);
				Assert.True(Helper.Get<RadioButton>(form, "rbtnPreimpBiga").Checked);
				Assert.True(Helper.Get<RadioButton>(form, "rbtnPdrCalcFarinaSola").Checked);
				File.Delete(strPath);
			});
		}

		/// <summary>
		/// The clipboard copy must equal the XML export, and pasting it back must restore the whole
		/// snapshot, as loading a file does.
		/// </summary>
		[Fact]
		public void J15_CopiaIncollaXml_ComeIlFile()
		{
			ConFormulaVecchia(form =>
			{
				Calc calc = Helper.Calc(form);
				CompilaRicetta(form);
				var prima = Valori(form);

				// Copia ricetta come XML : il writer del chiamante e gia svuotato nel StringBuilder
				var sb = new StringBuilder();
				// The writer is passed by ref, so ExporterDonneesXml can use it directly.
				XmlWriter w = XmlWriter.Create(sb);
				string strInfo = string.Empty;
				calc.ExporterDonneesXml(ref w, ref strInfo);
				string strXml = sb.ToString();
				Assert.Equal(string.Empty, strInfo);
				// The root element is closed in the text, so the writer's output is complete when
				// read.
				Assert.EndsWith("</Ricetta>", strXml);
				Assert.Contains("<NomeRicetta>Napoletana 48h</NomeRicetta>", strXml);

				// The copy menu item must put the same XML on the clipboard.
				Helper.Click(form, "OnItmRicettaCopiaXmlClick");
				Assert.Equal(strXml, Clipboard.GetText());

				Helper.Call(form, "Reset");
				string strErr = string.Empty;
				Int16 nb = calc.ImportaRicetta(Clipboard.GetText(), ref strErr);
				MostraRicetta(form);
				Assert.Equal(string.Empty, strErr);
				// More than 60 items read is required, as the counts show for a full recipe.
				Assert.True(nb > 60);
				Assert.Equal(prima, Valori(form));
				Assert.True(Helper.Get<RadioButton>(form, "rbtnPresetLievito").Checked);

				// Il testo copiato, salvato in un file UTF-8 (dichiara utf-16), si apre come un file
				string strPath = Path.Combine(Path.GetTempPath(), "velsarix_j15.xml");
				// XmlWriter over a StringBuilder declares utf-16 in the text; WriteAllText saves
				// UTF-8, and the file must still load with the same count.
				File.WriteAllText(strPath, strXml);
				Helper.Call(form, "Reset");
				Assert.Equal(nb, calc.ChargerDonnees(strPath, ref strErr));
				Assert.Equal(string.Empty, strErr);
				File.Delete(strPath);
			});
		}

		/// <summary>
		/// A recipe with formula 2 and no preset, under a matching global choice, shows formula 2
		/// selected and its coefficient.
		/// </summary>
		[Fact]
		public void J15_FormulaSenzaPreset_TornaNeiPulsanti()
		{
			ConFormulaVecchia(form =>
			{
				Calc calc = Helper.Calc(form);
				string strErr = string.Empty;
				// Formula 2 senza preset, come la scelta globale : nessun avviso da CheckChoixFormule
				Global.CalculChaleur = true;
				// Three elements give a count of 3.
				Int16 nb = calc.ImportaRicetta("<Ricetta><CalculChaleur>true</CalculChaleur><CoefCalcoloAT>63.2</CoefCalcoloAT>"
					+ "<PresetLievito>false</PresetLievito></Ricetta>", ref strErr);
				MostraRicetta(form);
				Assert.Equal(3, nb);
				Assert.True(Helper.Get<RadioButton>(form, "rbtnJapi2").Checked);
				Assert.Equal(V(63.2), Helper.Get<TextBox>(form, "txtCoefCalcolo").Text);
			});
		}

		/// <summary>
		/// Malformed XML, a non-recipe file, a missing file and bad field values each give their
		/// own message.
		/// </summary>
		[Fact]
		public void Errori_XmlMalformato_NonRicetta_NumeroErrato()
		{
			ConFormulaVecchia(form =>
			{
				Calc calc = Helper.Calc(form);
				string strErr = string.Empty;

				// Idro is never closed, so parsing fails, nothing is read and 0 is returned.
				Assert.Equal(0, calc.ImportaRicetta("<Ricetta><Idro>70</Ricetta>", ref strErr));
				Assert.StartsWith(Global.RmStrings.GetString("MsgErrXmlRicetta"), strErr);
				strErr = string.Empty;
				Assert.Equal(0, calc.ImportaRicetta(string.Empty, ref strErr));
				Assert.StartsWith(Global.RmStrings.GetString("MsgErrXmlRicetta"), strErr);

				// Un file che non e una ricetta : messaggio, il form resta come dopo il reset
				string strPath = Path.Combine(Path.GetTempPath(), "velsarix_nonricetta.xml");
				// Well-formed XML whose root is not Ricetta.
				File.WriteAllText(strPath, "<?xml version=\"1.0\"?><configuration><appSettings/></configuration>");
				Helper.Call(form, "Reset");
				var reset = Valori(form);
				strErr = string.Empty;
				Assert.Equal(0, calc.ChargerDonnees(strPath, ref strErr));
				// This message is the whole error text, ended by a newline.
				Assert.Equal(Global.RmStrings.GetString("MsgErrNonRicetta") + Environment.NewLine, strErr);
				// The rejected file leaves the form exactly as after Reset.
				Assert.Equal(reset, Valori(form));
				File.Delete(strPath);
				strErr = string.Empty;
				// The file was deleted above, so opening it fails.
				Assert.Equal(0, calc.ChargerDonnees(strPath, ref strErr));
				Assert.StartsWith(Global.RmStrings.GetString("MsgErrFileRicetta"), strErr);

				// Un numero errato non ferma gli altri campi ; i campi assenti restano ai valori di default
				strErr = string.Empty;
				double dblIdro = calc.m_dblIdro;
				// Traced: NomeRicetta and SaleLitro are read. Idro "6,8" is rejected and keeps its
				// value. Farina2Pc 140 is rejected and stays 0. TypePreimpasto 7 is rejected,
				// leaving Autolyse. In TempisAppretto the "Caldo" row is rejected and the Frigo
				// row kept, giving 2 fields + 1 row = 3.
				Int16 nb = calc.ImportaRicetta("<Ricetta><NomeRicetta>Teglia</NomeRicetta><Idro>6,8</Idro><SaleLitro>44.5</SaleLitro>"
					+ "<Farina2Pc>140</Farina2Pc><TypePreimpasto>7</TypePreimpasto>"
					+ "<TempisAppretto><Riga Tipo=\"Caldo\" Ore=\"2\" /><Riga Tipo=\"Frigo\" Ore=\"3.5\" /></TempisAppretto></Ricetta>", ref strErr);
				Assert.Equal(3, nb);
				Assert.Equal("Teglia", calc.m_strNomeRicetta);
				Assert.Equal(dblIdro, calc.m_dblIdro);
				Assert.Equal(44.5, calc.m_dblSaleLitro);
				Assert.Equal(0, calc.m_dblFarina2Pc);
				Assert.Equal(Convert.ToInt16(Global.eTypePreimpasto.Autolyse), calc.m_nTypePreimpasto);
				Assert.Equal(1, calc.m_dtblTempisAppretto.Rows.Count);
				string strCampo = Global.RmStrings.GetString("MsgErrCampoRicetta");
				// Each rejected field adds a line, quoting the field name and, for Idro, the raw
				// value.
				Assert.Contains(strCampo + "Idro = \"6,8\"", strErr);
				Assert.Contains(strCampo + "Farina2Pc", strErr);
				Assert.Contains(strCampo + "TypePreimpasto", strErr);
				Assert.Contains(strCampo + "TempisAppretto", strErr);
			});
		}

		/// <summary>
		/// Under it-IT, which uses a comma decimal separator, numbers must still be written and
		/// read with '.'.
		/// </summary>
		[Fact]
		public void NumeriInCulturaInvariante()
		{
			CultureInfo culture = Thread.CurrentThread.CurrentCulture;
			try
			{
				Thread.CurrentThread.CurrentCulture = new CultureInfo("it-IT");
				Calc calc = new Calc();
				calc.m_dblSaleLitro = 42.5;
				calc.m_dtblTempisPuntata.Rows.Add(Global.eTypeTempis.Frigo, 18.5);
				var sb = new StringBuilder();
				XmlWriter w = XmlWriter.Create(sb);
				string strInfo = string.Empty;
				calc.ExporterDonneesXml(ref w, ref strInfo);
				Assert.Contains("<SaleLitro>42.5</SaleLitro>", sb.ToString());
				Assert.Contains("<Riga Tipo=\"Frigo\" Ore=\"18.5\" />", sb.ToString());
				Calc letto = new Calc();
				string strErr = string.Empty;
				letto.ImportaRicetta(sb.ToString(), ref strErr);
				Assert.Equal(string.Empty, strErr);
				Assert.Equal(42.5, letto.m_dblSaleLitro);
				// Reading back gives the same values, including the timing hours.
				Assert.Equal(18.5, letto.m_dtblTempisPuntata.Rows[0]["Ore"]);
			}
			finally
			{
				// The thread culture is restored even when an assertion fails.
				Thread.CurrentThread.CurrentCulture = culture;
			}
		}
	}
}
