/*
 * Connects the window's controls to one Calc object that holds a bread dough recipe and computes
 * its results. The constructor restores saved settings from Global, then Reset runs Calc.Init and
 * pushes the defaults into the controls. UpdateData copies every field in either direction, and
 * the button handlers call it before calculating, saving or checking for changes. Unsaved changes
 * are detected by comparing a sum of all numeric inputs, from GetTotalData, against a snapshot,
 * plus a flag for the two watched text fields. Each button stores its action in
 * Global.ActionBouton before Confirmation, which picks the question to ask from that value.
 */
using System;
using System.Drawing;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace VelsaRix
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// Shared by every handler; UpdateData moves values between it and the controls, and its
		/// result table is bound to dgvResult once in the constructor.
		/// </summary>
		private Calc m_Calc;
		/// <summary>
		/// Snapshot of GetTotalData taken after Reset, after a load that read at least one field,
		/// and after a save that wrote at least one; IsModified compares the current sum with it.
		/// </summary>
		private double m_dblTotalData;
		/// <summary>
		/// Set by the recipe name and note handlers, because strings do not count in the numeric
		/// sum; cleared at the same points where the snapshot is taken.
		/// </summary>
		private bool m_bTextModified;
		/// <summary>
		/// Set to true once CalcolaImpasto passes the PDR check.
		/// </summary>
		private bool m_bDgvResultInit;

		public MainForm()
		{
			// Must run first, since every following line reads or sets designer-created controls.
			this.InitializeComponent();
			this.m_Calc = new Calc();
			// Rows that Calc writes into m_dtblResult appear in the grid through this binding,
			// with no copy step.
			this.dgvResult.DataSource = this.m_Calc.m_dtblResult;
			this.txtNote.MaxLength = Global.NoteMaxLenght;
			this.GetDefautFontNameSize();
			this.AppliqueFont(false);
			// Exactly one zoom menu item ends up checked, the one matching the saved zoom factor.
			this.itmZoomDefault.Checked = (Global.Zoom == Global.eZoomFactor.Defaut);
			this.itmZoomM.Checked = (Global.Zoom == Global.eZoomFactor.M);
			this.itmZoomL.Checked = (Global.Zoom == Global.eZoomFactor.L);
			this.itmZoomXL.Checked = (Global.Zoom == Global.eZoomFactor.XL);
			this.itmZoomXXL.Checked = (Global.Zoom == Global.eZoomFactor.XXL);
			this.itmStileFixed3D.Checked = (Global.StileFinestra == FormBorderStyle.Fixed3D);
			this.itmStileSizable.Checked = (Global.StileFinestra == FormBorderStyle.Sizable);
			this.FormBorderStyle = Global.StileFinestra;
			// The maximize button is shown only for the Sizable style; with Fixed3D the window
			// cannot be resized.
			this.MaximizeBox = (Global.StileFinestra == FormBorderStyle.Sizable);
			this.itmFontCorrezioneBugWine.Checked = Global.BugTitoloSchedeWine;
			this.itmItalien.Checked = (Global.Langue == Global.eLangue.it);
			this.itmFrançais.Checked = (Global.Langue == Global.eLangue.fr);
			this.rbtnLdbF.Checked = (Global.LievitoFS == Global.eLievito.LdbF);
			this.rbtnLdbS.Checked = (Global.LievitoFS == Global.eLievito.LdbS);
			// Index 0 stands for the Farina calculation type and index 1 for any other value.
			this.cbLievPreset.SelectedIndex = (Global.TypeCalcul == Global.eTypeCalcul.Farina) ? 0 : 1;
			// The designer size is recorded before a saved size replaces it; the saved size is
			// used only when both values are positive, so a saved width of 0 keeps the designer
			// size.
			Global.DefFormWidth = this.Width;
			Global.DefFormHeight = this.Height;
			if (Global.FormWidth > 0 && Global.FormHeight > 0)
			{
				this.Width = Global.FormWidth;
				this.Height = Global.FormHeight;
			}
			// Cleared after all settings have been pushed to the controls, so startup itself is
			// not counted as a configuration change.
			Global.ConfigModified = false;
			// Runs last so the first snapshot is taken from the default recipe shown in fully
			// built controls.
			this.Reset();
		}

		private bool IsModified()
		{
			// The sum comparison catches numeric edits: raising txtFarina from 1000 to 1100 raises
			// the total by 100. GetTotalData first copies the controls into m_Calc, so this check
			// also overwrites Calc's fields with what is on screen.
			return this.m_bTextModified || (this.GetTotalData() != this.m_dblTotalData);
		}

		private void OnItmItalienClick(object sender, EventArgs e)
		{
			// Passes the culture name with the enum so the stored language and the UI culture
			// change together.
			this.ChangeLangue(Global.eLangue.it, "it-IT");
		}

		private void OnItmFrançaisClick(object sender, EventArgs e)
		{
			this.ChangeLangue(Global.eLangue.fr, "fr-FR");
		}

		private void ChangeLangue(Global.eLangue eLangue, string strCulture)
		{
			Global.Langue = eLangue;
			this.itmItalien.Checked = (eLangue == Global.eLangue.it);
			this.itmFrançais.Checked = (eLangue == Global.eLangue.fr);
			// Marks the configuration as changed so the new language can be written with the other
			// settings.
			Global.ConfigModified = true;
			// The UI culture is set before the resource manager is created, because GetString
			// looks strings up for CurrentUICulture.
			System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(strCulture);
			ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
			// Controls are walked through the control tree; menu items are not in that tree and
			// are walked through menuStrip1.Items instead.
			this.AppliqueTesti(resources, this.Controls);
			foreach (ToolStripItem itm in this.menuStrip1.Items)
				this.AppliqueTesti(resources, itm);
			// "$this.Text" is the resource key under which the designer stores the form title.
			this.Text = resources.GetString("$this.Text");
			// The index is saved and the handler detached because replacing item texts can disturb
			// the selection; the handler is then called once by hand after the index is restored.
			int nIndex = this.cbLievPreset.SelectedIndex;
			this.cbLievPreset.SelectedIndexChanged -= this.OnCbLievPresetSelectedIndexChanged;
			this.cbLievPreset.Items[0] = resources.GetString("cbLievPreset.Items");
			this.cbLievPreset.Items[1] = resources.GetString("cbLievPreset.Items1");
			this.cbLievPreset.SelectedIndex = nIndex;
			this.cbLievPreset.SelectedIndexChanged += this.OnCbLievPresetSelectedIndexChanged;
			this.OnCbLievPresetSelectedIndexChanged(this.cbLievPreset, null);
			this.UpdateLibellePreImpasto();
			// Fonts are applied again after all texts have been replaced.
			this.AppliqueFont(false);
		}

		/// <summary>
		/// Looks up Name + ".Text" for each control; a missing key returns null and leaves the text
		/// alone. Editable text boxes keep the user's input, while read-only ones are treated as
		/// labels and retranslated.
		/// </summary>
		private void AppliqueTesti(ComponentResourceManager resources, Control.ControlCollection controls)
		{
			foreach (Control ctl in controls)
			{
				string strTesto = resources.GetString(ctl.Name + ".Text");
				// Les zones de saisie gardent leur valeur, seuls les libelles changent
				if (strTesto != null && (!(ctl is TextBoxBase) || ((TextBoxBase)ctl).ReadOnly))
					ctl.Text = strTesto;
				// Recursion reaches controls nested in panels, group boxes and tab pages.
				this.AppliqueTesti(resources, ctl.Controls);
			}
		}

		/// <summary>
		/// Same key rule as for controls, recursing through DropDownItems so submenus at any depth
		/// are translated.
		/// </summary>
		private void AppliqueTesti(ComponentResourceManager resources, ToolStripItem itm)
		{
			string strTesto = resources.GetString(itm.Name + ".Text");
			if (strTesto != null)
				itm.Text = strTesto;
			if (itm is ToolStripMenuItem)
				foreach (ToolStripItem sub in ((ToolStripMenuItem)itm).DropDownItems)
					this.AppliqueTesti(resources, sub);
		}

		/// <summary>
		/// Request IHM refresh
		/// </summary>
		/// <param name="bVersIHM">true if direction is Calc objet -> IHM, false for the count direction</param>
		/// <returns></returns>
		private bool UpdateData( bool bVersIHM)
		{
			try
			{
				// Calc to controls: numbers are written with the default ToString, so the current
				// culture decides the decimal separator.
				if (bVersIHM)
				{
					this.txtNomeRicetta.Text = this.m_Calc.m_strNomeRicetta;
					this.txtNumeroPanielli1.Text = this.m_Calc.m_dblNumeroPanielli1.ToString();
					this.txtPesoPaniello1.Text = this.m_Calc.m_dblPesoPaniello1.ToString();
					this.txtNumeroPanielli2.Text = this.m_Calc.m_dblNumeroPanielli2.ToString();
					this.txtPesoPaniello2.Text = this.m_Calc.m_dblPesoPaniello2.ToString();
					this.txtNumeroPanielli3.Text = this.m_Calc.m_dblNumeroPanielli3.ToString();
					this.txtPesoPaniello3.Text = this.m_Calc.m_dblPesoPaniello3.ToString();
					this.txtIdro.Text = this.m_Calc.m_dblIdro.ToString();
					this.txtSaleLitro.Text = this.m_Calc.m_dblSaleLitro.ToString();
					this.txtGrassiLitro.Text = this.m_Calc.m_dblGrassiLitro.ToString();
					this.txtFarina.Text = this.m_Calc.m_dblFarina.ToString();
					this.txtAcqua.Text = this.m_Calc.m_dblAcqua.ToString();
					this.txtSale.Text = this.m_Calc.m_dblSale.ToString();
					this.txtGrassi.Text = this.m_Calc.m_dblGrassi.ToString();
					this.txtImpastamento.Text = this.m_Calc.m_dblImpastamento.ToString();
					this.txtPuntataOre.Text = this.m_Calc.m_dblPuntataOre.ToString();
					this.txtApprettoOre.Text = this.m_Calc.m_dblApprettoOre.ToString();
					this.txtFrigoOre.Text = this.m_Calc.m_dblFrigoOre.ToString();
					this.txtTemperatura.Text = this.m_Calc.m_dblTemperatura.ToString();
					this.txtTempPuntata.Text = this.m_Calc.m_dblPuntataTemp.ToString();
					this.txtTempAppretto.Text = this.m_Calc.m_dblApprettoTemp.ToString();
					// One text box serves two coefficients; m_bCalculChaleur picks which one it
					// shows here and which one receives it on the way back.
					if (this.m_Calc.m_bCalculChaleur)
						this.txtCoefCalcolo.Text = this.m_Calc.m_dblCoefCalcoloAT.ToString();
					else
						this.txtCoefCalcolo.Text = this.m_Calc.m_dblCoefCalcolo.ToString();
					this.dateTimePicker1.Value = this.m_Calc.m_dtCotturaDataOra;
					this.txtNote.Text = this.m_Calc.m_strNote;
					// NumericUpDown takes decimals; a value outside the control's Minimum and
					// Maximum throws, and the general handler below reports it.
					this.nudFarina2.Value = Convert.ToDecimal(this.m_Calc.m_dblFarina2Pc);
					this.nudFarina3.Value = Convert.ToDecimal(this.m_Calc.m_dblFarina3Pc);
					this.txtFarina1_w.Text = this.m_Calc.m_dblFarina1W.ToString();
					this.txtFarina2_w.Text = this.m_Calc.m_dblFarina2W.ToString();
					this.txtFarina3_w.Text = this.m_Calc.m_dblFarina3W.ToString();
					this.nudAcqua2.Value = Convert.ToDecimal(this.m_Calc.m_dblAcqua2Pc);
					this.txtAcqua1_Ca.Text = this.m_Calc.m_dblAcqua1Ca.ToString();
					this.txtAcqua1_Mg.Text = this.m_Calc.m_dblAcqua1Mg.ToString();
					this.txtAcqua2_Ca.Text = this.m_Calc.m_dblAcqua2Ca.ToString();
					this.txtAcqua2_Mg.Text = this.m_Calc.m_dblAcqua2Mg.ToString();
					this.txtAcqua1_nome.Text = this.m_Calc.m_strAcqua1Nome;
					this.txtAcqua2_nome.Text = this.m_Calc.m_strAcqua2Nome;
					this.UpdateConversioni();
					this.txtPdr_PcMax.Text = this.m_Calc.m_dblPdrPcMax.ToString();
					this.txtRapportoFS.Text = this.m_Calc.m_dblRapportoLievFS.ToString();
					this.txtPreimpFarina.Text = this.m_Calc.m_dblPreimpFarina.ToString();
					this.txtPreimpAcqua.Text = this.m_Calc.m_dblPreimpAcqua.ToString();
					this.txtPreimpSale.Text = this.m_Calc.m_dblPreimpSale.ToString();
					this.txtPreimpOre.Text = this.m_Calc.m_dblPreimpOre.ToString();
					this.nudPdr.Value = Convert.ToDecimal(this.m_Calc.m_dblPdrPc);
				}
				else
				{
					// Controls to Calc: an empty box or text that does not parse as a number
					// throws FormatException and stops the copy at that field, leaving the fields
					// before it already updated.
					this.m_Calc.m_strNomeRicetta = this.txtNomeRicetta.Text;
					this.m_Calc.m_dblNumeroPanielli1 = Convert.ToDouble(this.txtNumeroPanielli1.Text);
					this.m_Calc.m_dblPesoPaniello1 = Convert.ToDouble(this.txtPesoPaniello1.Text);
					this.m_Calc.m_dblNumeroPanielli2 = Convert.ToDouble(this.txtNumeroPanielli2.Text);
					this.m_Calc.m_dblPesoPaniello2 = Convert.ToDouble(this.txtPesoPaniello2.Text);
					this.m_Calc.m_dblNumeroPanielli3 = Convert.ToDouble(this.txtNumeroPanielli3.Text);
					this.m_Calc.m_dblPesoPaniello3 = Convert.ToDouble(this.txtPesoPaniello3.Text);
					this.m_Calc.m_dblFarina = Convert.ToDouble(this.txtFarina.Text);
					this.m_Calc.m_dblAcqua = Convert.ToDouble(this.txtAcqua.Text);
					this.m_Calc.m_dblSale = Convert.ToDouble(this.txtSale.Text);
					this.m_Calc.m_dblGrassi = Convert.ToDouble(this.txtGrassi.Text);
					// Per-litre values are read from their boxes when quantities come from pieces
					// (Choix1) or the action is UsaPC; otherwise they are derived from the
					// amounts. Example: flour 1000, water 650, salt 20 gives Idro 65 and SaleLitro
					// 20*1000/650, about 30.77; a zero divisor gives Infinity or NaN, not an
					// exception.
					if ((Global.ChoixQuantites == Global.eQuantites.Choix1) || (Global.ActionBouton == Global.eActionBouton.UsaPC))
					{
						this.m_Calc.m_dblIdro = Convert.ToDouble(this.txtIdro.Text);
						this.m_Calc.m_dblSaleLitro = Convert.ToDouble(this.txtSaleLitro.Text);
						this.m_Calc.m_dblGrassiLitro = Convert.ToDouble(this.txtGrassiLitro.Text);
					}
					else
					{
						// Calcul depuis mode Ingredients/Farine
						this.m_Calc.m_dblIdro = this.m_Calc.m_dblAcqua*100.0/this.m_Calc.m_dblFarina;
						this.m_Calc.m_dblSaleLitro = this.m_Calc.m_dblSale*1000.0/this.m_Calc.m_dblAcqua;
						this.m_Calc.m_dblGrassiLitro = this.m_Calc.m_dblGrassi*1000.0/this.m_Calc.m_dblAcqua;
					}
					this.m_Calc.m_dblImpastamento = Convert.ToDouble(this.txtImpastamento.Text);
					this.m_Calc.m_dblPuntataOre = Convert.ToDouble(this.txtPuntataOre.Text);
					this.m_Calc.m_dblApprettoOre = Convert.ToDouble(this.txtApprettoOre.Text);
					this.m_Calc.m_dblFrigoOre = Convert.ToDouble(this.txtFrigoOre.Text);
					this.m_Calc.m_dblTemperatura = Convert.ToDouble(this.txtTemperatura.Text);
					this.m_Calc.m_dblPuntataTemp = Convert.ToDouble(this.txtTempPuntata.Text);
					this.m_Calc.m_dblApprettoTemp = Convert.ToDouble(this.txtTempAppretto.Text);
					if (this.m_Calc.m_bCalculChaleur)
						this.m_Calc.m_dblCoefCalcoloAT = Convert.ToDouble(this.txtCoefCalcolo.Text);
					else
						this.m_Calc.m_dblCoefCalcolo = Convert.ToDouble(this.txtCoefCalcolo.Text);
					this.m_Calc.m_dtCotturaDataOra = this.dateTimePicker1.Value;
					this.m_Calc.m_strNote = this.txtNote.Text;
					// Convert.ToInt16 rounds the percentage to a whole number before storing it,
					// with halves going to the even side, so 12.5 becomes 12.
					this.m_Calc.m_dblFarina2Pc = Convert.ToInt16(this.nudFarina2.Value);
					this.m_Calc.m_dblFarina3Pc = Convert.ToInt16(this.nudFarina3.Value);
					this.m_Calc.m_dblFarina1W = Convert.ToDouble(this.txtFarina1_w.Text);
					this.m_Calc.m_dblFarina2W = Convert.ToDouble(this.txtFarina2_w.Text);
					this.m_Calc.m_dblFarina3W = Convert.ToDouble(this.txtFarina3_w.Text);
					this.m_Calc.m_dblAcqua2Pc = Convert.ToInt16(this.nudAcqua2.Value);
					this.m_Calc.m_dblAcqua1Ca = Convert.ToDouble(this.txtAcqua1_Ca.Text);
					this.m_Calc.m_dblAcqua1Mg = Convert.ToDouble(this.txtAcqua1_Mg.Text);
					this.m_Calc.m_dblAcqua2Ca = Convert.ToDouble(this.txtAcqua2_Ca.Text);
					this.m_Calc.m_dblAcqua2Mg = Convert.ToDouble(this.txtAcqua2_Mg.Text);
					this.m_Calc.m_strAcqua1Nome = this.txtAcqua1_nome.Text;
					this.m_Calc.m_strAcqua2Nome = this.txtAcqua2_nome.Text;
					// The PDR percentage keeps its decimals, unlike the flour and water
					// percentages above.
					this.m_Calc.m_dblPdrPc = Convert.ToDouble(this.nudPdr.Value);
					this.m_Calc.m_dblRapportoLievFS = Convert.ToDouble(this.txtRapportoFS.Text);
					this.m_Calc.m_dblPreimpFarina = Convert.ToDouble(this.txtPreimpFarina.Text);
					this.m_Calc.m_dblPreimpAcqua = Convert.ToDouble(this.txtPreimpAcqua.Text);
					this.m_Calc.m_dblPreimpSale = Convert.ToDouble(this.txtPreimpSale.Text);
					this.m_Calc.m_dblPreimpOre = Convert.ToDouble(this.txtPreimpOre.Text);
				}
			}
			catch (FormatException ex)
			{
				// A parse error gets a localized caption and any other exception a bare message;
				// both return false so callers skip the calculation or the save.
				MessageBox.Show( ex.Message, Global.RmStrings.GetString("MsgErrFormatNonOk"));
				return false;
			}
			catch( Exception ex)
			{
				MessageBox.Show( ex.Message );
				return false;
			}
			// Returned only when every field in the chosen direction was copied.
			return true;

		}
		/// <summary>
		/// Total des quantites pour detection des modifications
		/// </summary>
		/// <returns></returns>
		private double GetTotalData()
		{
			Double dblTot = 0.0;
			//
			// Refresh calc object
			//
			this.UpdateData(false);
			try
			{
				// Both coefficients are added whatever the heat mode, so editing either one
				// changes the total.
				dblTot += this.m_Calc.m_dblNumeroPanielli1;
				dblTot += this.m_Calc.m_dblPesoPaniello1;
				dblTot += this.m_Calc.m_dblNumeroPanielli2;
				dblTot += this.m_Calc.m_dblPesoPaniello2;
				dblTot += this.m_Calc.m_dblNumeroPanielli3;
				dblTot += this.m_Calc.m_dblPesoPaniello3;
				dblTot += this.m_Calc.m_dblIdro;
				dblTot += this.m_Calc.m_dblSaleLitro;
				dblTot += this.m_Calc.m_dblGrassiLitro;
				dblTot += this.m_Calc.m_dblFarina;
				dblTot += this.m_Calc.m_dblAcqua;
				dblTot += this.m_Calc.m_dblSale;
				dblTot += this.m_Calc.m_dblGrassi;
				dblTot += this.m_Calc.m_dblImpastamento;
				dblTot += this.m_Calc.m_dblPuntataOre;
				dblTot += this.m_Calc.m_dblApprettoOre;
				dblTot += this.m_Calc.m_dblTemperatura;
				dblTot += this.m_Calc.m_dblFrigoOre;
				dblTot += this.m_Calc.m_dblPuntataTemp;
				dblTot += this.m_Calc.m_dblApprettoTemp;
				dblTot += this.m_Calc.m_dblCoefCalcolo;
				dblTot += this.m_Calc.m_dblCoefCalcoloAT;
				// The preset flag counts as 0 or 1.
				dblTot += Convert.ToInt16(this.m_Calc.m_bPresetLievito);
				dblTot += this.m_Calc.m_dblFarina2Pc;
				dblTot += this.m_Calc.m_dblFarina3Pc;
				dblTot += this.m_Calc.m_dblFarina1W;
				dblTot += this.m_Calc.m_dblFarina2W;
				dblTot += this.m_Calc.m_dblFarina3W;
				dblTot += this.m_Calc.m_dblAcqua2Pc;
				dblTot += this.m_Calc.m_dblAcqua1Ca;
				dblTot += this.m_Calc.m_dblAcqua1Mg;
				dblTot += this.m_Calc.m_dblAcqua2Ca;
				dblTot += this.m_Calc.m_dblAcqua2Mg;
				// Timing data enters the sum as the single number GetValueTempis returns.
				dblTot += this.m_Calc.GetValueTempis();
				dblTot += this.m_Calc.m_dblPdrPc;
				dblTot += this.m_Calc.m_nPdrCalc;
				dblTot += this.m_Calc.m_dblRapportoLievFS;
				dblTot += this.m_Calc.m_dblPreimpFarina;
				dblTot += this.m_Calc.m_dblPreimpAcqua;
				dblTot += this.m_Calc.m_dblPreimpSale;
				dblTot += this.m_Calc.m_dblPreimpOre;
				return dblTot;
			}
			catch (Exception ex)
			{
				MessageBox.Show( ex.Message );
				// Any exception while summing makes the total 0.
				return 0;
			}
		}

		/// <summary>
		/// Init state of the different checkboxes
		/// </summary>
		private void InitCheckboxState()
		{
			//
			// Checkboxes pour Numero de pieces ou compositions ingredients
			//
			if ((this.m_Calc.m_dblNumeroPanielli1+this.m_Calc.m_dblNumeroPanielli2+this.m_Calc.m_dblNumeroPanielli3 > 0) &&
				(this.m_Calc.m_dblFarina>0))
			{
				// Mode de calcul derive de "chargerDonnees", on utilise la preference utlisateur
				if (Global.ChoixQuantites == Global.eQuantites.Choix1)
					this.rbtnQuantita1.Checked = true;
				else 
					this.rbtnQuantita2.Checked = true;
			}
			// Mode fichier, quand un seul est rempli c'est la verite
			else if (this.m_Calc.m_dblNumeroPanielli1+this.m_Calc.m_dblNumeroPanielli2+this.m_Calc.m_dblNumeroPanielli3 > 0)
			{
				// Pieces set but no flour amount: the recipe is defined by pieces. Example: counts
				// 0, 0, 0 with flour 1000 falls to the last branch and selects Quantita2.
				this.rbtnQuantita1.Checked = true;
			}
			else
			{
				this.rbtnQuantita2.Checked = true;
			}
			//
			// Checkboxes pour Calcul harmonisé
			//
			if (!this.m_Calc.m_bPresetLievito)
			{
				// The yeast preset takes priority; only without it does m_bCalculChaleur choose
				// between the two calculation modes.
				if (this.m_Calc.m_bCalculChaleur)
					this.rbtnJapi2.Checked = true;
				else
					this.rbtnJapi1.Checked = true;
			}
			else
			{
				this.rbtnPresetLievito.Checked = true;
			}
			//
			// Checkboxes pour Calcul de PDR
			//
			if (this.m_Calc.m_nPdrCalc == Convert.ToInt16(Global.eCalcoloPdr.ImpastoTotale))
			{
				// m_nPdrCalc is compared as Int16 with the enum; any value other than
				// ImpastoTotale selects the flour-only mode.
				this.rbtnPdrCalcImpasTot.Checked = true;
			}
			else
			{
				this.rbtnPdrCalcFarinaSola.Checked = true;			
			}

			//
			// Checkboxes pour types de pre-impasto
			//
			if (this.m_Calc.m_nTypePreimpasto == Convert.ToInt16(Global.eTypePreimpasto.Autolyse))
			{
				// Any type other than Autolyse or Biga selects Poolish.
				this.rbtnPreimpAutolisi.Checked = true;
			}
			else if (this.m_Calc.m_nTypePreimpasto == Convert.ToInt16(Global.eTypePreimpasto.Biga))
			{
				this.rbtnPreimpBiga.Checked = true;
			}
			else
			{
				this.rbtnPreimpPoolish.Checked = true;
			}
		}

		/// <summary>
		/// Reset default state
		/// </summary>
		private void Reset()
		{
			// Order matters: Init sets defaults, UpdateData(true) shows them, and only then is the
			// snapshot taken, because GetTotalData reads the controls back into Calc.
			this.m_Calc.Init();
			this.UpdateData(true);
			this.InitCheckboxState();
			this.txtInfo.Clear();
			this.m_dblTotalData = this.GetTotalData();
			this.m_bTextModified = false;
			// txtFrigoOre's back color serves as the normal color, erasing error colors left on
			// the temperature box.
			this.txtTemperatura.ForeColor = this.ForeColor;
			this.txtTemperatura.BackColor = this.txtFrigoOre.BackColor;
			this.txtMessageBypass.Visible = false;
			// The indicator turns red because no calculation has run yet for the new data.
			this.UpdateIndicator(Global.eIndicator.Red, true);
		}

		/// <summary>
		/// Exit program
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnMainFormFormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			if (this.Exit() == false)
			{
				// Cancelling the event keeps the window open when Exit returns false.
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Calcul du tempis
		/// </summary>
		private void CalcolaImpasto()
		{
			string strErrorsChecking = string.Empty;
			// The diagnostic header is always built but shown only in debug mode.
			string strFinalMessageInfo = "DEBUG infos\r\n-----------\r\n";
			bool bPdrOk;
			this.txtInfo.Clear();

			try
			{
				this.UseWaitCursor = true;
				//
				// Version OS et Framework
				//
				strFinalMessageInfo += "OS=" + Environment.OSVersion.Platform.ToString();
				// The platform is also written as its numeric enum value.
				strFinalMessageInfo += " (Code OS=" + Convert.ToInt16(Environment.OSVersion.Platform) + ")\r\n";
				strFinalMessageInfo += "Framework=";
				if (Global.IsMonoRunning())
				{
					strFinalMessageInfo += "Mono v.";
				}
				else
				{
					strFinalMessageInfo += ".NET v.";
				}	
				strFinalMessageInfo += Environment.Version.ToString() + "\r\n";
				strFinalMessageInfo += "CurrentCulture=" + System.Threading.Thread.CurrentThread.CurrentCulture.DisplayName + "\r\n"; 
				//
				// Form
				//
				strFinalMessageInfo += "Police Formulaire=" + this.Font.Name + ", " + this.Font.Size.ToString() + "\r\n";
				strFinalMessageInfo += "Police Résultats=" + this.dgvResult.Font.Name + ", " + this.dgvResult.Font.Size.ToString() + "\r\n";
				strFinalMessageInfo += "Police Menus=" + this.menuStrip1.Font.Name + ", " + this.menuStrip1.Font.Size.ToString() + "\r\n";
				//
				// Tabs : jamais d'exception ici, on ne passera ici que si les panelli ont ete satisfaits
				//
				strFinalMessageInfo += "Police Choix=" + this.rbtnQuantita1.Font.Name + ", " + this.rbtnQuantita1.Font.Size.ToString() + "\r\n";
				if (Global.ModeDebug)
				{
					this.ShowMessage(strFinalMessageInfo, Color.Black);
				}
				// Calcul du Pdr max
				bPdrOk = this.m_Calc.GetPdrPcMax(ref strErrorsChecking);
				// DIRTY : impossible de mettre limite sup de maniere dynamique en dynamique avec .NET/mono
				// il faut le float/decimal de la classe...
				this.nudPdr.Maximum = Convert.ToDecimal(this.m_Calc.m_dblPdrPcMax);
				if (bPdrOk)
				{
					// Results are computed and the display refreshed only when the PDR check
					// passes; otherwise only the red error text below is shown.
					this.m_bDgvResultInit = true;
					//
					// Lancement du calcul
					//
					this.m_Calc.Calcola(ref strErrorsChecking);
					//
					// MAJ IHM pour resultats
					//
					this.UpdateDgvResult();
					this.UpdateMixFarine();
					this.UpdateMixAcque();
					this.UpdateTemperatura();
					this.UpdateConversioni();
					this.UpdatePdr();
					//
					// Conseil de force W, info bleue dans fenetre resultat
					//
					this.UpdateInfo(this.m_Calc.GetWConsigliata(), true, Color.Blue);
					//
					// Indicator visuel de resultat
					//
					if (this.m_Calc.m_bCalculIsOk)
						this.UpdateIndicator(Global.eIndicator.Green, true);
					else
					{
						if (this.m_Calc.CheckValueTempistiche(ref strErrorsChecking) == false)
							this.UpdateIndicator(Global.eIndicator.Yellow, true);
						else
							this.UpdateIndicator(Global.eIndicator.Red, true);
					}
					// Cleaning des couleurs erreur eventuelles du calcul precedent
					this.txtSaleLitro.ForeColor = this.ForeColor;
					this.txtSaleLitro.BackColor = this.txtFrigoOre.BackColor;
					this.txtGrassiLitro.ForeColor = this.ForeColor;
					this.txtGrassiLitro.BackColor = this.txtFrigoOre.BackColor;
				}
				// Si les conditions de calcul initiales ne sont pas completes, ne pas display le 
				// message sub jaune du calculateur, le message rouge "critique" est suffisant...
				if (strErrorsChecking != string.Empty)
				{
					this.UpdateInfo(strErrorsChecking, true, Color.Red);
				}
			}
			catch(System.Exception e)
			{
				MessageBox.Show( e.Message );
			}
			finally
			{
				// Restores the normal cursor whether or not the calculation threw.
				this.UseWaitCursor = false;
			}
		}

		/// <summary>
		/// CALCULER
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnBtnCalcolaClick(object sender, System.EventArgs e)
		{
			// Recorded first, because UpdateData reads ActionBouton to decide whether per-litre
			// values are typed or derived.
			Global.ActionBouton = Global.eActionBouton.Calcola;
			if (this.UpdateData(false))
			{
				this.CalcolaImpasto();
			}
		}

		/// <summary>
		/// Demande de confirmation avant d'agir
		/// </summary>
		/// <returns></returns>
		private bool Confirmation(string strCaption)
		{
			string strMsg = string.Empty;

			// Actions not listed leave the message empty, and the question box still appears.
			switch(Global.ActionBouton)
			{
				case Global.eActionBouton.Reset:
				case Global.eActionBouton.Aprire:
				case Global.eActionBouton.Exit:
				case Global.eActionBouton.Importa:
					strMsg = Global.RmStrings.GetString("MsgToutesDonneesPerdues");
					break;
				case Global.eActionBouton.TempisReset:
					strMsg = Global.RmStrings.GetString("MsgDonneesHorairesPerdues");
					break;
				case Global.eActionBouton.ResetFont:
					strMsg = "Reset font ?";
					break;
				case Global.eActionBouton.Mail:
					strMsg = Global.RmStrings.GetString("MsgConfirmEnvoiMail");
					break;
			}
			// Only an explicit Yes lets the action go ahead.
			if (MessageBox.Show(strMsg, strCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// RESET : remise a zero avec confirmation
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnBtnResetClick(object sender, System.EventArgs e)
		{
			Global.ActionBouton = Global.eActionBouton.Reset;
			// Confirmation is asked only when IsModified finds a difference; an unchanged form
			// resets at once.
			if (this.IsModified()) 
				if (!this.Confirmation("Reset"))
					return;
			this.Reset();
		}

		/// <summary>
		/// Ouverture fichier preenregistre au format XML
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnBtnAprireClick(object sender, System.EventArgs e)
		{
			string strErrorsChecking = string.Empty;
			Int16 nbFields = 0;

			// Set before IsModified, since its call to UpdateData reads the action.
			Global.ActionBouton = Global.eActionBouton.Aprire;
			if (this.IsModified()) 
				if (!this.Confirmation("Aprire"))
					return;
			OpenFileDialog dlgOpen = new OpenFileDialog();
			dlgOpen.Title = "Aprire file";
			dlgOpen.Filter = "XML files|*.xml";
			// Falls back to the program folder when the saved recipe folder no longer exists.
			if (Directory.Exists(Global.RicetteDir))
			{
				dlgOpen.InitialDirectory = Global.RicetteDir;
			}
			else
			{
				dlgOpen.InitialDirectory = Application.StartupPath;
			}
			dlgOpen.RestoreDirectory = true ;
			dlgOpen.FileName = "";
			if (dlgOpen.ShowDialog() == DialogResult.OK)
			{
				// Reset runs before loading, so the load starts from the Init state and a fresh
				// snapshot.
				this.Reset();
				nbFields = this.m_Calc.ChargerDonnees(dlgOpen.FileName, ref strErrorsChecking);
				// The controls and snapshot are synced only when at least one field was read;
				// errors are shown either way.
				if (nbFields>0)
				{
					// Check if "missing feature" from another formula
					this.CheckChoixFormule();
					this.UpdateData(true);
					this.InitCheckboxState();
					this.m_dblTotalData = this.GetTotalData();
					this.m_bTextModified = false;
					// call indirect to recalc dgResult
					this.OnTxtCoefCalcoloTextChanged(this.txtCoefCalcolo,null);
					this.OnTxtRapportoFSTextChanged(txtRapportoFS,null);
					this.UpdateInfo(Global.RmStrings.GetString("MsgNbParamLus") + nbFields.ToString(), true, Color.Black);
				}
				if (strErrorsChecking != string.Empty)
				{
					MessageBox.Show(strErrorsChecking);
				}
				// Cleared only when the dialog was confirmed; a cancelled dialog leaves the action
				// set to Aprire.
				Global.ActionBouton = Global.eActionBouton.None;
			}
		}

        /// <summary>
		/// Enregistrement fichier au format XML
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnBtnSalvareClick(object sender, System.EventArgs e)
		{
			string strErrorsChecking = string.Empty;
			Int16 nbFields = 0;

			// The form is copied into the calc object so the suggested file name and the saved
			// values match the screen; a parse failure, already shown, stops the save.
			if (!this.UpdateData(false)) return;
			SaveFileDialog dlgSave = new SaveFileDialog();
			// The recipe name just copied from the form becomes the suggested file name.
			dlgSave.FileName = m_Calc.m_strNomeRicetta + ".xml";
			dlgSave.Filter = "XML files|*.xml";
			if (Directory.Exists(Global.RicetteDir))
			{
				dlgSave.InitialDirectory = Global.RicetteDir;
			}
			else
			{
				dlgSave.InitialDirectory = Application.StartupPath;
			}
			dlgSave.RestoreDirectory = true ;
			if (dlgSave.ShowDialog() == DialogResult.OK)
			{
				string strDir = Path.GetDirectoryName(dlgSave.FileName);
				// Saving to another folder makes it the new recipe folder and marks the
				// configuration as changed.
				if (Global.RicetteDir != strDir)
				{
					Global.RicetteDir = strDir;
					Global.ConfigModified = true;
				}
				nbFields = this.m_Calc.EnregistrerDonnees(dlgSave.FileName, ref strErrorsChecking);
				if (nbFields>0)
				{
					// A save that wrote at least one field becomes the new unmodified state.
					this.m_dblTotalData = this.GetTotalData();
					this.m_bTextModified = false;
					this.UpdateInfo(Global.RmStrings.GetString("MsgNbParamEcrits") + nbFields.ToString(), true, Color.Black);
				}
				if (strErrorsChecking != string.Empty)
				{
					MessageBox.Show(strErrorsChecking);
				}
			}
		}

		#region Outils pour motifier l'IHM
		private void UpdateInfo( string strInfo, bool bClear, Color color)
		{
			// With bClear false the text is appended, but ForeColor still recolors the whole box.
			if (bClear)
			{
				this.txtInfo.Clear();
			}
			this.txtInfo.ForeColor = color;
			this.txtInfo.AppendText(strInfo);
			// Refresh repaints at once instead of waiting for the message loop.
			this.txtInfo.Refresh();
		}

		#endregion

		#region IHM controles generiques
		private void OnTxtNoteTextChanged(object sender, System.EventArgs e)
		{
			// The note is not in the numeric sum, so any edit sets the flag directly.
			this.m_bTextModified = true;
		}

		private void OnTxtNomeRicettaTextChanged(object sender, System.EventArgs e)
		{
			// Same flag for the recipe name, also outside the numeric sum.
			this.m_bTextModified = true;
		}
		#endregion


		#region Autres methodes
		/// <summary>
		/// Afficher un message details via la msgbox bidouillée IHM/category/procedure
		/// </summary>
		/// <param name="strMsg"></param>
		private void ShowMessage( string strMsg, Color color)
		{
			InfoBox info = new InfoBox();
			info.TxtRichInfo.AppendText(strMsg, color, false);

			// ShowDialog blocks until the box is closed; a form shown modally is not disposed on
			// close, hence the explicit Dispose.
			info.ShowDialog();
			info.Dispose();
		}
		#endregion

	}
}
