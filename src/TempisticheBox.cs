/*
 * Edits one phase's TA and Frigo rows in a modal dialog, working directly on the DataTable the
 * caller passes in. Each change (add, edit, delete, move) goes through a public method that alters
 * the table and then calls AggiornaLista. AggiornaLista rebuilds the ListView, recolours the sum
 * label with the same Calc.CheckTableTempis check that OK uses, and refreshes the buttons. The
 * button handlers only read the selection and the editor fields and hand off to those methods.
 * ShowD disposes the form when the modal loop ends.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace VelsaRix
{
	/// <summary>
	/// Horaires detailles d'une phase : lignes TA / Frigo avec leurs heures
	/// </summary>
	public partial class TempisticheBox : Form
	{
		/// <summary>
		/// The caller's table itself, so every edit lands in it at once; columns are read by name
		/// (Tipo, Ore) and filled by position in Rows.Add(eTipo, dblOre).
		/// </summary>
		private DataTable m_dtblTempis;
		/// <summary>
		/// Target hours of the phase: shown against the row total in the sum label, used for the
		/// remaining-hours suggestion and passed to the check.
		/// </summary>
		private double m_dblOreFase;
		/// <summary>
		/// Frigo hours still available to this phase, passed on to the check.
		/// </summary>
		private double m_dblOreFrigoLibere;

		/// <summary>
		/// La table est modifiee directement : l'appelant en garde une copie pour Annuler
		/// </summary>
		public TempisticheBox(ref DataTable dtblTempis, double dblOreFase, double dblOreFrigoLibere)
		{
			InitializeComponent();
			DialogComune.AppliqueFont(this);
			// The AcceptChanges call below also drops rows the caller had marked Deleted, so the
			// list indexes built later match Rows one for one.
			m_dtblTempis = dtblTempis;
			m_dblOreFase = dblOreFase;
			m_dblOreFrigoLibere = dblOreFrigoLibere;
			// Mono : les lignes Deleted levent une exception a la lecture
			m_dtblTempis.AcceptChanges();

			// Any table name other than Appretto gets the puntata title.
			Text = m_dtblTempis.TableName == "Appretto" ? DialogComune.Testo("DlgTempisAppretto", "Tempistiche appretto")
				: DialogComune.Testo("DlgTempisPuntata", "Tempistiche puntata");
			lblOreFase.Text = DialogComune.Testo("DlgTempisOreFase", "Ore della fase:") + " " + m_dblOreFase.ToString() + " h";
			lblFrigoLibere.Text = DialogComune.Testo("DlgTempisFrigoLibere", "Ore frigo disponibili:") + " " + m_dblOreFrigoLibere.ToString() + " h";
			DialogComune.Testo(lblTipo, "DlgTempisTipo");
			DialogComune.Testo(lblOre, "DlgTempisOre");
			colTipo.Text = lblTipo.Text;
			colOre.Text = lblOre.Text;
			DialogComune.Testo(btnAggiungi, "DlgTempisAggiungi");
			DialogComune.Testo(btnModifica, "DlgTempisModifica");
			DialogComune.Testo(btnElimina, "DlgTempisElimina");
			DialogComune.Testo(btnSu, "DlgTempisSu");
			DialogComune.Testo(btnGiu, "DlgTempisGiu");
			DialogComune.Testo(btnAnnulla, "DlgAnnulla");
			// The bold font is built from the form's current font, so it keeps that family and
			// size.
			lblSomma.Font = new Font(Font, FontStyle.Bold);

			// Items are the enum values themselves, so the handlers can cast SelectedItem back to
			// Global.eTypeTempis and the selection handler can set it from GetTipo.
			foreach (Global.eTypeTempis eTipo in Enum.GetValues(typeof(Global.eTypeTempis)))
				cboTipo.Items.Add(eTipo);
			cboTipo.SelectedIndex = 0;
			// -1 leaves no row selected at start.
			AggiornaLista(-1);
			// Suggests the hours still missing. For example, a 10 h phase with one 4 h row shows
			// 6.
			txtOre.Text = GetOreRestanti().ToString();
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// Ore takes the list's remaining client width after the number and type columns, less
			// 4 pixels, and never goes below 60.
			colOre.Width = Math.Max(60, lvwTempis.ClientSize.Width - colNumero.Width - colTipo.Width - 4);
		}

		/// <summary>
		/// Returns true only when OK closed the dialog; in either case the form is disposed on
		/// return, so an instance can be shown only once.
		/// </summary>
		public bool ShowD()
		{
			// Liberee a la fermeture, comme TegliaBox
			using (this)
				return DialogComune.ShowModale(this) == DialogResult.OK;
		}

		/// <summary>
		/// Appends at the end and selects the new last row.
		/// </summary>
		public void AggiungiRiga(Global.eTypeTempis eTipo, double dblOre)
		{
			m_dtblTempis.Rows.Add(eTipo, dblOre);
			AggiornaLista(m_dtblTempis.Rows.Count - 1);
		}

		/// <summary>
		/// nRiga indexes Rows directly; the list selection can be passed as is because
		/// AggiornaLista builds the items in table order.
		/// </summary>
		public void ModificaRiga(int nRiga, Global.eTypeTempis eTipo, double dblOre)
		{
			m_dtblTempis.Rows[nRiga]["Tipo"] = eTipo;
			m_dtblTempis.Rows[nRiga]["Ore"] = dblOre;
			AggiornaLista(nRiga);
		}

		/// <summary>
		/// Rows.Remove retire la ligne (pas d'etat Deleted) : la table reste lisible
		/// </summary>
		public void EliminaRiga(int nRiga)
		{
			m_dtblTempis.Rows.RemoveAt(nRiga);
			// Selects the row that moved into the removed one's place, or the new last row. On an
			// emptied table Count - 1 is -1, so nothing is selected.
			AggiornaLista(Math.Min(nRiga, m_dtblTempis.Rows.Count - 1));
		}

		public void SpostaRiga(int nRiga, int nVerso)
		{
			// nVerso is -1 (up) or +1 (down); no selection (-1) and moves past either end are
			// ignored.
			int nAltra = nRiga + nVerso;
			if (nRiga < 0 || nAltra < 0 || nAltra >= m_dtblTempis.Rows.Count)
				return;
			DataRow row = m_dtblTempis.Rows[nRiga];
			DataRow rowAltra = m_dtblTempis.Rows[nAltra];
			// Values are swapped and the DataRow objects stay in place. ItemArray returns a new
			// array, so valori still holds the first row's values after its first assignment.
			object[] valori = row.ItemArray;
			row.ItemArray = rowAltra.ItemArray;
			rowAltra.ItemArray = valori;
			// The selection follows the moved values.
			AggiornaLista(nAltra);
		}

		public bool Controlla(ref string strErr)
		{
			// Shared by the live sum colour and the OK button; strErr receives the message when
			// the table fails.
			return Calc.CheckTableTempis(m_dtblTempis, m_dblOreFase, m_dblOreFrigoLibere, ref strErr);
		}

		/// <summary>
		/// Mono rend la colonne enum en Int32
		/// </summary>
		private static Global.eTypeTempis GetTipo(DataRow row)
		{
			// Convert.ToInt32 accepts both a boxed enum and a plain Int32, so the cast works in
			// either case.
			return (Global.eTypeTempis)Convert.ToInt32(row["Tipo"]);
		}

		private double GetOreRestanti()
		{
			// Clamped at 0: with a 10 h phase and 12 h of rows, the result is 0, not -2.
			return Math.Max(0, m_dblOreFase - Calc.GetOreTempis(m_dtblTempis, false));
		}

		private void AggiornaLista(int nSelezione)
		{
			// Rebuilds every item from the table rather than patching, so the 1-based numbers and
			// the indexes always match Rows. A selection out of range, -1 included, leaves nothing
			// selected.
			lvwTempis.BeginUpdate();
			lvwTempis.Items.Clear();
			for (int i = 0; i < m_dtblTempis.Rows.Count; i++)
			{
				DataRow row = m_dtblTempis.Rows[i];
				ListViewItem item = new ListViewItem((i + 1).ToString());
				item.SubItems.Add(GetTipo(row).ToString());
				item.SubItems.Add(Convert.ToDouble(row["Ore"]).ToString());
				lvwTempis.Items.Add(item);
			}
			lvwTempis.EndUpdate();
			if (nSelezione >= 0 && nSelezione < lvwTempis.Items.Count)
			{
				lvwTempis.Items[nSelezione].Selected = true;
				lvwTempis.Items[nSelezione].EnsureVisible();
			}

			// As used here, false gives the total of all rows and true only the Frigo hours.
			double dblTotale = Calc.GetOreTempis(m_dtblTempis, false);
			double dblFrigo = Calc.GetOreTempis(m_dtblTempis, true);
			lblSomma.Text = DialogComune.Testo("DlgTempisSomma", "Somma:") + " " + dblTotale.ToString() + " / " + m_dblOreFase.ToString() + " h"
				+ "   " + DialogComune.Testo("DlgTempisFrigo", "Frigo:") + " " + dblFrigo.ToString() + " h";
			string strErr = string.Empty;
			// An empty table keeps the neutral colour; otherwise the label is green or red by the
			// full check. The message in strErr is not shown here.
			lblSomma.ForeColor = m_dtblTempis.Rows.Count == 0 ? ForeColor : (Controlla(ref strErr) ? Color.Green : Color.Red);
			AggiornaBottoni();
		}

		private int GetRigaSelezionata()
		{
			// -1 when nothing is selected; only the first selected index counts.
			return lvwTempis.SelectedIndices.Count > 0 ? lvwTempis.SelectedIndices[0] : -1;
		}

		private void AggiornaBottoni()
		{
			int nRiga = GetRigaSelezionata();
			// Su needs a row above and Giu a row below.
			btnModifica.Enabled = btnElimina.Enabled = nRiga >= 0;
			btnSu.Enabled = nRiga > 0;
			btnGiu.Enabled = nRiga >= 0 && nRiga < m_dtblTempis.Rows.Count - 1;
		}

		private bool LeggiOre(ref double dblOre)
		{
			// Rejects text that does not parse in the current culture and any value of zero or
			// less, then puts the focus back on the field.
			if (!double.TryParse(txtOre.Text, out dblOre) || dblOre <= 0)
			{
				MessageBox.Show(this, txtOre.Text + ": " + Global.RmStrings.GetString("MsgErrFormatNonOk"));
				txtOre.Focus();
				return false;
			}
			return true;
		}

		void OnLvwTempisSelectedIndexChanged(object sender, EventArgs e)
		{
			int nRiga = GetRigaSelezionata();
			if (nRiga >= 0 && nRiga < m_dtblTempis.Rows.Count)
			{
				// Copies the selected row into the editor fields, so Modifica starts from its
				// current values.
				cboTipo.SelectedItem = GetTipo(m_dtblTempis.Rows[nRiga]);
				txtOre.Text = Convert.ToDouble(m_dtblTempis.Rows[nRiga]["Ore"]).ToString();
			}
			AggiornaBottoni();
		}

		void BtnAggiungiClick(object sender, EventArgs e)
		{
			double dblOre = 0;
			if (!LeggiOre(ref dblOre))
				return;
			AggiungiRiga((Global.eTypeTempis)cboTipo.SelectedItem, dblOre);
			// Pre-fills the next row with the hours still missing. When none remain, the last
			// typed value stays.
			double dblRestanti = GetOreRestanti();
			if (dblRestanti > 0)
				txtOre.Text = dblRestanti.ToString();
		}

		void BtnModificaClick(object sender, EventArgs e)
		{
			double dblOre = 0;
			int nRiga = GetRigaSelezionata();
			// Needs a selected row and valid hours; the type is whatever the combo box shows.
			if (nRiga < 0 || !LeggiOre(ref dblOre))
				return;
			ModificaRiga(nRiga, (Global.eTypeTempis)cboTipo.SelectedItem, dblOre);
		}

		void BtnEliminaClick(object sender, EventArgs e)
		{
			int nRiga = GetRigaSelezionata();
			// With no selection nothing is removed.
			if (nRiga >= 0)
				EliminaRiga(nRiga);
		}

		void BtnSuClick(object sender, EventArgs e)
		{
			// A -1 selection is ignored by SpostaRiga.
			SpostaRiga(GetRigaSelezionata(), -1);
		}

		void BtnGiuClick(object sender, EventArgs e)
		{
			SpostaRiga(GetRigaSelezionata(), 1);
		}

		void BtnOkClick(object sender, EventArgs e)
		{
			string strErr = string.Empty;
			// An invalid table keeps the dialog open and shows the message.
			if (!Controlla(ref strErr))
			{
				MessageBox.Show(this, strErr);
				return;
			}
			// Accepts the edits in the caller's table before closing with OK.
			m_dtblTempis.AcceptChanges();
			DialogResult = DialogResult.OK;
		}
	}
}
