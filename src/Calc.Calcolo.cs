/*
 * Turns the recipe fields into ingredient weights, a preferment split and a baking schedule, then
 * renders them as rows of the result table. GetPdrPcMax runs the basic input checks and sets the
 * PDR cap. Calcola then checks the formula domain, the preset and the preferment, calls
 * CalcolaBase (which relies on GetLievitoPerFarina and GetLievitoFormula) and scales the batch for
 * PDR. Only when its own checks and the detailed timing check pass does it store a snapshot in the
 * m_dblRes fields and set m_bCalculIsOk. GenererTableResult reads that snapshot together with the
 * current timing and preferment fields, so it must follow a successful Calcola. GetOreConsigliate
 * and GetWConsigliata relate flour strength W to maturation hours.
 */
using System;
using System.Data;
using System.Globalization;
using System.Net;

namespace VelsaRix
{
	public partial class Calc
	{
		// PDR al massimo la meta dell'impasto
		private const double PdrPcMaxImpasto = 50.0;

		#region Risultati dell'ultimo calcolo
		/// <summary>
		/// Snapshot of the last successful calculation, written only by Calcola after every check
		/// has passed. GenererTableResult and the mix getters read it, so it keeps the previous
		/// values after a failed run.
		/// </summary>
		private string m_strResPanielli;
		private double m_dblResImpasto;
		private double m_dblResFarina;
		private double m_dblResAcqua;
		private double m_dblResSale;
		private double m_dblResGrassi;
		private double m_dblResLievito;
		private double m_dblResPdr;
		private double m_dblResPreFarina;
		private double m_dblResPreAcqua;
		private double m_dblResPreSale;
		/// <summary>
		/// Holds either the whole yeast amount, when the preferment receives the yeast, or 0.
		/// </summary>
		private double m_dblResPreLievito;
		private bool m_bResLievitoS;
		/// <summary>
		/// Holds 0 for a preset dose, and 1 or 2 for the formula that was used.
		/// </summary>
		private Int16 m_nResFormula;
		private double m_dblResCoef;
		#endregion

		/// <summary>
		/// Fetches the text for a key from Global.RmStrings. Every message and label in this part
		/// goes through it.
		/// </summary>
		private static string Res(string strKey)
		{
			return Global.RmStrings.GetString(strKey);
		}

		private double GetImpastoPanielli()
		{
			// Gives the total dough weight from the three ball entries. For example, 3 × 250 g
			// plus 2 × 180 g gives 1110 g.
			return this.m_dblNumeroPanielli1 * this.m_dblPesoPaniello1 + this.m_dblNumeroPanielli2 * this.m_dblPesoPaniello2
				+ this.m_dblNumeroPanielli3 * this.m_dblPesoPaniello3;
		}

		private double GetOreEquivalenti()
		{
			// With 20 h rise, 4 h proof and 18 h of that time in the fridge, this gives 24 − 0.9 ×
			// 18 = 7.8 h. That is 6 ambient hours plus 1.8.
			return this.m_dblPuntataOre + this.m_dblApprettoOre - 0.9 * this.m_dblFrigoOre;
		}

		// Lievito fresco in g per litro d'acqua: L = C * (1 + S/200) * (1 + G/300) / (H^1.1 * (T/20)^2), S sale e G grassi in g/l,
		// H ore equivalenti (ore a TA + 0.1 * ore frigo), T temperatura in °C; la formula 2 (alte temperature) divide ancora per 1 + e^((T-32)/2).
		private double GetLievitoFormula()
		{
			double dblOre = this.GetOreEquivalenti();
			// If the equivalent hours or the temperature are zero or less, the power terms would
			// be zero or NaN. In that case the dose is 0 instead.
			if (dblOre <= 0 || this.m_dblTemperatura <= 0)
				return 0;
			// With S = 25, G = 0, H = 8 and T = 20, this gives 1.125 / (8^1.1 ≈ 9.85) ≈ 0.114.
			// That value is then multiplied by the chosen coefficient.
			double dblLiev = (1 + this.m_dblSaleLitro / 200.0) * (1 + this.m_dblGrassiLitro / 300.0)
				/ (Math.Pow(dblOre, 1.1) * Math.Pow(this.m_dblTemperatura / 20.0, 2));
			// At 32 °C the extra divisor is 1 + e^0 = 2, which halves the dose. Above 32 °C the
			// divisor grows quickly.
			if (this.m_bCalculChaleur)
				return this.m_dblCoefCalcoloAT * dblLiev / (1 + Math.Exp((this.m_dblTemperatura - 32.0) / 2.0));
			return this.m_dblCoefCalcolo * dblLiev;
		}

		private bool IsPreimpLievito()
		{
			// True when there is preferment flour and the preferment type is anything other than
			// Autolyse. Only such a preferment takes the yeast.
			return this.m_dblPreimpFarina > 0 && this.m_nTypePreimpasto != Convert.ToInt16(Global.eTypePreimpasto.Autolyse);
		}

		/// <summary>
		/// Lievito da pesare per grammo di farina; il preset si riferisce al preimpasto che riceve il lievito (biga, poolish)
		/// </summary>
		private double GetLievitoPerFarina()
		{
			double dblLiev;
			// When the preferment takes the yeast, the preset dose is scaled to the preferment's
			// share. Its flour percentage and its own water percentage replace 100 % flour and the
			// dough hydration.
			double dblPreFarina = this.IsPreimpLievito() ? this.m_dblPreimpFarina / 100.0 : 1.0;
			double dblAcqua = this.IsPreimpLievito() ? this.m_dblPreimpAcqua / 100.0 : this.m_dblIdro / 100.0;
			if (!this.m_bPresetLievito)
				dblLiev = this.m_dblIdro / 100.0 * this.GetLievitoFormula() / 1000.0;
			else if (Global.TypeCalcul == Global.eTypeCalcul.Farina)
				dblLiev = dblPreFarina * this.m_dblLievKilo / 1000.0;
			else
				dblLiev = dblPreFarina * dblAcqua * this.m_dblLievLitro / 1000.0;
			// In LdbS mode the amount is divided by the ratio; a ratio of 3 turns 0.0009 into
			// 0.0003. A ratio of zero or less leaves the amount unchanged here, and Calcola
			// reports it as an error.
			if (Global.LievitoFS == Global.eLievito.LdbS && this.m_dblRapportoLievFS > 0)
				dblLiev /= this.m_dblRapportoLievFS;
			return dblLiev;
		}

		/// <summary>
		/// Impasto senza PDR : in modo 1 dalla somma dei panielli, in modo 2 come digitato
		/// </summary>
		private void CalcolaBase(ref double dblFarina, ref double dblAcqua, ref double dblSale, ref double dblGrassi, ref double dblLievito)
		{
			double dblLievFarina = this.GetLievitoPerFarina();
			if (Global.ChoixQuantites == Global.eQuantites.Choix1)
			{
				double dblIdro = this.m_dblIdro / 100.0;
				// Solves total = F + F·i + F·i·(S+G)/1000 + F·lf for F. Example: 750 g of balls at
				// 60 % hydration, 50 g/l salt and lf 0.0009 gives 750 / 1.6309 ≈ 459.9 g flour,
				// 275.9 g water, 13.8 g salt and 0.41 g yeast. These add back up to 750 g.
				dblFarina = this.GetImpastoPanielli() / (1 + dblIdro * (1 + (this.m_dblSaleLitro + this.m_dblGrassiLitro) / 1000.0) + dblLievFarina);
				dblAcqua = dblFarina * dblIdro;
				dblSale = dblAcqua * this.m_dblSaleLitro / 1000.0;
				dblGrassi = dblAcqua * this.m_dblGrassiLitro / 1000.0;
			}
			else
			{
				// Mode 2 uses the weights the user typed, so salt and fats need not match the
				// per-litre fields.
				dblFarina = this.m_dblFarina;
				dblAcqua = this.m_dblAcqua;
				dblSale = this.m_dblSale;
				dblGrassi = this.m_dblGrassi;
			}
			// In both modes the yeast amount follows from the flour.
			dblLievito = dblFarina * dblLievFarina;
		}

		private double GetPdr(double dblImpasto, double dblFarina)
		{
			// FarinaSola takes the percentage of the flour only; any other value takes it of the
			// whole dough.
			if (this.m_nPdrCalc == Convert.ToInt16(Global.eCalcoloPdr.FarinaSola))
				return dblFarina * this.m_dblPdrPc / 100.0;
			return dblImpasto * this.m_dblPdrPc / 100.0;
		}

		public double GetPdrGrammi()
		{
			double dblFarina = 0, dblAcqua = 0, dblSale = 0, dblGrassi = 0, dblLievito = 0;
			this.CalcolaBase(ref dblFarina, ref dblAcqua, ref dblSale, ref dblGrassi, ref dblLievito);
			// PDR is taken on the dough before it is reduced, the same way Calcola does it. A
			// non-finite result becomes 0, so the caller always gets a number.
			double dblPdr = this.GetPdr(dblFarina + dblAcqua + dblSale + dblGrassi + dblLievito, dblFarina);
			if (double.IsNaN(dblPdr) || double.IsInfinity(dblPdr))
				return 0;
			return Math.Round(dblPdr, 0);
		}

		/// <summary>
		/// Controllo dei dati prima del calcolo e % massima di PDR
		/// </summary>
		public bool GetPdrPcMax(ref string strErr)
		{
			string strMsg = string.Empty;
			// The cap starts at 50 % of the dough and is recomputed for the flour-only mode. It is
			// written even when the checks below fail.
			this.m_dblPdrPcMax = PdrPcMaxImpasto;
			if (this.m_nPdrCalc == Convert.ToInt16(Global.eCalcoloPdr.FarinaSola))
			{
				// Half the dough (ignoring yeast) expressed against flour is 50 × (1 + i·(1 +
				// (S+G)/1000)). At 60 % hydration and 50 g/l salt this is 50 × 1.63 = 81.5 %,
				// floored to one decimal.
				double dblMax = PdrPcMaxImpasto * (1 + this.m_dblIdro / 100.0 * (1 + (this.m_dblSaleLitro + this.m_dblGrassiLitro) / 1000.0));
				if (dblMax > 0 && !double.IsInfinity(dblMax))
					this.m_dblPdrPcMax = Math.Floor(dblMax * 10.0) / 10.0;
			}
			if (Global.ChoixQuantites == Global.eQuantites.Choix1)
			{
				if (this.m_dblNumeroPanielli1 < 0 || this.m_dblNumeroPanielli2 < 0 || this.m_dblNumeroPanielli3 < 0
					|| this.m_dblPesoPaniello1 < 0 || this.m_dblPesoPaniello2 < 0 || this.m_dblPesoPaniello3 < 0 || this.GetImpastoPanielli() <= 0)
					strMsg += Res("MsgErrPanielli") + " ";
			}
			else if (!(this.m_dblFarina > 0))
				strMsg += Res("MsgErrFarina") + " ";
			// Hydration is checked only if no ball or flour error was found. The !(x > 0) form
			// also rejects NaN.
			if (strMsg == string.Empty && (!(this.m_dblIdro > 0) || double.IsInfinity(this.m_dblIdro)))
				strMsg += Res("MsgErrIdro") + " ";
			if (this.m_dblPuntataOre < 0 || this.m_dblApprettoOre < 0 || this.m_dblPuntataOre + this.m_dblApprettoOre <= 0)
				strMsg += Res("MsgErrOre") + " ";
			// The temperature must lie between 15 and 35 °C inclusive.
			if (this.m_dblTemperatura < 15 || this.m_dblTemperatura > 35)
				strMsg += Res("MsgErrTemperature") + " ";
			// On any error, all messages are appended, the last calculation is marked invalid and
			// the result table is emptied, so stale rows are not shown.
			if (strMsg != string.Empty)
			{
				strErr += strMsg;
				this.m_bCalculIsOk = false;
				this.m_dtblResult.Clear();
				return false;
			}
			return true;
		}

		public void Calcola(ref string strErr)
		{
			string strMsg = string.Empty;
			string strTempis = string.Empty;
			double dblFarina = 0, dblAcqua = 0, dblSale = 0, dblGrassi = 0, dblLievito = 0;
			// The equivalent hours are read before the checks. They feed the domain test, which is
			// skipped when the fridge hours are already rejected.
			double dblOreEquiv = this.GetOreEquivalenti();
			this.m_bCalculIsOk = false;

			if (this.m_dblFrigoOre < 0 || this.m_dblFrigoOre > this.m_dblPuntataOre + this.m_dblApprettoOre)
				strMsg += Res("MsgErrFrigoOre") + " ";
			else if (!this.m_bPresetLievito && (dblOreEquiv < 2 || dblOreEquiv > 120 || this.m_dblSaleLitro < 0 || this.m_dblSaleLitro > 100
				|| this.m_dblGrassiLitro < 0 || this.m_dblGrassiLitro > 200 || (this.m_bCalculChaleur ? this.m_dblCoefCalcoloAT : this.m_dblCoefCalcolo) <= 0))
				strMsg += Res("MsgErrDominioFormula") + " ";
			// A preset needs a positive dose in the unit of the current calculation type, g/kg of
			// flour or g/l of water.
			if (this.m_bPresetLievito && !((Global.TypeCalcul == Global.eTypeCalcul.Farina ? this.m_dblLievKilo : this.m_dblLievLitro) > 0))
				strMsg += Res("MsgErrLievPreset") + " ";
			if (Global.LievitoFS == Global.eLievito.LdbS && !(this.m_dblRapportoLievFS > 0))
				strMsg += Res("MsgErrRapportoFS") + " ";

			// Quantities are computed even when errors were found, because the preferment check
			// below needs the water and salt totals.
			this.CalcolaBase(ref dblFarina, ref dblAcqua, ref dblSale, ref dblGrassi, ref dblLievito);
			double dblImpasto = dblFarina + dblAcqua + dblSale + dblGrassi + dblLievito;
			double dblPdr = this.GetPdr(dblImpasto, dblFarina);
			// Scaling every component by 1 − PDR/total keeps the finished dough at the requested
			// weight. Example: 750 g with 10 % PDR gives 75 g and a factor of 0.9, so 459.9 g of
			// flour becomes 413.9 g. An empty batch gives a factor of 0.
			double dblResto = (dblImpasto > 0) ? 1 - dblPdr / dblImpasto : 0;
			dblFarina *= dblResto;
			dblAcqua *= dblResto;
			dblSale *= dblResto;
			dblGrassi *= dblResto;
			dblLievito *= dblResto;

			// Preferment flour is a share of the reduced flour, and its water and salt are
			// percentages of that preferment flour. For example, 30 % of 413.9 g is 124.2 g, and
			// at 100 % water that is also 124.2 g of water.
			double dblPreFarina = dblFarina * this.m_dblPreimpFarina / 100.0;
			double dblPreAcqua = dblPreFarina * this.m_dblPreimpAcqua / 100.0;
			double dblPreSale = dblPreFarina * this.m_dblPreimpSale / 100.0;
			// The preferment's flour share must be 0 to 100 %. It may not hold more water or salt
			// than the whole dough, with a 0.001 g tolerance for rounding.
			if (this.m_dblPreimpFarina < 0 || this.m_dblPreimpAcqua < 0 || this.m_dblPreimpSale < 0 || this.m_dblPreimpFarina > 100
				|| dblPreAcqua > dblAcqua + 0.001 || dblPreSale > dblSale + 0.001)
				strMsg += Res("MsgErrPreimpasto") + " ";

			// On error nothing is stored, and m_bCalculIsOk stays false as set at the start of the
			// method.
			if (strMsg != string.Empty)
			{
				strErr += strMsg;
				return;
			}
			// Le tempistiche errate sono segnalate dal chiamante (indicatore giallo)
			if (!this.CheckValueTempistiche(ref strTempis))
				return;

			// Without a preset, the formula result is stored in both units. For example, 1.5 g/l
			// at 60 % hydration is 0.9 g/kg.
			if (!this.m_bPresetLievito)
			{
				this.m_dblLievLitro = this.GetLievitoFormula();
				this.m_dblLievKilo = this.m_dblLievLitro * this.m_dblIdro / 100.0;
			}
			// In ball mode the reduced weights are written back to the input fields, so a later
			// calculation in mode 2 starts from them.
			if (Global.ChoixQuantites == Global.eQuantites.Choix1)
			{
				this.m_dblFarina = dblFarina;
				this.m_dblAcqua = dblAcqua;
				this.m_dblSale = dblSale;
				this.m_dblGrassi = dblGrassi;
				this.m_strResPanielli = string.Empty;
				double[,] panielli = { { this.m_dblNumeroPanielli1, this.m_dblPesoPaniello1 }, { this.m_dblNumeroPanielli2, this.m_dblPesoPaniello2 },
					{ this.m_dblNumeroPanielli3, this.m_dblPesoPaniello3 } };
				// Lists only the ball entries whose count and weight are both positive, joined by
				// " + ", for example "3 x 250 g + 2 x 180 g".
				for (int i = 0; i < 3; i++)
				{
					if (panielli[i, 0] > 0 && panielli[i, 1] > 0)
						this.m_strResPanielli += ((this.m_strResPanielli == string.Empty) ? string.Empty : " + ") + panielli[i, 0].ToString() + " x " + panielli[i, 1].ToString() + " g";
				}
			}
			else
				this.m_strResPanielli = string.Empty;
			this.m_dblResImpasto = dblImpasto;
			this.m_dblResFarina = dblFarina;
			this.m_dblResAcqua = dblAcqua;
			this.m_dblResSale = dblSale;
			this.m_dblResGrassi = dblGrassi;
			this.m_dblResLievito = dblLievito;
			this.m_dblResPdr = dblPdr;
			this.m_dblResPreFarina = dblPreFarina;
			this.m_dblResPreAcqua = dblPreAcqua;
			this.m_dblResPreSale = dblPreSale;
			// When the preferment takes the yeast, all of it goes into the preferment and none
			// into the closing dough.
			this.m_dblResPreLievito = this.IsPreimpLievito() ? dblLievito : 0;
			this.m_bResLievitoS = (Global.LievitoFS == Global.eLievito.LdbS);
			if (this.m_bPresetLievito)
			{
				// Formula code 0 marks a preset, so the info row shows the preset dose instead of
				// a coefficient.
				this.m_nResFormula = 0;
				this.m_dblResCoef = (Global.TypeCalcul == Global.eTypeCalcul.Farina) ? this.m_dblLievKilo : this.m_dblLievLitro;
			}
			else
			{
				this.m_nResFormula = (Int16)(this.m_bCalculChaleur ? 2 : 1);
				this.m_dblResCoef = this.m_bCalculChaleur ? this.m_dblCoefCalcoloAT : this.m_dblCoefCalcolo;
			}
			this.m_bCalculIsOk = true;
		}

		#region Tabella dei risultati
		/// <summary>
		/// Appends one result row. Type holds the line kind as Int16, and LibHtml holds an HTML
		/// version with the label in bold that the HTML export uses.
		/// </summary>
		private void AggiungiRiga(string strLibelle, string strValeur, Global.eTypeLigne eType)
		{
			DataRow row = this.m_dtblResult.NewRow();
			row["Libelle"] = strLibelle;
			row["Valeur"] = strValeur;
			row["Type"] = Convert.ToInt16(eType);
			row["LibHtml"] = "<b>" + WebUtility.HtmlEncode(strLibelle) + "</b>" + ((strValeur == string.Empty) ? string.Empty : ": " + WebUtility.HtmlEncode(strValeur));
			this.m_dtblResult.Rows.Add(row);
		}

		private static string Grammi(double dblPeso, int nDec)
		{
			// Math.Round rounds midpoints to even, and ToString uses the current culture. So 12.5
			// becomes "12 g".
			return Math.Round(dblPeso, nDec).ToString() + " g";
		}

		private static string PerLitro(double dblPeso, double dblAcqua)
		{
			// Gives grams per litre of the given water. For example, 13.8 g of salt in 275.9 g of
			// water shows " (50.02 g/l)". Zero water gives no suffix.
			return (dblAcqua > 0) ? " (" + Math.Round(dblPeso * 1000.0 / dblAcqua, 2).ToString() + " g/l)" : string.Empty;
		}

		private void AggiungiIngredienti(double dblFarina, double dblAcqua, double dblSale, double dblGrassi, double dblLievito, double dblPdr,
			string strAcqua, double dblAcquaLitro, Global.eTypeLigne eType)
		{
			// Salt and fats use the number of decimals from Global.GetSGDec. Flour, water and PDR
			// are shown in whole grams, and yeast with two decimals.
			int nDec = Global.GetSGDec();
			this.AggiungiRiga(Res("ResFarina"), Grammi(dblFarina, 0), eType);
			this.AggiungiRiga(Res("ResAcqua"), Grammi(dblAcqua, 0) + strAcqua, eType);
			// Salt and yeast rows appear only above 0.001 g, and fats and PDR only above 0. Flour
			// and water are always listed.
			if (dblSale > 0.001)
				this.AggiungiRiga(Res("ResSale"), Grammi(dblSale, nDec) + PerLitro(dblSale, dblAcquaLitro), eType);
			if (dblGrassi > 0)
				this.AggiungiRiga(Res("ResGrassi"), Grammi(dblGrassi, nDec) + PerLitro(dblGrassi, dblAcquaLitro), eType);
			if (dblLievito > 0.001)
				this.AggiungiRiga(Res(this.m_bResLievitoS ? "ResLievitoS" : "ResLievitoF"), Grammi(dblLievito, 2) + PerLitro(dblLievito, dblAcquaLitro), eType);
			if (dblPdr > 0)
				this.AggiungiRiga(Res("ResPdr"), Grammi(dblPdr, 0) + " (" + this.m_dblPdrPc.ToString() + " %)", eType);
		}

		/// <summary>
		/// Lists the detailed sub-periods of one phase, each starting where the previous one ended.
		/// For example, rows of 2 h and 6 h starting at 20:00 are shown at 20:00 and 22:00.
		/// </summary>
		private void AggiungiTempis(string strFase, DateTime dtInizio, DataTable dtblTempis, CultureInfo ci)
		{
			foreach (DataRow row in dtblTempis.Rows)
			{
				double dblOre = Convert.ToDouble(row["Ore"]);
				this.AggiungiRiga("   " + strFase + " - " + ((Global.eTypeTempis)Convert.ToInt32(row["Tipo"])).ToString(), dtInizio.ToString("ddd dd/MM HH:mm", ci) + " (" + dblOre.ToString() + " h)", Global.eTypeLigne.Normal);
				dtInizio = dtInizio.AddHours(dblOre);
			}
		}

		public void GenererTableResult()
		{
			// The table is emptied first, so an invalid calculation leaves it empty.
			this.m_dtblResult.Clear();
			if (!this.m_bCalculIsOk)
				return;
			// Dates are formatted in French or Italian, depending on Global.Langue.
			CultureInfo ci = new CultureInfo((Global.Langue == Global.eLangue.fr) ? "fr-FR" : "it-IT");
			// Hydration is shown from the reduced weights; since flour and water are scaled by the
			// same factor, it stays at the input percentage, for example " (60 %)".
			string strIdro = (this.m_dblResFarina > 0) ? " (" + Math.Round(this.m_dblResAcqua * 100.0 / this.m_dblResFarina, 1).ToString() + " %)" : string.Empty;

			this.AggiungiRiga(Res("ResImpasto"), this.m_strResPanielli, Global.eTypeLigne.Titre);
			this.AggiungiIngredienti(this.m_dblResFarina, this.m_dblResAcqua, this.m_dblResSale, this.m_dblResGrassi, this.m_dblResLievito, this.m_dblResPdr,
				strIdro, this.m_dblResAcqua, Global.eTypeLigne.Normal);
			this.AggiungiRiga(Res("ResTotale"), Grammi(this.m_dblResImpasto, 0), Global.eTypeLigne.EnTete);

			string strPreimp = Res("ResAutolisi");
			if (this.m_nTypePreimpasto == Convert.ToInt16(Global.eTypePreimpasto.Biga))
				strPreimp = Res("ResBiga");
			else if (this.m_nTypePreimpasto == Convert.ToInt16(Global.eTypePreimpasto.Poolish))
				strPreimp = Res("ResPoolish");
			// The preferment section appears only when the stored preferment flour is positive.
			// The closing rows then show the totals minus the preferment part.
			bool bPreimp = this.m_dblResPreFarina > 0;
			if (bPreimp)
			{
				this.AggiungiRiga(strPreimp, (this.m_dblPreimpOre > 0) ? this.m_dblPreimpOre.ToString() + " h" : string.Empty, Global.eTypeLigne.Titre);
				this.AggiungiIngredienti(this.m_dblResPreFarina, this.m_dblResPreAcqua, this.m_dblResPreSale, 0, this.m_dblResPreLievito, 0,
					" (" + this.m_dblPreimpAcqua.ToString() + " %)", this.m_dblResPreAcqua, Global.eTypeLigne.PreImpasto);
				this.AggiungiRiga(Res("ResChiusura"), string.Empty, Global.eTypeLigne.Titre);
				// Fats and PDR go entirely into the closing dough. Water 0 is passed, so the
				// closing rows carry no g/l suffix.
				this.AggiungiIngredienti(this.m_dblResFarina - this.m_dblResPreFarina, this.m_dblResAcqua - this.m_dblResPreAcqua, this.m_dblResSale - this.m_dblResPreSale,
					this.m_dblResGrassi, this.m_dblResLievito - this.m_dblResPreLievito, this.m_dblResPdr, string.Empty, 0, Global.eTypeLigne.Normal);
			}

			// The schedule is counted backwards from baking. Example: baking at 20:00 with 4 h
			// proof, 20 h rise and 15 min mixing puts the proof at 16:00, the rise at 20:00 the
			// day before and mixing at 19:45 the day before.
			DateTime dtAppretto = this.m_dtCotturaDataOra.AddHours(-this.m_dblApprettoOre);
			DateTime dtPuntata = dtAppretto.AddHours(-this.m_dblPuntataOre);
			DateTime dtImpasto = dtPuntata.AddMinutes(-this.m_dblImpastamento);
			this.AggiungiRiga(Res("ResTempistiche"), string.Empty, Global.eTypeLigne.Titre);
			// The preferment start is shown only when it has positive hours; it is placed that
			// many hours before mixing.
			if (bPreimp && this.m_dblPreimpOre > 0)
				this.AggiungiRiga(strPreimp, dtImpasto.AddHours(-this.m_dblPreimpOre).ToString("ddd dd/MM HH:mm", ci) + " (" + this.m_dblPreimpOre.ToString() + " h)", Global.eTypeLigne.Normal);
			this.AggiungiRiga(Res("ResImpastamento"), dtImpasto.ToString("ddd dd/MM HH:mm", ci) + " (" + this.m_dblImpastamento.ToString() + " min)", Global.eTypeLigne.Normal);
			this.AggiungiRiga(Res("ResPuntata"), dtPuntata.ToString("ddd dd/MM HH:mm", ci) + " (" + this.m_dblPuntataOre.ToString() + " h)", Global.eTypeLigne.Normal);
			this.AggiungiTempis(Res("ResPuntata"), dtPuntata, this.m_dtblTempisPuntata, ci);
			this.AggiungiRiga(Res("ResAppretto"), dtAppretto.ToString("ddd dd/MM HH:mm", ci) + " (" + this.m_dblApprettoOre.ToString() + " h)", Global.eTypeLigne.Normal);
			this.AggiungiTempis(Res("ResAppretto"), dtAppretto, this.m_dtblTempisAppretto, ci);
			this.AggiungiRiga(Res("ResCottura"), this.m_dtCotturaDataOra.ToString("ddd dd/MM HH:mm", ci), Global.eTypeLigne.Normal);

			string strInfo;
			// Preset runs show the dose with the unit of the current calculation type. Formula
			// runs name formula 1 or 2 together with its coefficient.
			if (this.m_nResFormula == 0)
				strInfo = string.Format(Res("ResPreset"), this.m_dblResCoef.ToString() + ((Global.TypeCalcul == Global.eTypeCalcul.Farina) ? " g/kg" : " g/l"));
			else
				strInfo = string.Format(Res((this.m_nResFormula == 2) ? "ResFormula2" : "ResFormula1"), this.m_dblResCoef.ToString());
			this.AggiungiRiga(Res("ResInfo"), strInfo, Global.eTypeLigne.EnTete);
		}
		#endregion

		#region Consigli di maturazione
		// Ore minime di maturazione per la forza W: 16 h a W 300, doppie ogni 100 di W
		public string GetOreConsigliate(double dblW)
		{
			// W 400 gives 16 × 2 = 32 h, and W 250 gives 16 × 2^−0.5 ≈ 11 h.
			return string.Format(Res("TxtOreConsigliate"), Math.Round(16.0 * Math.Pow(2, (dblW - 300.0) / 100.0), 0));
		}

		public string GetWConsigliata()
		{
			// Fridge hours are left out of the total unless Global.ForzaConOreFrigo is set.
			double dblOre = this.m_dblPuntataOre + this.m_dblApprettoOre;
			if (!Global.ForzaConOreFrigo)
				dblOre -= this.m_dblFrigoOre;
			// This is the inverse of the rule above. For example, 24 h gives 300 + 100 × log2(1.5)
			// ≈ 358.5, which rounds to 360. No hours gives the floor value of 170.
			double dblW = (dblOre > 0) ? 300.0 + 100.0 * Math.Log(dblOre / 16.0, 2) : 170;
			// Rounded to the nearest ten and kept within 170 to 450.
			dblW = Math.Min(450, Math.Max(170, Math.Round(dblW / 10.0) * 10.0));
			return string.Format(Res("TxtWConsigliata"), Math.Round(dblOre, 1), dblW);
		}
		#endregion

		/// <summary>
		/// Derives water, salt and fats from the typed flour and the percentage fields, and writes
		/// them both to the ref arguments and to the instance. Without a positive flour weight,
		/// only the error text is appended.
		/// </summary>
		public bool UsaPercentuale(ref double dblAcqua, ref double dblSale, ref double dblGrassi, ref string strMsg)
		{
			if (!(this.m_dblFarina > 0))
			{
				strMsg += Res("MsgErrFarina");
				return false;
			}
			// Example: 1 kg of flour at 60 % hydration and 50 g/l salt gives 600 g of water and 30
			// g of salt.
			dblAcqua = this.m_dblFarina * this.m_dblIdro / 100.0;
			dblSale = dblAcqua * this.m_dblSaleLitro / 1000.0;
			dblGrassi = dblAcqua * this.m_dblGrassiLitro / 1000.0;
			this.m_dblAcqua = dblAcqua;
			this.m_dblSale = dblSale;
			this.m_dblGrassi = dblGrassi;
			return true;
		}
	}
}
