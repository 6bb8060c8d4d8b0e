/*
 * Handles the main form's flour, mixed-flour, temperature, yeast, salt and fat input boxes, plus
 * the result grid, the status light and clipboard import and export. Each TextChanged handler
 * removes itself, and sometimes a paired handler, before it or a helper writes text into a box,
 * then adds them back, so that program writes are not handled as user edits. Checked values go
 * into fields of m_Calc, and derived values are read back and written into the paired boxes. Edits
 * that change the recipe set the light to Red, which disables export and blocks the timing dialogs
 * until a new calculation succeeds.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace VelsaRix
{
    public partial class MainForm : Form
    {

        /// <summary>
        /// Does nothing until m_bDgvResultInit is set. A failed calculation empties m_dtblResult
        /// and returns before any styling. A successful one regenerates the table first and then
        /// colours the grid rows.
        /// </summary>
        private void UpdateDgvResult()
        {
            if (!m_bDgvResultInit) return;

            // Each style starts as a copy of the grid's default style, so only the listed
            // properties differ. ApplyStyle then merges them into each row's own DefaultCellStyle.
            var styleTitre = new DataGridViewCellStyle(dgvResult.DefaultCellStyle) {
                Font = new Font(dgvResult.Font, FontStyle.Bold),
                BackColor = Color.SandyBrown,
                Alignment = DataGridViewContentAlignment.MiddleRight
            };
            var styleEnTete = new DataGridViewCellStyle(dgvResult.DefaultCellStyle) {
                BackColor = Color.LightGray
            };
            var stylePreImpasto = new DataGridViewCellStyle(dgvResult.DefaultCellStyle){
                BackColor = Color.LightGoldenrodYellow
            };

            if (m_Calc.m_bCalculIsOk) {
                m_Calc.GenererTableResult();
            } else {
                m_Calc.m_dtblResult.Clear();
                return;
            }

            try {
                foreach (DataGridViewRow row in dgvResult.Rows) {
                    // The Type column drives the row look: Titre is bold, right-aligned sandy brown;
                    // PreImpasto is pale yellow; EnTete is grey; any other value is left unstyled. A
                    // null Type converts to 0. A DBNull throws and lands in the general catch.
                    var eType = (Global.eTypeLigne)Convert.ToInt16(row.Cells["Type"].Value);
                    if (eType == Global.eTypeLigne.Titre) {
                        row.DefaultCellStyle.ApplyStyle(styleTitre);
                    } else if (eType == Global.eTypeLigne.PreImpasto) {
                        row.DefaultCellStyle.ApplyStyle(stylePreImpasto);
                    } else if (eType == Global.eTypeLigne.EnTete) {
                        row.DefaultCellStyle.ApplyStyle(styleEnTete);
                    }
                }
                // Under Mono the two text columns get fixed shares of the grid width, for example
                // 198 and 396 pixels on a 600-pixel grid, and the Type and LibHtml columns are
                // hidden.
                if (Global.IsMonoRunning()) {
                    dgvResult.Columns["Libelle"].Width = Convert.ToInt16(dgvResult.Width * 0.33);
                    dgvResult.Columns["Valeur"].Width = Convert.ToInt16(dgvResult.Width * 0.66);
                    dgvResult.Columns["Type"].Visible = false;
                    dgvResult.Columns["LibHtml"].Visible = false;
                }
                // With no rows, Rows[0] throws, and the general catch below shows that exception's
                // message.
                dgvResult.Rows[0].Cells[0].Selected = false;
            } catch (InvalidOperationException) {
                MessageBox.Show(Global.RmStrings.GetString("MsgErrAffichageGrille") + "\r\n");
            } catch (Exception ex) {
                MessageBox.Show(ex.Message + "\r\n");
            }

        }
        /// <summary>
        /// W and protein are two views of the same flour strength. Typing in one box empties the
        /// other and the hours advice. The protein handler is removed before its box is emptied, so
        /// it cannot empty W in return. It must be added back on every exit, including both early
        /// returns.
        /// </summary>
        private void OnTxtWFarinaTextChanged(object sender, EventArgs e)
        {
            txtInfo.Clear();
            txtProtFarina.TextChanged -= OnTxtProtFarinaTextChanged;
            txtProtFarina.Text = string.Empty;
            txtConsiglioOre.Text = string.Empty;
            txtWFarina.TextChanged -= OnTxtWFarinaTextChanged;
            Boolean bOk = CheckValeurs(sender, false);
            txtWFarina.TextChanged += OnTxtWFarinaTextChanged;
            if (!bOk) {
                txtProtFarina.TextChanged += OnTxtProtFarinaTextChanged;
                return;
            }

            double w = GetValueOrZero(sender, false);

            // Outside 170 to 450 an error is shown and the protein box stays empty.
            if (w < 170 || w > 450) {
                UpdateInfo(Global.RmStrings.GetString("MsgErrWfarine"), true, Color.Red);
                txtProtFarina.TextChanged += OnTxtProtFarinaTextChanged;
                return;
            }

            // protein = (W + 414.9) / 54.5, rounded to one decimal. For example, W 300 gives 13.1.
            // The W limits 170 and 450 give 10.7 and 15.9, which are the same limits the protein
            // handler accepts.
            txtProtFarina.Text = Math.Round((w + 414.9)/54.5, 1).ToString();

            txtProtFarina.TextChanged += OnTxtProtFarinaTextChanged;
            txtInfo.Clear();
            // At this point txtWFarina holds the user's own W text, which UpdateOreConsigliate
            // parses.
            UpdateOreConsigliate();

        }

        /// <summary>
        /// Mirror of the W handler. The W handler is removed while W is emptied and while the
        /// derived W is written, and it is added back on every exit.
        /// </summary>
        private void OnTxtProtFarinaTextChanged(object sender, EventArgs e)
        {
            txtInfo.Clear();
            txtWFarina.TextChanged -= OnTxtWFarinaTextChanged;
            txtWFarina.Text = string.Empty;
            txtConsiglioOre.Text = string.Empty;
            txtProtFarina.TextChanged -= OnTxtProtFarinaTextChanged;
            Boolean bOk = CheckValeurs(sender, false);
            txtProtFarina.TextChanged += OnTxtProtFarinaTextChanged;
            if (!bOk) {
                txtWFarina.TextChanged += OnTxtWFarinaTextChanged;
                return;
            }

            Double prot = GetValueOrZero(sender, false);

            if (prot < 10.7 || prot > 15.9) {
                UpdateInfo(Global.RmStrings.GetString("MsgErrProtFarine"), true, Color.Red);
                txtWFarina.TextChanged += OnTxtWFarinaTextChanged;
                return;
            }

            // W = 54.5 × protein − 414.9, rounded to a whole number and then clamped to 170..450.
            // For example, 13.1 gives 299. The edges 10.7 and 15.9 compute to 168 and 452, which
            // the clamp turns into 170 and 450.
            var w = Math.Round(54.5*prot - 414.9);
            if (w < 170) w = 170;
            if (w > 450) w = 450;
            txtWFarina.Text = w.ToString();

            txtWFarina.TextChanged += OnTxtWFarinaTextChanged;
            txtInfo.Clear();
            UpdateOreConsigliate();
        }

        private void UpdateOreConsigliate()
        {
            double w = Convert.ToDouble(txtWFarina.Text);
            string info = m_Calc.GetOreConsigliate(w);

            txtConsiglioOre.Text = info;
        }

        /// <summary>
        /// If flours 2 and 3 together would exceed 100 percent, the spinner goes back to the last
        /// accepted value kept in m_Calc. For example, 60 with 50 already set is rejected. Setting
        /// Value there raises ValueChanged again, so this handler runs nested with the old value.
        /// The value is then stored through Convert.ToInt16, which rounds any fraction.
        /// </summary>
        private void OnNudFarina2ValueChanged(object sender, EventArgs e)
        {
            if (!CheckMixFarineValues()) {
                nudFarina2.Value = Convert.ToDecimal(m_Calc.m_dblFarina2Pc);
            }
            m_Calc.m_dblFarina2Pc = Convert.ToInt16(nudFarina2.Value);

            UpdateMixFarine();
        }

        private void OnNudFarina3ValueChanged(object sender, EventArgs e)
        {
            // Same rule as flour 2, applied to flour 3.
            if (!CheckMixFarineValues()) {
                nudFarina3.Value = Convert.ToDecimal(m_Calc.m_dblFarina3Pc);
            }
            m_Calc.m_dblFarina3Pc = Convert.ToInt16(nudFarina3.Value);

            UpdateMixFarine();
        }

        /// <summary>
        /// A total of exactly 100 is still accepted.
        /// </summary>
        private bool CheckMixFarineValues()
        {
            if (nudFarina2.Value + nudFarina3.Value > 100) {
                return false;
            }
            return true;
        }

        //--------------------Mix Farine--------------------
        private bool UpdateMixFarine()
        {
            // Each GetMixFarineValue call returns a flour's weight through the ref argument. Only
            // flour 1's return value is used, as the percentage shown in nudFarina1, and the
            // returns for flours 2 and 3 are dropped. The mix W is then refreshed and the light
            // set to Red, because the mix changed. The method always returns true.
            Double peso3 = 0.0;
            Double peso2 = peso3;
            Double peso1 = peso2;

            nudFarina1.Value = Convert.ToDecimal(m_Calc.GetMixFarineValue(Global.eFarina.Farina1, ref peso1));

            m_Calc.GetMixFarineValue(Global.eFarina.Farina2, ref peso2);
            m_Calc.GetMixFarineValue(Global.eFarina.Farina3, ref peso3);

            txtFarina1_peso.Text = peso1.ToString();
            txtFarina2_peso.Text = peso2.ToString();
            txtFarina3_peso.Text = peso3.ToString();

            UpdateWMixFarine();
            UpdateIndicator(Global.eIndicator.Red);
            return true;
        }

        /// <summary>
        /// The three per-flour W handlers differ only in their box and their m_Calc field. Each
        /// stores the checked value and then recomputes the mix W.
        /// </summary>
        private void OnTxtFarina1_wTextChanged(object sender, EventArgs e)
        {
            txtFarina1_w.TextChanged -= OnTxtFarina1_wTextChanged;
            bool bOk = CheckValeurs(sender, true);
            txtFarina1_w.TextChanged += OnTxtFarina1_wTextChanged;
            if (!bOk) return;
            m_Calc.m_dblFarina1W = GetValueOrZero(sender, false);
            UpdateWMixFarine();
        }

        private void OnTxtFarina2_wTextChanged(object sender, EventArgs e)
        {
            txtFarina2_w.TextChanged -= OnTxtFarina2_wTextChanged;
            bool bOk = CheckValeurs(sender, true);
            txtFarina2_w.TextChanged += OnTxtFarina2_wTextChanged;
            if (!bOk) return;
            m_Calc.m_dblFarina2W = GetValueOrZero(sender, false);
            UpdateWMixFarine();
        }

        private void OnTxtFarina3_wTextChanged(object sender, EventArgs e)
        {
            txtFarina3_w.TextChanged -= OnTxtFarina3_wTextChanged;
            bool bOk = CheckValeurs(sender, true);
            txtFarina3_w.TextChanged += OnTxtFarina3_wTextChanged;
            if (!bOk) return;
            m_Calc.m_dblFarina3W = GetValueOrZero(sender, false);
            UpdateWMixFarine();
        }

        /// <summary>
        /// Every flour W must lie in 0..450. Zero is allowed here, unlike the 170 floor of the
        /// single-flour box. If any W is out of range, an error is shown and txtWMixFarine keeps
        /// its previous value.
        /// </summary>
        private void UpdateWMixFarine()
        {
            txtInfo.Clear();
            if (m_Calc.m_dblFarina1W < 0
                || m_Calc.m_dblFarina1W > 450
                || m_Calc.m_dblFarina2W < 0
                || m_Calc.m_dblFarina2W > 450
                || m_Calc.m_dblFarina3W < 0
                || m_Calc.m_dblFarina3W > 450) {
                UpdateInfo(Global.RmStrings.GetString("MsgErrWMixFarine"), true, Color.Red);
                return;
            }
            txtWMixFarine.Text = m_Calc.GetWMixFarine().ToString();

        }
        //----------------Fin MixFarine----------------------

        //-------------------Temperature------------------------

        private void OnTxtTempPuntataTextChanged(object sender, EventArgs e)
        {
            // A temperature outside 15..35 shows an error and leaves m_Calc's previous value in
            // place, so the average is not recomputed.
            txtInfo.Clear();
            txtTempPuntata.TextChanged -= OnTxtTempPuntataTextChanged;
            Boolean bOk = CheckValeurs(sender, true);
            txtTempPuntata.TextChanged += OnTxtTempPuntataTextChanged;
            if (!bOk) return;

            double puntataTemp = GetValueOrZero(sender, false);

            if (puntataTemp < 15 || puntataTemp > 35) {
                UpdateInfo(Global.RmStrings.GetString("MsgErrTemperature"), true, Color.Red);
                return;
            }

            m_Calc.m_dblPuntataTemp = puntataTemp;
            UpdateTemperatura();
        }

        private void OnTxtTempApprettoTextChanged(object sender, EventArgs e)
        {
            txtInfo.Clear();
            txtTempAppretto.TextChanged -= OnTxtTempApprettoTextChanged;
            Boolean bOk = CheckValeurs(sender, true);
            txtTempAppretto.TextChanged += OnTxtTempApprettoTextChanged;
            if (!bOk) return;

            // Same checks as the first-phase temperature handler; only the target field in m_Calc
            // differs.
            double apprettoTemp = GetValueOrZero(sender, false);
            if (apprettoTemp < 15 || apprettoTemp > 35) {
                UpdateInfo(Global.RmStrings.GetString("MsgErrTemperature"), true, Color.Red);
                return;
            }

            m_Calc.m_dblApprettoTemp = apprettoTemp;
            UpdateTemperatura();
        }

        private void UpdateTemperatura()
        {
            // The computed average is written with the box's own handler removed, so it is not
            // taken as a user entry.
            txtTemperatura.TextChanged -= OnTxtTemperaturaTextChanged;
            Double dblTemp = m_Calc.GetTemperaturaMedia();
            txtTemperatura.Text = dblTemp.ToString();
            // The comparison is an exact double comparison. If the average differs from either
            // phase temperature, the box is shown fuchsia on yellow. For example, 20 and 24
            // averaging 22 are flagged, while 22 and 22 giving 22 get the form's fore colour and
            // txtFrigoOre's back colour.
            if (dblTemp != m_Calc.m_dblPuntataTemp || dblTemp != m_Calc.m_dblApprettoTemp) {
                txtTemperatura.ForeColor = Color.Fuchsia;
                txtTemperatura.BackColor = Color.Yellow;
            } else {
                txtTemperatura.ForeColor = ForeColor;
                txtTemperatura.BackColor = txtFrigoOre.BackColor;
            }

            txtTemperatura.TextChanged += OnTxtTemperaturaTextChanged;
        }
        //----------------.Fin Temperature------------------------


        private void UpdateIndicator(Global.eIndicator eEtat, bool bUpdatePdr = true)
        {
            // The state is stored in Global first, because the timing handlers test
            // Global.Indicator. The matching picture box is brought in front of the other two.
            // Only Green enables the copy, screenshot and XML items. nudPdr is enabled for Yellow
            // and Green and disabled for Red, but only when bUpdatePdr is true. Any other enum
            // value leaves all controls as they are.
            Global.Indicator = eEtat;
            switch (Global.Indicator) {
                case Global.eIndicator.Yellow:
                    pbxIndicator_yellow.BringToFront();
                    itmRisultCopiaTesto.Enabled = false;
                    itmRisultCopiaHtml.Enabled = false;
                    itmRicettaCopiaInXml.Enabled = false;
                    itmResultScreenshot.Enabled = false;
                    btnScreenshot.Enabled = false;
                    if (bUpdatePdr) nudPdr.Enabled = true;
                    break;

                case Global.eIndicator.Green:
                    pbxIndicator_green.BringToFront();
                    itmRisultCopiaTesto.Enabled = true;
                    itmRisultCopiaHtml.Enabled = true;
                    itmRicettaCopiaInXml.Enabled = true;
                    itmResultScreenshot.Enabled = true;
                    btnScreenshot.Enabled = true;
                    if (bUpdatePdr) nudPdr.Enabled = true;
                    break;

                case Global.eIndicator.Red:
                    pbxIndicator_red.BringToFront();
                    itmRisultCopiaTesto.Enabled = false;
                    itmRisultCopiaHtml.Enabled = false;
                    itmRicettaCopiaInXml.Enabled = false;
                    itmResultScreenshot.Enabled = false;
                    btnScreenshot.Enabled = false;
                    if (bUpdatePdr) nudPdr.Enabled = false;
                    break;
            }
        }

        private void OnDateTimePicker1ValueChanged(object sender, EventArgs e)
        {
            // A date change counts as an edit and invalidates the current results.
            m_bTextModified = true;
            UpdateIndicator(Global.eIndicator.Red);
        }

        #region BotonBox

        private void OnBtnApplicaPcClick(object sender, EventArgs e)
        {
            string strMsg = String.Empty;
            double dblAcqua = 0.0;
            double dblSale = 0.0;
            double dblGrassi = 0.0;

            txtInfo.Clear();
            Global.ActionBouton = Global.eActionBouton.UsaPC;

            // UpdateData(false) returning false stops the method before any percentages are
            // applied.
            if (!UpdateData(false)) return;

            // UsaPercentuale returns water, salt and fat through ref arguments. They are written
            // with their handlers removed: water rounded to a whole number, salt and fat to
            // Global.GetSGDec() decimals. The light goes Red only on success. Any message is shown
            // whether or not the call succeeded.
            bool bOkPercentuale = m_Calc.UsaPercentuale(ref dblAcqua, ref dblSale, ref dblGrassi, ref strMsg);
            if (bOkPercentuale) {
                txtAcqua.TextChanged -= OnTxtAcquaTextChanged;
                txtSale.TextChanged -= OnTxtSaleTextChanged;
                txtGrassi.TextChanged -= OnTxtGrassiTextChanged;

                txtAcqua.Text = Math.Round(dblAcqua, 0).ToString();
                txtSale.Text = Math.Round(dblSale, Global.GetSGDec()).ToString();
                txtGrassi.Text = Math.Round(dblGrassi, Global.GetSGDec()).ToString();

                txtAcqua.TextChanged += OnTxtAcquaTextChanged;
                txtSale.TextChanged += OnTxtSaleTextChanged;
                txtGrassi.TextChanged += OnTxtGrassiTextChanged;

                UpdateIndicator(Global.eIndicator.Red);
            }
            if (strMsg != String.Empty) {
                UpdateInfo(strMsg, true, Color.Red);
            }

        }

        private void OnItmTempistichePuntataClick(object sender, EventArgs e)
        {

            Double dblFrigoOre = 0.0;
            Global.ActionBouton = Global.eActionBouton.TempisPuntata;

            // Timings can only be edited after a calculation, meaning while the light is not Red.
            if (Global.Indicator == Global.eIndicator.Red) {
                UpdateInfo(Global.RmStrings.GetString("MsgErrCalculNotDone"), true, Color.Red);
                return;
            }
            dblFrigoOre = m_Calc.GetOreFrigoDisponibile(true);
            // The snapshot is taken because TempisticheBox receives the table field by ref and can
            // change or replace it. If ShowD returns false, a copy of the snapshot is put back in
            // the field. If it returns true, the result grid is rebuilt.
            DataTable dtblTempis = m_Calc.m_dtblTempisPuntata.Copy(); ;
            var formTempistiche = new TempisticheBox(ref m_Calc.m_dtblTempisPuntata, m_Calc.m_dblPuntataOre, dblFrigoOre);

            if (formTempistiche.ShowD()) {
                UpdateDgvResult();
                txtInfo.Clear();
            } else {
                m_Calc.m_dtblTempisPuntata = dtblTempis.Copy();
            }
        }

        private void OnItmTempisticheApprettoClick(object sender, EventArgs e)
        {
            double dblFrigoOre = 0.0;
            Global.ActionBouton = Global.eActionBouton.TempisAppretto;

            if (Global.Indicator == Global.eIndicator.Red) {
                UpdateInfo(Global.RmStrings.GetString("MsgErrCalculNotDone"), true, Color.Red);
                return;
            }
            // Same flow as the first-phase timings. This call passes false where that one passes
            // true.
            dblFrigoOre = m_Calc.GetOreFrigoDisponibile(false);
            DataTable dtblTempis = m_Calc.m_dtblTempisAppretto.Copy(); ;
            var formTempistiche = new TempisticheBox(ref m_Calc.m_dtblTempisAppretto, m_Calc.m_dblApprettoOre, dblFrigoOre);

            if (formTempistiche.ShowD()) {
                UpdateDgvResult();
                txtInfo.Clear();
            } else {
                m_Calc.m_dtblTempisAppretto = dtblTempis.Copy();
            }

        }

        private void OnItmTempisticheResetClick(object sender, EventArgs e)
        {
            Global.ActionBouton = Global.eActionBouton.TempisReset;

            // Confirmation is asked only when either timing table has rows. The grid is refreshed
            // either way, even when nothing was cleared.
            if (m_Calc.m_dtblTempisPuntata.Rows.Count + m_Calc.m_dtblTempisAppretto.Rows.Count > 0) {
                if (Confirmation("Reset")) {
                    m_Calc.m_dtblTempisPuntata.Clear();
                    m_Calc.m_dtblTempisAppretto.Clear();
                }
            }
            UpdateDgvResult();
        }

        #endregion

        #region ImportaEsporta

        private void OnItmRisultCopiaTestoClick(object sender, EventArgs e)
        {
            string strResultat = string.Empty;
            // Any exception from text generation or from the clipboard ends in a message box. On
            // success the status line shows the copied notice in blue.
            try {
                m_Calc.GenererExportTexte(ref strResultat);
                Clipboard.SetText(strResultat, TextDataFormat.Text);
                UpdateInfo(Global.RmStrings.GetString("MsgDonneesCopieesClipboard"), true, Color.Blue);

            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }

        private void OnItmRisultCopiaHtmlClick(object sender, EventArgs e)
        {
            string strHtml = string.Empty;
            try {
                m_Calc.GenererHtmlResult(ref strHtml);
                // The HTML goes to the clipboard as plain text, so pasting gives the markup
                // source.
                Clipboard.SetText(strHtml, TextDataFormat.Text);
                UpdateInfo(Global.RmStrings.GetString("MsgDonneesCopieesClipboard"), true, Color.Blue);

            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }

        private void OnItmAnteprimaEmailClick(object sender, EventArgs e)
        {
            // The preview item reuses the mail button handler with the same sender and arguments.
            OnBtnSendMailClick(sender, e);
        }

        private void OnItmRicettaCopiaXmlClick(object sender, EventArgs e)
        {
            string strInfo = string.Empty;
            try {
                var sb = new StringBuilder();
                // The XmlWriter writes into sb. When ExporterDonneesXml reports a message, that
                // message is shown and nothing is copied.
                XmlWriter w = XmlWriter.Create(sb);
                m_Calc.ExporterDonneesXml(ref w, ref strInfo);
                if (strInfo != String.Empty) {
                    MessageBox.Show(strInfo);
                    UpdateInfo(Global.RmStrings.GetString("MsgMailAnnule"), true, Color.Red);
                } else {
                    Clipboard.SetText(sb.ToString(), TextDataFormat.Text);
                    UpdateInfo(Global.RmStrings.GetString("MsgDonneesCopieesClipboard"), true, Color.Blue);
                }
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }

        private void OnItmRicettaCollaXmlClick(object sender, EventArgs e)
        {
            String strContenu = String.Empty;
            String strErr = String.Empty;
            Int16 nb;
            Global.ActionBouton = Global.eActionBouton.Importa;

            // Confirmation is asked only when IsModified reports unsaved changes.
            if (IsModified()) {
                if (!Confirmation("Import")) return;
            }

            var frmInputBox = new InputBox();

            if (frmInputBox.ShowD(ref strContenu)) {
                // The form is reset before parsing, so an import that reads no parameters still
                // leaves the form reset.
                Reset();
                nb = m_Calc.ImportaRicetta(strContenu, ref strErr);
                // Only a positive count of parameters read refreshes the form. m_dblTotalData is
                // retaken and m_bTextModified cleared, so the imported recipe starts out
                // unmodified. The two handlers are re-run with a null EventArgs to recompute what
                // depends on their boxes. Import errors are shown even when some parameters were
                // read.
                if (nb > 0) {
                    CheckChoixFormule();
                    UpdateData(true);
                    InitCheckboxState();
                    m_dblTotalData = GetTotalData();
                    m_bTextModified = false;
                    OnTxtCoefCalcoloTextChanged(txtCoefCalcolo, null);
                    OnTxtRapportoFSTextChanged(txtRapportoFS, null);
                    UpdateInfo(Global.RmStrings.GetString("MsgNbParamLus") + nb, true, Color.Black);
                }
                if (strErr != String.Empty) {
                    MessageBox.Show(strErr, Global.RmStrings.GetString("MsgErrImportXml"));
                }
                // ActionBouton returns to None only when the input box was accepted. The box is
                // disposed on both paths.
                Global.ActionBouton = Global.eActionBouton.None;
            }
            frmInputBox.Dispose();
        }

        private void CheckChoixFormule()
        {
            // When the recipe's heat-formula flag differs from the global setting, the user is
            // told which formula the recipe used, unless it uses a yeast preset.
            // Global.CalculChaleur itself is not changed here.
            if (m_Calc.m_bCalculChaleur != Global.CalculChaleur) {
                String strMsg;
                if (m_Calc.m_bCalculChaleur) {
                    strMsg = Global.RmStrings.GetString("MsgRecetteCalcNouvForm");
                } else {
                    strMsg = Global.RmStrings.GetString("MsgRecetteCalcVielleForm");
                }
                if (m_Calc.m_bPresetLievito == false) {
                    MessageBox.Show(strMsg, @"Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }

            if (m_Calc.m_bPresetLievito) {
                // The preset index is set with its handler removed. A positive per-litre amount
                // selects index 1 and water mode, and a positive per-kilo amount selects index 0
                // and flour mode. If both are positive, kilo wins because it is checked last.
                cbLievPreset.SelectedIndexChanged -= OnCbLievPresetSelectedIndexChanged;

                if (m_Calc.m_dblLievLitro > 0) {
                    cbLievPreset.SelectedIndex = 1;
                    Global.TypeCalcul = Global.eTypeCalcul.Acqua;
                }

                if (m_Calc.m_dblLievKilo > 0) {
                    cbLievPreset.SelectedIndex = 0;
                    Global.TypeCalcul = Global.eTypeCalcul.Farina;
                }

                cbLievPreset.SelectedIndexChanged += OnCbLievPresetSelectedIndexChanged;
            }
        }
        #endregion 

        //--------------------- G Lieviti ----------------------

        private void OnTxtLievFarinAcquaPercentTextChanged(object sender, EventArgs e)
        {
            // The percent value is multiplied by 10 before storing; for example, 0.3 becomes 3. In
            // flour mode it goes through ConvertLievFarinaToAcqua. Otherwise it is stored directly
            // as the per-litre amount. The gram box is then refreshed.
            txtLievFarinAcquaPercent.TextChanged -= OnTxtLievFarinAcquaPercentTextChanged;
            bool bOk = CheckValeurs(sender, true);
            txtLievFarinAcquaPercent.TextChanged += OnTxtLievFarinAcquaPercentTextChanged;
            if (!bOk) return;

            if (Global.TypeCalcul == Global.eTypeCalcul.Farina) {
                m_Calc.ConvertLievFarinaToAcqua(GetValueOrZero(sender, false) * 10);
            } else {
                m_Calc.m_dblLievLitro = GetValueOrZero(sender, false) * 10;
            }

            UpdateLievFarinAcquaGram();
        }

        private void OnTxtLievFarinAcquaGramTextChanged(object sender, EventArgs e)
        {
            // Unlike the percent box, grams are stored unscaled. The percent box is refreshed
            // afterwards.
            txtLievFarinAcquaGram.TextChanged -= OnTxtLievFarinAcquaGramTextChanged;
            bool bOk = CheckValeurs(sender, true);
            txtLievFarinAcquaGram.TextChanged += OnTxtLievFarinAcquaGramTextChanged;
            if (!bOk) return;

            if (Global.TypeCalcul == Global.eTypeCalcul.Farina) {
                m_Calc.ConvertLievFarinaToAcqua(GetValueOrZero(sender, false));
            } else {
                m_Calc.m_dblLievLitro = GetValueOrZero(sender, false);
            }

            UpdateLievFarinAcquaPercent();
        }

        private void UpdateLievFarinAcquaGram()
        {
            // The calculation mode picks the getter. The write is done with the handler removed,
            // so the refreshed value does not flow back into m_Calc.
            txtLievFarinAcquaGram.TextChanged -= OnTxtLievFarinAcquaGramTextChanged;
            if (Global.TypeCalcul == Global.eTypeCalcul.Farina) {
                txtLievFarinAcquaGram.Text = m_Calc.GetLievitoFarinaGrammi().ToString();
            } else {
                txtLievFarinAcquaGram.Text = m_Calc.GetLievitoAcquaGrammi().ToString();
            }
            txtLievFarinAcquaGram.TextChanged += OnTxtLievFarinAcquaGramTextChanged;
        }

        private void UpdateLievFarinAcquaPercent()
        {
            // The calculation mode picks the getter. The write is done with the handler removed,
            // so it does not trigger a recalculation.
            txtLievFarinAcquaPercent.TextChanged -= OnTxtLievFarinAcquaPercentTextChanged;
            if (Global.TypeCalcul == Global.eTypeCalcul.Farina) {
                txtLievFarinAcquaPercent.Text = m_Calc.GetLievitoFarinaPercent().ToString();
            } else { 
                txtLievFarinAcquaPercent.Text = m_Calc.GetLievitoAcquaPercent().ToString();
            }
            txtLievFarinAcquaPercent.TextChanged += OnTxtLievFarinAcquaPercentTextChanged;
        }
        //--------------------- G Sale ----------------------
        private void OnTxtSaleFarinaPercentTextChanged(object sender, EventArgs e)
        {
            // Salt is always converted through ConvertSaleFarinaToAcqua, with no mode switch. The
            // resulting per-litre value is written rounded to Global.GetSGDec() decimals with its
            // handler removed. It is then marked fuchsia on yellow to show it was derived; those
            // colours are not reset here.
            txtSaleFarinaPercent.TextChanged -= OnTxtSaleFarinaPercentTextChanged;
            bool bOk = CheckValeurs(sender, true);
            txtSaleFarinaPercent.TextChanged += OnTxtSaleFarinaPercentTextChanged;
            if (!bOk) return;

            m_Calc.ConvertSaleFarinaToAcqua(GetValueOrZero(sender, false) * 10);

            UpdateSaleFarinaGram();

            txtSaleLitro.TextChanged -= OnTxtSaleLitroTextChanged;
            txtSaleLitro.Text = Math.Round(m_Calc.m_dblSaleLitro, Global.GetSGDec()).ToString();
            txtSaleLitro.TextChanged += OnTxtSaleLitroTextChanged;

            txtSaleLitro.ForeColor = Color.Fuchsia;
            txtSaleLitro.BackColor = Color.Yellow;
        }

        private void OnTxtSaleFarinaGramTextChanged(object sender, EventArgs e)
        {
            // Gram entry for salt: the value is stored unscaled, then the percent and per-litre
            // boxes are refreshed as in the percent handler.
            txtSaleFarinaGram.TextChanged -= OnTxtSaleFarinaGramTextChanged;
            bool bOk = CheckValeurs(sender, true);
            txtSaleFarinaGram.TextChanged += OnTxtSaleFarinaGramTextChanged;
            if (!bOk) return;

            m_Calc.ConvertSaleFarinaToAcqua(GetValueOrZero(sender, false));

            UpdateSaleFarinaPercent();

            txtSaleLitro.TextChanged -= OnTxtSaleLitroTextChanged;
            txtSaleLitro.Text = Math.Round(m_Calc.m_dblSaleLitro, Global.GetSGDec()).ToString();
            txtSaleLitro.TextChanged += OnTxtSaleLitroTextChanged;

            txtSaleLitro.ForeColor = Color.Fuchsia;
            txtSaleLitro.BackColor = Color.Yellow;
        }

        private void UpdateSaleFarinaGram()
        {
            // Written with the handler removed, so the refreshed value does not start another
            // conversion.
            txtSaleFarinaGram.TextChanged -= OnTxtSaleFarinaGramTextChanged;
            txtSaleFarinaGram.Text = m_Calc.GetSaleFarinaGrammi().ToString();
            txtSaleFarinaGram.TextChanged += OnTxtSaleFarinaGramTextChanged;
        }

        private void UpdateSaleFarinaPercent()
        {
            // Written with the handler removed, so the refreshed value does not start another
            // conversion.
            txtSaleFarinaPercent.TextChanged -= OnTxtSaleFarinaPercentTextChanged;
            txtSaleFarinaPercent.Text = m_Calc.GetSaleFarinaPercent().ToString();
            txtSaleFarinaPercent.TextChanged += OnTxtSaleFarinaPercentTextChanged;
        }
        //--------------------- G Grassi ----------------------
        private void OnTxtGrassiFarinaPercentTextChanged(object sender, EventArgs e)
        {
            // Fats follow the same flow as salt. The percent is scaled by 10 and converted, then
            // the derived per-litre value is rounded, written with its handler removed, and
            // highlighted.
            txtGrassiFarinaPercent.TextChanged -= OnTxtGrassiFarinaPercentTextChanged;
            bool bOk = CheckValeurs(sender, true);
            txtGrassiFarinaPercent.TextChanged += OnTxtGrassiFarinaPercentTextChanged;
            if (!bOk) return;

            m_Calc.ConvertGrassiFarinaToAcqua(GetValueOrZero(sender, false) * 10);

            UpdateGrassiFarinaGram();

            txtGrassiLitro.TextChanged -= OnTxtGrassiLitroTextChanged;
            txtGrassiLitro.Text = Math.Round(m_Calc.m_dblGrassiLitro, Global.GetSGDec()).ToString();
            txtGrassiLitro.TextChanged += OnTxtGrassiLitroTextChanged;

            txtGrassiLitro.ForeColor = Color.Fuchsia;
            txtGrassiLitro.BackColor = Color.Yellow;
        }

        private void OnTxtGrassiFarinaGramTextChanged(object sender, EventArgs e)
        {
            // Gram entry for fats: the value is stored unscaled, then the percent and per-litre
            // boxes are refreshed.
            txtGrassiFarinaGram.TextChanged -= OnTxtGrassiFarinaGramTextChanged;
            bool bOk = CheckValeurs(sender, true);
            txtGrassiFarinaGram.TextChanged += OnTxtGrassiFarinaGramTextChanged;
            if (!bOk) return;

            m_Calc.ConvertGrassiFarinaToAcqua(GetValueOrZero(sender, false));

            UpdateGrassiFarinaPercent();

            txtGrassiLitro.TextChanged -= OnTxtGrassiLitroTextChanged;
            txtGrassiLitro.Text = Math.Round(m_Calc.m_dblGrassiLitro, Global.GetSGDec()).ToString();
            txtGrassiLitro.TextChanged += OnTxtGrassiLitroTextChanged;

            txtGrassiLitro.ForeColor = Color.Fuchsia;
            txtGrassiLitro.BackColor = Color.Yellow;
        }

        private void UpdateGrassiFarinaGram()
        {
            // Written with the handler removed, so the refreshed value does not start another
            // conversion.
            txtGrassiFarinaGram.TextChanged -= OnTxtGrassiFarinaGramTextChanged;
            txtGrassiFarinaGram.Text = m_Calc.GetGrassiFarinaGrammi().ToString();
            txtGrassiFarinaGram.TextChanged += OnTxtGrassiFarinaGramTextChanged;
        }

        private void UpdateGrassiFarinaPercent()
        {
            // Written with the handler removed, so the refreshed value does not start another
            // conversion.
            txtGrassiFarinaPercent.TextChanged -= OnTxtGrassiFarinaPercentTextChanged;
            txtGrassiFarinaPercent.Text = m_Calc.GetGrassiFarinaPercent().ToString();
            txtGrassiFarinaPercent.TextChanged += OnTxtGrassiFarinaPercentTextChanged;
        }

    }
}
