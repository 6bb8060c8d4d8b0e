/*
 * Saves and loads the recipe fields as XML. ScriviRicetta and LeggiRicetta walk the same list of
 * field names by reflection, mapping each name to an element through NomeElemento. They then
 * handle the two detailed timing tables as lists of Riga elements. Values pass through
 * ValoreToString and StringToValore in invariant culture. The file and text entry points wrap
 * these methods, append errors to strErr and return the count of fields and rows handled, or 0
 * when the file or document cannot be used.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace VelsaRix
{
	/// <summary>
	/// Recette au format XML : fichier et presse-papiers partagent le meme writer et le meme reader
	/// </summary>
	public partial class Calc
	{
		private const string XmlRadice = "Ricetta";
		private const string XmlRiga = "Riga";
		/// <summary>
		/// The date format has no time zone, so times are read back as unspecified values.
		/// </summary>
		private const string XmlFormatoData = "yyyy-MM-ddTHH:mm:ss";

		// Un element par champ, nomme sans "m_" ni prefixe de type (m_dblIdro -> Idro)
		private static readonly string[] m_strCampiRicetta = {
			"m_strNomeRicetta", "m_strNote",
			"m_dblNumeroPanielli1", "m_dblPesoPaniello1", "m_dblNumeroPanielli2", "m_dblPesoPaniello2",
			"m_dblNumeroPanielli3", "m_dblPesoPaniello3",
			"m_dblTLunghezza1", "m_dblTLarghezza1", "m_dblTMajorPc1",
			"m_dblTLunghezza2", "m_dblTLarghezza2", "m_dblTMajorPc2",
			"m_dblTLunghezza3", "m_dblTLarghezza3", "m_dblTMajorPc3",
			"m_dblIdro", "m_dblSaleLitro", "m_dblGrassiLitro",
			"m_dblFarina", "m_dblAcqua", "m_dblSale", "m_dblGrassi",
			"m_dblImpastamento", "m_dblPuntataOre", "m_dblApprettoOre", "m_dblFrigoOre",
			"m_dblTemperatura", "m_dblPuntataTemp", "m_dblApprettoTemp",
			"m_dblCoefCalcolo", "m_dblCoefCalcoloAT", "m_bCalculChaleur",
			"m_bPresetLievito", "m_dblLievKilo", "m_dblLievLitro", "m_dblRapportoLievFS",
			"m_dtCotturaDataOra",
			"m_dblFarina2Pc", "m_dblFarina3Pc", "m_dblFarina1W", "m_dblFarina2W", "m_dblFarina3W",
			"m_dblAcqua2Pc", "m_dblAcqua1Ca", "m_dblAcqua1Mg", "m_dblAcqua2Ca", "m_dblAcqua2Mg",
			"m_strAcqua1Nome", "m_strAcqua2Nome",
			"m_dblPdrPc", "m_nPdrCalc",
			"m_nTypePreimpasto", "m_dblPreimpFarina", "m_dblPreimpAcqua", "m_dblPreimpSale", "m_dblPreimpOre"
		};
		/// <summary>
		/// A loaded value for these fields must lie between 0 and 100; anything else is rejected as
		/// a format error.
		/// </summary>
		private static readonly string[] m_strCampiPercento = { "m_dblFarina2Pc", "m_dblFarina3Pc", "m_dblAcqua2Pc", "m_dblPdrPc" };

		/// <summary>
		/// Returns the number of fields and rows loaded, or 0 when the file cannot be read.
		/// </summary>
		public Int16 ChargerDonnees(string strPath, ref string strErr)
		{
			string strXml;
			try
			{
				// Lu comme texte : un XML copie depuis le presse-papiers (declare utf-16) puis enregistre en UTF-8 reste lisible
				strXml = File.ReadAllText(strPath);
			}
			catch (Exception ex)
			{
				strErr += Global.RmStrings.GetString("MsgErrFileRicetta") + ex.Message + Environment.NewLine;
				return 0;
			}
			return this.ImportaRicetta(strXml, ref strErr);
		}

		/// <summary>
		/// Returns the number of fields and rows written, or 0 on any error.
		/// </summary>
		public Int16 EnregistrerDonnees(string strPath, ref string strErr)
		{
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.Indent = true;
			settings.IndentChars = "\t";
			// Writes UTF-8 without a byte-order mark.
			settings.Encoding = new UTF8Encoding(false);
			try
			{
				// Ecrit en memoire d'abord : une erreur ne laisse pas un fichier a moitie ecrit
				using (MemoryStream ms = new MemoryStream())
				{
					Int16 nb;
					using (XmlWriter w = XmlWriter.Create(ms, settings))
					{
						nb = this.ScriviRicetta(w);
					}
					// ToArray is called after the writer's using block has closed and flushed it.
					// Taken inside that block, the end of the document could be missing.
					File.WriteAllBytes(strPath, ms.ToArray());
					return nb;
				}
			}
			catch (Exception ex)
			{
				strErr += Global.RmStrings.GetString("MsgErrFileRicetta") + ex.Message + Environment.NewLine;
				return 0;
			}
		}

		/// <summary>
		/// Writes into a writer supplied by the caller and flushes it without closing it. The count
		/// is discarded, and errors are appended to strInfo.
		/// </summary>
		public void ExporterDonneesXml(ref XmlWriter w, ref string strInfo)
		{
			try
			{
				this.ScriviRicetta(w);
				w.Flush();
			}
			catch (Exception ex)
			{
				strInfo += ex.Message + Environment.NewLine;
			}
		}

		public Int16 ImportaRicetta(string strXml, ref string strErr)
		{
			try
			{
				// The text is trimmed, because whitespace before the XML declaration would fail
				// parsing. Null is treated as empty text.
				using (XmlReader r = XmlReader.Create(new StringReader((strXml ?? string.Empty).Trim()), ParametriLettura()))
				{
					return this.LeggiRicetta(r, ref strErr);
				}
			}
			catch (XmlException ex)
			{
				strErr += Global.RmStrings.GetString("MsgErrXmlRicetta") + ex.Message + Environment.NewLine;
			}
			return 0;
		}

		#region Writer et reader communs
		private static XmlReaderSettings ParametriLettura()
		{
			XmlReaderSettings settings = new XmlReaderSettings();
			// A document containing a DTD raises XmlException, which ImportaRicetta reports. No
			// external resources are resolved.
			settings.DtdProcessing = DtdProcessing.Prohibit;
			settings.XmlResolver = null;
			settings.IgnoreComments = true;
			settings.IgnoreWhitespace = true;
			return settings;
		}

		private static string NomeElemento(string strCampo)
		{
			// m_dblIdro -> Idro, m_dtCotturaDataOra -> CotturaDataOra
			int i = 2;
			// Skips "m_" and the lowercase type prefix, so "m_nPdrCalc" becomes "PdrCalc" and
			// "m_bPresetLievito" becomes "PresetLievito".
			while (i < strCampo.Length && char.IsLower(strCampo[i]))
				i++;
			return strCampo.Substring(i);
		}

		private static string NomeElemento(DataTable dtbl)
		{
			// The element names TempisPuntata and TempisAppretto come from the table names set in
			// the constructor.
			return "Tempis" + dtbl.TableName;
		}

		private Int16 ScriviRicetta(XmlWriter w)
		{
			Int16 nb = 0;
			// The layout is a Ricetta root with versione="1", one element per listed field in list
			// order, then one Tempis element per table.
			w.WriteStartDocument();
			w.WriteStartElement(XmlRadice);
			w.WriteAttributeString("versione", "1");
			foreach (string strCampo in m_strCampiRicetta)
			{
				// GetField with only a name finds public fields, so every name in the list must be
				// a public field of Calc.
				object val = typeof(Calc).GetField(strCampo).GetValue(this);
				w.WriteElementString(NomeElemento(strCampo), ValoreToString(val));
				nb++;
			}
			foreach (DataTable dtbl in new DataTable[] { this.m_dtblTempisPuntata, this.m_dtblTempisAppretto })
			{
				w.WriteStartElement(NomeElemento(dtbl));
				foreach (DataRow row in dtbl.Rows)
				{
					w.WriteStartElement(XmlRiga);
					// Tipo is written as the enum member name, and Ore in round-trip invariant
					// form.
					w.WriteAttributeString("Tipo", ((Global.eTypeTempis)row["Tipo"]).ToString());
					w.WriteAttributeString("Ore", ValoreToString(Convert.ToDouble(row["Ore"])));
					w.WriteEndElement();
					nb++;
				}
				w.WriteEndElement();
			}
			w.WriteEndElement();
			w.WriteEndDocument();
			return nb;
		}

		private Int16 LeggiRicetta(XmlReader r, ref string strErr)
		{
			XmlDocument doc = new XmlDocument();
			// The whole document is loaded first; malformed XML raises XmlException here.
			doc.Load(r);
			XmlElement root = doc.DocumentElement;
			// Any other root is rejected before a single field is changed.
			if (root == null || root.Name != XmlRadice)
			{
				strErr += Global.RmStrings.GetString("MsgErrNonRicetta") + Environment.NewLine;
				return 0;
			}
			Int16 nb = 0;
			foreach (string strCampo in m_strCampiRicetta)
			{
				// Un champ absent garde sa valeur par defaut, un champ errone n'arrete pas la lecture
				XmlElement el = root[NomeElemento(strCampo)];
				if (el == null)
					continue;
				FieldInfo fi = typeof(Calc).GetField(strCampo);
				try
				{
					// The value is converted to the field's declared type before it is assigned.
					// The count grows only for fields that converted.
					fi.SetValue(this, StringToValore(fi.FieldType, strCampo, el.InnerText));
					nb++;
				}
				catch (Exception ex) when (ex is FormatException || ex is OverflowException)
				{
					strErr += Global.RmStrings.GetString("MsgErrCampoRicetta") + el.Name + " = \"" + el.InnerText + "\"" + Environment.NewLine;
				}
			}
			foreach (DataTable dtbl in new DataTable[] { this.m_dtblTempisPuntata, this.m_dtblTempisAppretto })
			{
				XmlElement el = root[NomeElemento(dtbl)];
				if (el == null)
					continue;
				// A table is cleared only when its element is present, so a recipe without timings
				// keeps the current rows.
				dtbl.Clear();
				foreach (XmlNode nodo in el.ChildNodes)
				{
					XmlElement riga = nodo as XmlElement;
					if (riga == null || riga.Name != XmlRiga)
						continue;
					try
					{
						// Enum.Parse also accepts numeric text such as "7", so IsDefined rejects
						// values with no named member. Names are matched ignoring case.
						Global.eTypeTempis eTipo = (Global.eTypeTempis)Enum.Parse(typeof(Global.eTypeTempis), riga.GetAttribute("Tipo"), true);
						if (!Enum.IsDefined(typeof(Global.eTypeTempis), eTipo))
							throw new FormatException();
						// Ore goes through the same double parsing as the fields. The empty field
						// name means no 0 to 100 range check applies.
						dtbl.Rows.Add(eTipo, (double)StringToValore(typeof(double), string.Empty, riga.GetAttribute("Ore")));
						nb++;
					}
					catch (Exception ex) when (ex is FormatException || ex is OverflowException || ex is ArgumentException)
					{
						strErr += Global.RmStrings.GetString("MsgErrCampoRicetta") + el.Name + " = \"" + riga.OuterXml + "\"" + Environment.NewLine;
					}
				}
			}
			return nb;
		}

		private static string ValoreToString(object val)
		{
			if (val is double)
				return ((double)val).ToString("R", CultureInfo.InvariantCulture);
			if (val is bool)
				return XmlConvert.ToString((bool)val);
			if (val is DateTime)
				return ((DateTime)val).ToString(XmlFormatoData, CultureInfo.InvariantCulture);
			if (val is IFormattable)
				return ((IFormattable)val).ToString(null, CultureInfo.InvariantCulture);
			return (val ?? string.Empty).ToString();
		}

		private static object StringToValore(Type type, string strCampo, string strVal)
		{
			if (type == typeof(string))
				return strVal.Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
			strVal = strVal.Trim();
			if (type == typeof(double))
			{
				double dbl = double.Parse(strVal, NumberStyles.Float, CultureInfo.InvariantCulture);
				// Pourcentages affiches par des NumericUpDown 0-100
				if (Array.IndexOf(m_strCampiPercento, strCampo) >= 0 && !(dbl >= 0 && dbl <= 100))
					throw new FormatException();
				return dbl;
			}
			if (type == typeof(bool))
				return XmlConvert.ToBoolean(strVal);
			if (type == typeof(DateTime))
			{
				DateTime dt = XmlConvert.ToDateTime(strVal, XmlDateTimeSerializationMode.Unspecified);
				// Dates outside the range a DateTimePicker can hold are rejected as format errors.
				if (dt < DateTimePicker.MinimumDateTime || dt > DateTimePicker.MaximumDateTime)
					throw new FormatException();
				return dt;
			}
			if (type == typeof(Int16))
			{
				Int16 n = Int16.Parse(strVal, NumberStyles.Integer, CultureInfo.InvariantCulture);
				// The two enum-coded Int16 fields must match a defined member.
				if ((strCampo == "m_nPdrCalc" && !Enum.IsDefined(typeof(Global.eCalcoloPdr), (int)n))
					|| (strCampo == "m_nTypePreimpasto" && !Enum.IsDefined(typeof(Global.eTypePreimpasto), (int)n)))
					throw new FormatException();
				return n;
			}
			// Any other type returns the trimmed text unchanged.
			return strVal;
		}
		#endregion
	}
}
