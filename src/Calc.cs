/*
 * Holds the recipe inputs as public fields and builds the result and timing tables. It also
 * provides defaults, unit conversions, flour and water mixes, the average temperature and checks
 * on the detailed timing tables. The constructor creates the tables before calling Init, which
 * resets the inputs from Global settings or to zero and empties the tables. The calculation code
 * reads these fields and writes some of them back. The mix getters use m_bCalculIsOk to choose
 * between the last calculated weights and the typed ones.
 */
using System;
using System.Data;

namespace VelsaRix
{
	/// <summary>
	/// Calculateur d'empatement : donnees de la recette et regles de calcul
	/// </summary>
	public partial class Calc
	{
		#region Donnees recette
		public string m_strNomeRicetta;
		public string m_strNote;
		public double m_dblNumeroPanielli1;
		public double m_dblPesoPaniello1;
		public double m_dblNumeroPanielli2;
		public double m_dblPesoPaniello2;
		public double m_dblNumeroPanielli3;
		public double m_dblPesoPaniello3;
		public double m_dblTLunghezza1;
		public double m_dblTLarghezza1;
		public double m_dblTMajorPc1;
		public double m_dblTLunghezza2;
		public double m_dblTLarghezza2;
		public double m_dblTMajorPc2;
		public double m_dblTLunghezza3;
		public double m_dblTLarghezza3;
		public double m_dblTMajorPc3;
		/// <summary>
		/// Hydration is water as a percentage of the flour weight.
		/// </summary>
		public double m_dblIdro;
		/// <summary>
		/// Salt and fats are stored in grams per litre of water; the methods below convert them to
		/// per kg of flour.
		/// </summary>
		public double m_dblSaleLitro;
		public double m_dblGrassiLitro;
		public double m_dblFarina;
		public double m_dblAcqua;
		public double m_dblSale;
		public double m_dblGrassi;
		/// <summary>
		/// Mixing time is in minutes; the schedule subtracts it with AddMinutes.
		/// </summary>
		public double m_dblImpastamento;
		/// <summary>
		/// Rise and proof are in hours. m_dblFrigoOre is the part of their total spent in the
		/// fridge, and Calcola checks it against that total.
		/// </summary>
		public double m_dblPuntataOre;
		public double m_dblApprettoOre;
		public double m_dblFrigoOre;
		public double m_dblTemperatura;
		public double m_dblPuntataTemp;
		public double m_dblApprettoTemp;
		public double m_dblCoefCalcolo;
		public double m_dblCoefCalcoloAT;
		public bool m_bCalculChaleur;
		public bool m_bPresetLievito;
		/// <summary>
		/// Yeast dose per kg of flour and per litre of water. Calcola overwrites both with the
		/// formula result unless m_bPresetLievito is set.
		/// </summary>
		public double m_dblLievKilo;
		public double m_dblLievLitro;
		public double m_dblRapportoLievFS;
		public DateTime m_dtCotturaDataOra;
		public double m_dblFarina2Pc;
		public double m_dblFarina3Pc;
		public double m_dblFarina1W;
		public double m_dblFarina2W;
		public double m_dblFarina3W;
		public double m_dblAcqua2Pc;
		public double m_dblAcqua1Ca;
		public double m_dblAcqua1Mg;
		public double m_dblAcqua2Ca;
		public double m_dblAcqua2Mg;
		public string m_strAcqua1Nome;
		public string m_strAcqua2Nome;
		/// <summary>
		/// Holds the PDR percentage, the cap set by GetPdrPcMax, and whether the percentage applies
		/// to the flour only or to the whole dough.
		/// </summary>
		public double m_dblPdrPc;
		public double m_dblPdrPcMax;
		public Int16 m_nPdrCalc;
		public Int16 m_nTypePreimpasto;
		/// <summary>
		/// Preferment flour is a percentage of the total flour; its water and salt are percentages
		/// of that preferment flour. The hours field places the preferment before mixing.
		/// </summary>
		public double m_dblPreimpFarina;
		public double m_dblPreimpAcqua;
		public double m_dblPreimpSale;
		public double m_dblPreimpOre;
		/// <summary>
		/// Set by a successful Calcola; cleared by failed input checks and by Init.
		/// </summary>
		public bool m_bCalculIsOk;
		public DataTable m_dtblResult;
		public DataTable m_dtblTempisPuntata;
		public DataTable m_dtblTempisAppretto;
		#endregion

		public Calc()
		{
			// The row builders and exporters read these columns by name.
			this.m_dtblResult = new DataTable("Result");
			this.m_dtblResult.Columns.Add("Libelle", typeof(string));
			this.m_dtblResult.Columns.Add("Valeur", typeof(string));
			this.m_dtblResult.Columns.Add("Type", typeof(Int16));
			this.m_dtblResult.Columns.Add("LibHtml", typeof(string));
			// The timing tables are created before Init, because Init clears them.
			this.m_dtblTempisPuntata = NewTableTempis("Puntata");
			this.m_dtblTempisAppretto = NewTableTempis("Appretto");
			this.Init();
		}

		/// <summary>
		/// Table des horaires detailles d'une phase : type (TA/Frigo) et heures
		/// </summary>
		public static DataTable NewTableTempis(string strNom)
		{
			DataTable dtbl = new DataTable(strNom);
			// Tipo holds the enum value itself, and Ore the hours of that sub-period.
			dtbl.Columns.Add("Tipo", typeof(Global.eTypeTempis));
			dtbl.Columns.Add("Ore", typeof(double));
			return dtbl;
		}

		/// <summary>
		/// Valeurs par defaut de la configuration
		/// </summary>
		public void Init()
		{
			this.m_strNomeRicetta = string.Empty;
			this.m_strNote = string.Empty;
			// The first ball entry comes from the Global defaults; the second and third start
			// empty.
			this.m_dblNumeroPanielli1 = Global.NumeroPanielli;
			this.m_dblPesoPaniello1 = Global.PesoPaniello;
			this.m_dblNumeroPanielli2 = this.m_dblPesoPaniello2 = 0;
			this.m_dblNumeroPanielli3 = this.m_dblPesoPaniello3 = 0;
			this.m_dblIdro = Global.Idro;
			this.m_dblSaleLitro = Global.SaleLitro;
			this.m_dblGrassiLitro = Global.GrassiLitro;
			this.m_dblFarina = this.m_dblAcqua = this.m_dblSale = this.m_dblGrassi = 0;
			this.m_dblImpastamento = Global.Impastamento;
			this.m_dblPuntataOre = Global.PuntataOre;
			this.m_dblApprettoOre = Global.ApprettoOre;
			this.m_dblFrigoOre = Global.FrigoOre;
			// One temperature seeds the formula temperature and both phase temperatures.
			this.m_dblTemperatura = this.m_dblPuntataTemp = this.m_dblApprettoTemp = Global.Temperatura;
			this.m_dblCoefCalcolo = Global.CoeffCalcolo;
			this.m_dblCoefCalcoloAT = Global.CoeffCalcoloAT;
			this.m_bCalculChaleur = Global.CalculChaleur;
			// The preset is off, so the first calculation uses the formula.
			this.m_bPresetLievito = false;
			this.m_dblLievKilo = this.m_dblLievLitro = 0;
			this.m_dblRapportoLievFS = Global.RapportoLievFS;
			// The baking time starts at the current local time.
			this.m_dtCotturaDataOra = DateTime.Now;
			this.m_dblFarina2Pc = this.m_dblFarina3Pc = 0;
			this.m_dblFarina1W = this.m_dblFarina2W = this.m_dblFarina3W = 0;
			this.m_dblAcqua2Pc = 0;
			this.m_dblAcqua1Ca = this.m_dblAcqua1Mg = this.m_dblAcqua2Ca = this.m_dblAcqua2Mg = 0;
			this.m_strAcqua1Nome = this.m_strAcqua2Nome = string.Empty;
			this.m_dblPdrPc = this.m_dblPdrPcMax = 0;
			this.m_nPdrCalc = Convert.ToInt16(Global.eCalcoloPdr.ImpastoTotale);
			this.m_nTypePreimpasto = Convert.ToInt16(Global.eTypePreimpasto.Autolyse);
			this.m_dblPreimpFarina = this.m_dblPreimpAcqua = this.m_dblPreimpSale = this.m_dblPreimpOre = 0;
			this.m_bCalculIsOk = false;
			this.m_dtblResult.Clear();
			this.m_dtblTempisPuntata.Clear();
			this.m_dtblTempisAppretto.Clear();
		}

		public double GetPesoPanielloMedio()
		{
			double dblNumero = this.m_dblNumeroPanielli1 + this.m_dblNumeroPanielli2 + this.m_dblNumeroPanielli3;
			if (dblNumero <= 0)
				return 0;
			// Example: 3 × 250 g and 2 × 180 g give 1110 / 5 = 222 g. No balls gives 0.
			return Math.Round(this.GetImpastoPanielli() / dblNumero, 2);
		}

		#region Conversions farine / eau
		// Litres d'eau par kg de farine = Idro / 100
		private double LitroToKilo(double dblLitro)
		{
			// Converts grams per litre of water to grams per kg of flour. For example, 50 g/l at
			// 60 % hydration is 30 g/kg, rounded to 3 decimals.
			return Math.Round(dblLitro * this.m_dblIdro / 100.0, 3);
		}

		private double KiloToLitro(double dblKilo)
		{
			// This is the inverse conversion. Zero or negative hydration gives 0 instead of
			// dividing by it.
			if (this.m_dblIdro <= 0)
				return 0;
			return dblKilo * 100.0 / this.m_dblIdro;
		}

		public double GetLievitoFarinaGrammi()
		{
			return Math.Round(this.m_dblLievKilo, 3);
		}

		public double GetLievitoFarinaPercent()
		{
			// Grams per kg divided by 10 gives a percentage, so 0.9 g/kg is 0.09 %.
			return Math.Round(this.m_dblLievKilo / 10.0, 4);
		}

		public double GetLievitoAcquaGrammi()
		{
			return Math.Round(this.m_dblLievLitro, 3);
		}

		public double GetLievitoAcquaPercent()
		{
			return Math.Round(this.m_dblLievLitro / 10.0, 4);
		}

		public void ConvertLievFarinaToAcqua(double dblGrammiKilo)
		{
			this.m_dblLievKilo = dblGrammiKilo;
			// Sets both yeast units from a per-kg value. For example, 0.9 g/kg at 60 % hydration
			// is 1.5 g/l.
			this.m_dblLievLitro = this.KiloToLitro(dblGrammiKilo);
		}

		public double GetSaleFarinaGrammi()
		{
			return this.LitroToKilo(this.m_dblSaleLitro);
		}

		public double GetSaleFarinaPercent()
		{
			return Math.Round(this.LitroToKilo(this.m_dblSaleLitro) / 10.0, 4);
		}

		public void ConvertSaleFarinaToAcqua(double dblGrammiKilo)
		{
			// Salt is stored per litre, so the per-kg entry is converted back. For example, 30
			// g/kg at 60 % hydration gives 50 g/l.
			this.m_dblSaleLitro = this.KiloToLitro(dblGrammiKilo);
		}

		public double GetGrassiFarinaGrammi()
		{
			return this.LitroToKilo(this.m_dblGrassiLitro);
		}

		public double GetGrassiFarinaPercent()
		{
			return Math.Round(this.LitroToKilo(this.m_dblGrassiLitro) / 10.0, 4);
		}

		public void ConvertGrassiFarinaToAcqua(double dblGrammiKilo)
		{
			this.m_dblGrassiLitro = this.KiloToLitro(dblGrammiKilo);
		}
		#endregion

		#region Mix farine et eaux
		public double GetMixFarineValue(Global.eFarina eFarina, ref double dblPeso)
		{
			double dblPc;
			switch (eFarina)
			{
				case Global.eFarina.Farina2:
					dblPc = this.m_dblFarina2Pc;
					break;
				case Global.eFarina.Farina3:
					dblPc = this.m_dblFarina3Pc;
					break;
				default:
					// Flour 1 takes whatever share the other two leave. For example, 20 % and 10 %
					// leave 70 %.
					dblPc = 100.0 - this.m_dblFarina2Pc - this.m_dblFarina3Pc;
					break;
			}
			// The weight uses the last calculated flour when a calculation succeeded, otherwise
			// the typed flour. For example, 20 % of 413.9 g is 82.8 g.
			dblPeso = Math.Round((this.m_bCalculIsOk ? this.m_dblResFarina : this.m_dblFarina) * dblPc / 100.0, 1);
			return dblPc;
		}

		public double GetWMixFarine()
		{
			double dblPc1 = 100.0 - this.m_dblFarina2Pc - this.m_dblFarina3Pc;
			// Example: 70 % at W 280 and 30 % at W 350 give (19600 + 10500) / 100 = 301.
			return Math.Round((dblPc1 * this.m_dblFarina1W + this.m_dblFarina2Pc * this.m_dblFarina2W + this.m_dblFarina3Pc * this.m_dblFarina3W) / 100.0, 0);
		}

		public double GetMixAcqueValue(Global.eAcqua eAcqua, ref double dblPeso)
		{
			// Water 1 takes 100 minus water 2's share.
			double dblPc = (eAcqua == Global.eAcqua.Acqua2) ? this.m_dblAcqua2Pc : 100.0 - this.m_dblAcqua2Pc;
			dblPeso = Math.Round((this.m_bCalculIsOk ? this.m_dblResAcqua : this.m_dblAcqua) * dblPc / 100.0, 1);
			return dblPc;
		}

		/// <summary>
		/// Durete du melange en degres francais : (Ca*2.497 + Mg*4.118)/10 pour chaque eau
		/// </summary>
		public double GetfMixAcque()
		{
			double dblF1 = (this.m_dblAcqua1Ca * 2.497 + this.m_dblAcqua1Mg * 4.118) / 10.0;
			double dblF2 = (this.m_dblAcqua2Ca * 2.497 + this.m_dblAcqua2Mg * 4.118) / 10.0;
			// Example: water 1 with Ca 40 and Mg 10 gives (99.88 + 41.18) / 10 ≈ 14.1. The mix
			// weights each water by its share.
			return Math.Round(((100.0 - this.m_dblAcqua2Pc) * dblF1 + this.m_dblAcqua2Pc * dblF2) / 100.0, 1);
		}
		#endregion

		public double GetTemperaturaMedia()
		{
			double dblOre = this.m_dblPuntataOre + this.m_dblApprettoOre;
			// Without any hours, the two temperatures count equally.
			if (dblOre <= 0)
				return Math.Round((this.m_dblPuntataTemp + this.m_dblApprettoTemp) / 2.0, 1);
			// Hour-weighted mean: 18 h at 20 °C and 6 h at 24 °C give (360 + 144) / 24 = 21.0.
			return Math.Round((this.m_dblPuntataTemp * this.m_dblPuntataOre + this.m_dblApprettoTemp * this.m_dblApprettoOre) / dblOre, 1);
		}

		#region Tempistiche
		internal static double GetOreTempis(DataTable dtbl, bool bFrigo)
		{
			double dblOre = 0;
			foreach (DataRow row in dtbl.Rows)
			{
				// Sums all rows, or only the fridge rows when bFrigo is set.
				if (!bFrigo || (Global.eTypeTempis)row["Tipo"] == Global.eTypeTempis.Frigo)
					dblOre += Convert.ToDouble(row["Ore"]);
			}
			return dblOre;
		}

		/// <summary>
		/// Heures frigo encore libres pour une phase : FrigoOre moins les heures frigo de l'autre phase
		/// </summary>
		public double GetOreFrigoDisponibile(bool bPuntata)
		{
			DataTable dtblAltra = bPuntata ? this.m_dtblTempisAppretto : this.m_dtblTempisPuntata;
			// Example: with 24 fridge hours and 6 already used in the proof table, the rise table
			// may hold up to 18. The result can be negative.
			return this.m_dblFrigoOre - GetOreTempis(dtblAltra, true);
		}

		/// <summary>
		/// Controle d'une table d'horaires : somme = heures de la phase, heures frigo dans la limite libre
		/// </summary>
		public static bool CheckTableTempis(DataTable dtbl, double dblOre, double dblFrigoLibere, ref string strErr)
		{
			// An empty table means no detailed timing, and it always passes.
			if (dtbl.Rows.Count == 0)
				return true;
			// The rows must add up to the phase hours within 0.001 h.
			if (Math.Abs(GetOreTempis(dtbl, false) - dblOre) > 0.001)
			{
				strErr += Global.RmStrings.GetString("MsgErrTempisSomma") + " " + dblOre.ToString() + "h (" + dtbl.TableName + ") ";
				return false;
			}
			// Fridge rows may not exceed the free fridge hours. Only the first failing check of a
			// table is reported.
			if (GetOreTempis(dtbl, true) > dblFrigoLibere + 0.001)
			{
				strErr += Global.RmStrings.GetString("MsgErrTempisFrigo") + " " + dblFrigoLibere.ToString() + "h (" + dtbl.TableName + ") ";
				return false;
			}
			return true;
		}

		public bool CheckValueTempistiche(ref string strErr)
		{
			// Both tables are checked before the results are combined, so errors from each one are
			// appended.
			bool bOk = CheckTableTempis(this.m_dtblTempisPuntata, this.m_dblPuntataOre, this.GetOreFrigoDisponibile(true), ref strErr);
			return CheckTableTempis(this.m_dtblTempisAppretto, this.m_dblApprettoOre, this.GetOreFrigoDisponibile(false), ref strErr) && bOk;
		}

		/// <summary>
		/// Valeur unique pour la detection des modifications des horaires detailles
		/// </summary>
		public double GetValueTempis()
		{
			double dblVal = 0;
			DataTable[] tables = { this.m_dtblTempisPuntata, this.m_dtblTempisAppretto };
			for (int t = 0; t < tables.Length; t++)
			{
				for (int i = 0; i < tables[t].Rows.Count; i++)
				{
					DataRow row = tables[t].Rows[i];
					// Each row is weighted by its table and row position, and Tipo is offset by
					// 1000 per step, so moving a row or changing its type usually changes the sum.
					// For example, a first rise row of 5 h whose Tipo converts to 0 adds 1005.
					dblVal += (t + 1) * (i + 1) * (Convert.ToDouble(row["Ore"]) + 1000.0 * (1 + Convert.ToInt32(row["Tipo"])));
				}
			}
			return dblVal;
		}
		#endregion
	}
}
