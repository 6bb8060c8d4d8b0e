/*
 * Manages the main window's look and several of its input boxes. It covers fonts, zoom, window
 * style and size, the results screenshot, the piece count and weight boxes for three groups, the
 * pan-size dialogs and the pre-dough fields. Stored font settings in Global use 0 and an empty
 * name to mean "use the default". AppliqueFont turns these into real fonts, adds the zoom through
 * Global.GetZoomFontSize and applies them to the form, menu, results grid and quantity buttons.
 * The font dialogs store the chosen size minus the integer zoom value, so the next AppliqueFont
 * restores the same size. Text box handlers detach their own TextChanged handler while validating
 * or rewriting text, so changes made during that work do not re-enter the handler.
 */
using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;

namespace VelsaRix {
	public partial class MainForm : Form {
		/// <summary>
		/// Rebuilds all four fonts from Global each time it is called: it resolves each name and
		/// size pair, applies the zoom, then sets the fonts, tab titles, result row height and grid
		/// columns. Passing false for bConfigModified applies the fonts without marking the
		/// configuration as changed.
		/// </summary>
		private void AppliqueFont(bool bConfigModified = true) {
			// Police de caractères
			float fntSize = 0;
			float fntSizeTxtRes = 0;
			float fntSizeRbtn = 0;
			float fntSizeMenu = 0;
			// A stored size of exactly 0 means the user never chose one, so the default is used.
			// The three checks below follow the same rule for the other sizes.
			if (Global.FontSizeMenu == 0) {
				fntSizeMenu = Global.DefFontSizeMenu;
			} else {
				fntSizeMenu = Global.FontSizeMenu;
			}
			if (Global.FontSizeControl == 0) {
				fntSize = Global.DefFontSizeControl;
			} else {
				fntSize = Global.FontSizeControl;
			}
			if (Global.FontSizeTxtRes == 0) {
				fntSizeTxtRes = Global.DefFontSizeTxtRes;
			} else {
				fntSizeTxtRes = Global.FontSizeTxtRes;
			}
			if (Global.FontSizeRbtn == 0) {
				fntSizeRbtn = Global.DefFontSizeRbtn;
			} else {
				fntSizeRbtn = Global.FontSizeRbtn;
			}

			string fntNameMenu;
			string fntName;
			string fntNameTxtRes;
			string fntNameRbtn;
			// Only an exact empty string selects the default name; any other stored name is used
			// as it is.
			if (Global.FontNameMenu == string.Empty) {
				fntNameMenu = Global.DefFontNameMenu;
			} else {
				fntNameMenu = Global.FontNameMenu;
			}
			if (Global.FontNameControl == string.Empty) {
				fntName = Global.DefFontNameControl;
			} else {
				fntName = Global.FontNameControl;
			}
			if (Global.FontNameTxtRes == string.Empty) {
				fntNameTxtRes = Global.DefFontNameTxtRes;
			} else {
				fntNameTxtRes = Global.FontNameTxtRes;
			}
			if (Global.FontNameRbtn == string.Empty) {
				fntNameRbtn = Global.DefFontNameRbtn;
			} else {
				fntNameRbtn = Global.FontNameRbtn;
			}

			// The zoom is applied after the defaults are chosen, so default and user sizes are
			// both zoomed; the four sizes are adjusted in place through the ref parameters.
			Global.GetZoomFontSize(ref fntSize, ref fntSizeTxtRes, ref fntSizeRbtn, ref fntSizeMenu);

			// The form font is set first. The four explicit assignments that follow then override
			// it for the menu, grid and quantity buttons.
			this.Font = new System.Drawing.Font(fntName, fntSize);
			menuStrip1.Font = new System.Drawing.Font(fntNameMenu, fntSizeMenu);
			dgvResult.Font = new System.Drawing.Font(fntNameTxtRes, fntSizeTxtRes);
			// Both quantity buttons share one name and size and are always italic here. A font
			// picked in OnItmFontSceltaQuantitaClick is applied as chosen until the next call.
			rbtnQuantita1.Font = new System.Drawing.Font(fntNameRbtn, fntSizeRbtn, System.Drawing.FontStyle.Italic);
			rbtnQuantita2.Font = new System.Drawing.Font(fntNameRbtn, fntSizeRbtn, System.Drawing.FontStyle.Italic);

			// The EndsWith checks make this step idempotent: repeated calls add at most one
			// trailing space to each tab title. In the other branch, one trailing space is removed
			// per call.
			if (Global.BugTitoloSchedeWine) {
				// Le bug Wine reporte un caractère en début de chaine des onglets lorsque la taille de police est modifiée. Il faut en mettre un pour pallier ce pb.
				if (!pgeMixFarine.Text.EndsWith(" ")) {
					pgeMixFarine.Text += " ";
				}
				if (!pgeConsiglio.Text.EndsWith(" ")) {
					pgeConsiglio.Text += " ";
				}
				if (!pgeConversioni.Text.EndsWith(" ")) {
					pgeConversioni.Text += " ";
				}
				if (!pgeMixAcque.Text.EndsWith(" ")) {
					pgeMixAcque.Text += " ";
				}
				if (!pgeTemperature.Text.EndsWith(" ")) {
					pgeTemperature.Text += " ";
				}
			} else {
				// Par contre sous Windows cet espace supplémentaire suffixe les noms des schedes mais il s'aligne toujours à droite, ce qui ne fait pas trés beau.
				// Donc il faut supprimer l'espace quand ce n'est pas Wine.
				if (pgeMixFarine.Text.EndsWith(" ")) {
					// Substring drops exactly the last character, which the EndsWith test has just
					// shown to be the space.
					pgeMixFarine.Text = pgeMixFarine.Text.Substring(0, pgeMixFarine.Text.Length - 1);
				}
				if (pgeConsiglio.Text.EndsWith(" ")) {
					pgeConsiglio.Text = pgeConsiglio.Text.Substring(0, pgeConsiglio.Text.Length - 1);
				}
				if (pgeConversioni.Text.EndsWith(" ")) {
					pgeConversioni.Text = pgeConversioni.Text.Substring(0, pgeConversioni.Text.Length - 1);
				}
				if (pgeMixAcque.Text.EndsWith(" ")) {
					pgeMixAcque.Text = pgeMixAcque.Text.Substring(0, pgeMixAcque.Text.Length - 1);
				}
				if (pgeTemperature.Text.EndsWith(" ")) {
					pgeTemperature.Text = pgeTemperature.Text.Substring(0, pgeTemperature.Text.Length - 1);
				}
			}

			// Taille de la rangée des résultats
			this.dgvResult.RowTemplate.Height = Convert.ToInt16(this.dgvResult.Font.SizeInPoints * 2.5);

			// Arrangement des colonnes de résultats
			UpdateDgvResult();

			// AppliqueFont is also run for zoom changes and resets, so by default any call marks
			// the configuration to be saved.
			if (bConfigModified) {
				Global.ConfigModified = true;
			}
		}

		/// <summary>
		/// Only the name and size are kept in Global, the size without the zoom's points that
		/// AppliqueFont adds back. this.Font also becomes the font of child
		/// controls that have none of their own. The menu, results grid and quantity buttons keep
		/// the fonts set explicitly on them. Any dialog result other than Cancel counts as
		/// acceptance.
		/// </summary>
		private void OnItmFontControlliClick(object sender, EventArgs e) {
			// The dialog opens on the current form font, so accepting it unchanged stores the
			// current zoomed size minus the zoom again.
			fontDialog1.Font = this.Font;
			if (fontDialog1.ShowDialog() != DialogResult.Cancel) {
				this.Font = fontDialog1.Font;

				Global.FontNameControl = fontDialog1.Font.Name;
				// A chosen size of 14 with a zoom whose integer value is 2 is stored as 12.
				// AppliqueFont later adds the zoom back to 14.
				Global.FontSizeControl = fontDialog1.Font.Size - (int)Global.Zoom;
				Global.ConfigModified = true;
			}
		}

		/// <summary>
		/// Like the control font handler, but the grid's row height depends on its font, so the
		/// height and columns are redone. The height is SizeInPoints × 2.5 rounded by
		/// Convert.ToInt16: 10 pt gives 25 and 9.5 pt gives 23.75, which becomes 24.
		/// </summary>
		private void OnItmFontRisultatiClick(object sender, EventArgs e) {
			fontDialog1.Font = this.dgvResult.Font;
			if (fontDialog1.ShowDialog() != DialogResult.Cancel) {
				this.dgvResult.Font = fontDialog1.Font;

				Global.FontNameTxtRes = fontDialog1.Font.Name;
				Global.FontSizeTxtRes = fontDialog1.Font.Size - (int)Global.Zoom;
				Global.ConfigModified = true;

				// Taille de la rangée des résultats
				dgvResult.RowTemplate.Height = Convert.ToInt16(this.dgvResult.Font.SizeInPoints * 2.5);

				// Arrangement des colonnes de résultats
				UpdateDgvResult();
			}
		}

		/// <summary>
		/// One dialog result is given to both quantity buttons, so they always share a font after
		/// this handler.
		/// </summary>
		private void OnItmFontSceltaQuantitaClick(object sender, EventArgs e) {
			fontDialog1.Font = this.rbtnQuantita1.Font;
			if (fontDialog1.ShowDialog() != DialogResult.Cancel) {
				this.rbtnQuantita1.Font = fontDialog1.Font;
				this.rbtnQuantita2.Font = fontDialog1.Font;

				Global.FontNameRbtn = fontDialog1.Font.Name;
				Global.FontSizeRbtn = fontDialog1.Font.Size - (int)Global.Zoom;
				Global.ConfigModified = true;
			}
		}

		/// <summary>
		/// The menu font is picked and stored the same way as the other fonts; nothing else is laid
		/// out again.
		/// </summary>
		private void OnItmFontMenuClick(object sender, EventArgs e) {
			fontDialog1.Font = this.menuStrip1.Font;
			if (fontDialog1.ShowDialog() != DialogResult.Cancel) {
				this.menuStrip1.Font = fontDialog1.Font;

				Global.FontNameMenu = fontDialog1.Font.Name;
				Global.FontSizeMenu = fontDialog1.Font.Size - (int)Global.Zoom;
				Global.ConfigModified = true;
			}
		}

		/// <summary>
		/// Flips the Wine setting based on the menu item's current check state and mirrors it on
		/// the item. AppliqueFont then adds or strips the trailing space on the tab titles to
		/// match.
		/// </summary>
		private void OnItmFontCorrezioneBugWineClick(object sender, EventArgs e) {
			if (itmFontCorrezioneBugWine.CheckState == CheckState.Checked) {
				Global.BugTitoloSchedeWine = false;
				itmFontCorrezioneBugWine.Checked = false;
			} else {
				Global.BugTitoloSchedeWine = true;
				itmFontCorrezioneBugWine.Checked = true;
			}
			Global.ConfigModified = true;
			AppliqueFont();
		}

		/// <summary>
		/// ActionBouton is set before Confirmation is asked. The fonts set directly here are the
		/// unzoomed defaults. Clearing the stored values and then calling AppliqueFont reapplies
		/// the defaults with the zoom, so the final sizes still include the zoom.
		/// </summary>
		private void OnItmFontDefaultClick(object sender, EventArgs e) {
			Global.ActionBouton = Global.eActionBouton.ResetFont;
			if (Confirmation("ResetFont")) {
				this.Font = new System.Drawing.Font(Global.DefFontNameControl, Global.DefFontSizeControl);
				this.dgvResult.Font = new System.Drawing.Font(Global.DefFontNameTxtRes, Global.DefFontSizeTxtRes);

				// Taille de la rangée des résultats
				dgvResult.RowTemplate.Height = Convert.ToInt16(this.dgvResult.Font.SizeInPoints * 2.5);

				// Arrangement des colonnes de résultats
				UpdateDgvResult();

				this.rbtnQuantita1.Font = new System.Drawing.Font(Global.DefFontNameRbtn, Global.DefFontSizeRbtn, System.Drawing.FontStyle.Italic);
				this.rbtnQuantita2.Font = new System.Drawing.Font(Global.DefFontNameRbtn, Global.DefFontSizeRbtn, System.Drawing.FontStyle.Italic);
				this.menuStrip1.Font = new System.Drawing.Font(Global.DefFontNameMenu, Global.DefFontSizeMenu);


				// "" and 0 are the "no choice" markers that AppliqueFont maps back to the
				// defaults.
				Global.FontNameControl = "";
				Global.FontSizeControl = 0;
				Global.FontNameTxtRes = "";
				Global.FontSizeTxtRes = 0;
				Global.FontNameRbtn = "";
				Global.FontSizeRbtn = 0;
				Global.FontNameMenu = "";
				Global.FontSizeMenu = 0;
				AppliqueFont();
				Global.ConfigModified = true;
			}
		}

		/// <summary>
		/// The five zoom items act as one exclusive group: each handler checks its own item and
		/// unchecks the other four. AppliqueFont then marks the configuration as changed.
		/// </summary>
		private void OnItmZoomDefaultClick(object sender, EventArgs e) {
			Global.Zoom = Global.eZoomFactor.Defaut;
			itmZoomDefault.Checked = true;
			itmZoomM.Checked = false;
			itmZoomL.Checked = false;
			itmZoomXL.Checked = false;
			itmZoomXXL.Checked = false;
			AppliqueFont();
		}

		/// <summary>
		/// Same pattern as the default zoom, with the M factor.
		/// </summary>
		private void OnItmZoomMClick(object sender, EventArgs e) {
			Global.Zoom = Global.eZoomFactor.M;
			itmZoomDefault.Checked = false;
			itmZoomM.Checked = true;
			itmZoomL.Checked = false;
			itmZoomXL.Checked = false;
			itmZoomXXL.Checked = false;
			AppliqueFont();
		}

		/// <summary>
		/// Same pattern, with the L factor.
		/// </summary>
		private void OnItmZoomLClick(object sender, EventArgs e) {
			Global.Zoom = Global.eZoomFactor.L;
			itmZoomDefault.Checked = false;
			itmZoomM.Checked = false;
			itmZoomL.Checked = true;
			itmZoomXL.Checked = false;
			itmZoomXXL.Checked = false;
			AppliqueFont();
		}

		/// <summary>
		/// Same pattern, with the XL factor.
		/// </summary>
		private void OnItmZoomXLClick(object sender, EventArgs e) {
			Global.Zoom = Global.eZoomFactor.XL;
			itmZoomDefault.Checked = false;
			itmZoomM.Checked = false;
			itmZoomL.Checked = false;
			itmZoomXL.Checked = true;
			itmZoomXXL.Checked = false;
			AppliqueFont();
		}

		/// <summary>
		/// Same pattern, with the XXL factor.
		/// </summary>
		private void OnItmZoomXXLClick(object sender, EventArgs e) {
			Global.Zoom = Global.eZoomFactor.XXL;
			itmZoomDefault.Checked = false;
			itmZoomM.Checked = false;
			itmZoomL.Checked = false;
			itmZoomXL.Checked = false;
			itmZoomXXL.Checked = true;
			AppliqueFont();
		}

		/// <summary>
		/// A Fixed3D border cannot be resized by the user, so the maximize box is hidden along with
		/// it.
		/// </summary>
		private void OnItmStileFixed3DClick(object sender, EventArgs e) {
			Global.StileFinestra = FormBorderStyle.Fixed3D;
			itmStileFixed3D.Checked = true;
			itmStileSizable.Checked = false;
			this.FormBorderStyle = FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			Global.ConfigModified = true;
		}

		/// <summary>
		/// A sizable border gets the maximize box back; the two style items are kept mutually
		/// exclusive.
		/// </summary>
		private void OnItmStileSizableClick(object sender, EventArgs e) {
			Global.StileFinestra = FormBorderStyle.Sizable;
			itmStileFixed3D.Checked = false;
			itmStileSizable.Checked = true;
			this.FormBorderStyle = FormBorderStyle.Sizable;
			this.MaximizeBox = true;
			Global.ConfigModified = true;
		}

		/// <summary>
		/// Global is updated together with the form. The stored size then matches what
		/// OnMainFormResizeEnd compares against.
		/// </summary>
		private void OnItmStileDimDefaultClick(object sender, EventArgs e) {
			Global.FormWidth = Global.DefFormWidth;
			Global.FormHeight = Global.DefFormHeight;
			this.Width = Global.DefFormWidth;
			this.Height = Global.DefFormHeight;
			Global.ConfigModified = true;
		}

		/// <summary>
		/// The box is drawn in fuchsia while its value differs from Global.RapportoLievFS. If
		/// validation fails, the handler returns early and the colour is left as it was.
		/// </summary>
		private void OnTxtRapportoFSTextChanged(object sender, EventArgs e) {
			// Fonction vérifiant  que la saisie correspond à un champ numérique sinon laisse la valeur par défaut
			txtRapportoFS.TextChanged -= new System.EventHandler(this.OnTxtRapportoFSTextChanged);
			bool bOk = CheckValeurs(sender, true);
			txtRapportoFS.TextChanged += new System.EventHandler(this.OnTxtRapportoFSTextChanged);

			if (!bOk) {
				return;
			}

			if (GetValueOrZero(sender) != Global.RapportoLievFS) {
				txtRapportoFS.ForeColor = Color.Fuchsia;
			} else {
				txtRapportoFS.ForeColor = this.ForeColor;
			}
		}
		/// <summary>
		/// Replaces the typed text with the normalized value. The TextChanged handler is detached
		/// for this, so neither validation nor the colour update runs on leave.
		/// </summary>
		private void OnTxtRapportoFSLeave(object sender, EventArgs e) {
			// Fonction remplaçant la valeur rentrée pendant la saisie par
			// Valeur transformée pendant le processus de validation
			txtRapportoFS.TextChanged -= new System.EventHandler(this.OnTxtRapportoFSTextChanged);
			txtRapportoFS.Text = GetValueOrZero(sender, true).ToString();
			txtRapportoFS.TextChanged += new System.EventHandler(this.OnTxtRapportoFSTextChanged);
		}
		/// <summary>
		/// CheckedChanged is raised both for the button being unchecked and for the one being
		/// checked. The Checked test lets only the newly checked button update LievitoFS.
		/// </summary>
		private void OnRbtnLdbFCheckedChanged(object sender, EventArgs e) {
			if (rbtnLdbF.Checked) {
				Global.LievitoFS = Global.eLievito.LdbF;
				UpdateIndicator(Global.eIndicator.Red, true);
				Global.ConfigModified = true;
			}
		}
		/// <summary>
		/// The twin of the LdbF handler; it also turns the indicator red, so the results show as
		/// needing recalculation.
		/// </summary>
		private void OnRbtnLdbSCheckedChanged(object sender, EventArgs e) {
			if (rbtnLdbS.Checked) {
				Global.LievitoFS = Global.eLievito.LdbS;
				UpdateIndicator(Global.eIndicator.Red, true);
				Global.ConfigModified = true;
			}
		}

		/// <summary>
		/// ResizeEnd is also raised after the window is only moved. Comparing the sizes skips that
		/// case, so the grid is laid out again only on a real resize.
		/// </summary>
		private void OnMainFormResizeEnd(object sender, EventArgs e) {
			if (Global.FormWidth != this.Width || Global.FormHeight != this.Height) {
				// Sauvegarde des nouvelles dimensions
				Global.FormWidth = this.Width;
				Global.FormHeight = this.Height;
				UpdateDgvResult();
				Global.ConfigModified = true;
			}
		}

		/// <summary>
		/// Captures the results grid, clears the clipboard and saves the image as a JPEG in the
		/// startup folder. On Windows it also puts the image on the clipboard. Any exception is
		/// shown in a message box instead of the status line.
		/// </summary>
		private void OnItmResultScreenshotClick(object sender, EventArgs e) {
			try {
				string msg;
				// Effectuer la capture du résultat
				Bitmap imgScreen = MainForm.ImpressionEcran.CaptureControl(this.dgvResult);

				// Effacer le presse papier
				System.Windows.Forms.Clipboard.Clear();

				// Enregistrement de l'image
				string strImgFile = System.Windows.Forms.Application.StartupPath + System.IO.Path.DirectorySeparatorChar + "screenshot.jpg";
				// The file name is fixed, so each capture overwrites the previous one.
				imgScreen.Save(strImgFile, System.Drawing.Imaging.ImageFormat.Jpeg);

				// Si Mono, on ne peut pas accèder au presse-papier pour inclure l'image.
				// Si Windows on peut coller
				if (Global.IsMonoRunning()) {
					msg = Global.RmStrings.GetString("MsgImageSaved");
				} else {
					System.Windows.Forms.Clipboard.SetImage(imgScreen);
					msg = Global.RmStrings.GetString("MsgImageSaved") + " " + Global.RmStrings.GetString("MsgImageCopied");
				}

				// The bitmap is disposed only after both Save and SetImage have used it.
				imgScreen.Dispose();
				UpdateInfo(msg, true, Color.Blue);
			} catch (System.Exception ex) {
				MessageBox.Show(ex.Message);
			}

		}

		/// <summary>
		/// Delegates to the menu handler, so the button and the menu item behave the same.
		/// </summary>
		private void OnBtnScreenshotClick(object sender, EventArgs e) {
			OnItmResultScreenshotClick(this, e);
		}

		/// <summary>
		/// Opens the pan dialog with the weight at 0 and the dimensions seeded from set 1, which
		/// OnBtnTeglia1Click uses too. If confirmed, the weight goes into the total weight box and
		/// the dimensions are stored back into set 1.
		/// </summary>
		private void OnBtnTegliaClick(object sender, EventArgs e) {
			double dblPeso = 0;

			double dblLunghezza = m_Calc.m_dblTLunghezza1;
			double dblLarghezza = m_Calc.m_dblTLarghezza1;
			double dblMajorPc = m_Calc.m_dblTMajorPc1;

			TegliaBox form = new TegliaBox();
			if (form.ShowD(ref dblPeso, ref dblLunghezza, ref dblLarghezza, ref dblMajorPc)) {
				txtPesoPaniello.Text = dblPeso.ToString();
				m_Calc.m_dblTLunghezza1 = dblLunghezza;
				m_Calc.m_dblTLarghezza1 = dblLarghezza;
				m_Calc.m_dblTMajorPc1 = dblMajorPc;
			}
		}

		/// <summary>
		/// Pattern for all six group boxes: clear the info line, validate with this handler
		/// detached, stop on invalid input, store the value in m_Calc, then refresh the totals.
		/// </summary>
		private void OnTxtNumeroPanielli1TextChanged(object sender, EventArgs e) {
			txtInfo.Clear();

			txtNumeroPanielli1.TextChanged -= new System.EventHandler(this.OnTxtNumeroPanielli1TextChanged);
			bool bOk = CheckValeurs(sender, true);
			txtNumeroPanielli1.TextChanged += new System.EventHandler(this.OnTxtNumeroPanielli1TextChanged);

			if (!bOk) {
				return;
			}

			// Only valid input reaches m_Calc, so the totals are always computed from the last
			// valid value of each box.
			m_Calc.m_dblNumeroPanielli1 = GetValueOrZero(sender);
			UpdateNumeroPesoPanielli();
		}
		private void OnTxtPesoPaniello1TextChanged(object sender, EventArgs e) {
			txtInfo.Clear();

			txtPesoPaniello1.TextChanged -= new System.EventHandler(this.OnTxtPesoPaniello1TextChanged);
			bool bOk = CheckValeurs(sender, true);
			txtPesoPaniello1.TextChanged += new System.EventHandler(this.OnTxtPesoPaniello1TextChanged);

			if (!bOk) {
				return;
			}

			m_Calc.m_dblPesoPaniello1 = GetValueOrZero(sender);
			UpdateNumeroPesoPanielli();
		}

		private void OnTxtNumeroPanielli2TextChanged(object sender, EventArgs e) {
			txtInfo.Clear();

			txtNumeroPanielli2.TextChanged -= new System.EventHandler(this.OnTxtNumeroPanielli2TextChanged);
			bool bOk = CheckValeurs(sender, true);
			txtNumeroPanielli2.TextChanged += new System.EventHandler(this.OnTxtNumeroPanielli2TextChanged);

			if (!bOk) {
				return;
			}

			m_Calc.m_dblNumeroPanielli2 = GetValueOrZero(sender);
			UpdateNumeroPesoPanielli();
		}

		private void OnTxtPesoPaniello2TextChanged(object sender, EventArgs e) {
			txtInfo.Clear();

			txtPesoPaniello2.TextChanged -= new System.EventHandler(this.OnTxtPesoPaniello2TextChanged);
			bool bOk = CheckValeurs(sender, true);
			txtPesoPaniello2.TextChanged += new System.EventHandler(this.OnTxtPesoPaniello2TextChanged);

			if (!bOk) {
				return;
			}

			m_Calc.m_dblPesoPaniello2 = GetValueOrZero(sender);
			UpdateNumeroPesoPanielli();
		}

		private void OnTxtNumeroPanielli3TextChanged(object sender, EventArgs e) {
			txtInfo.Clear();

			txtNumeroPanielli3.TextChanged -= new System.EventHandler(this.OnTxtNumeroPanielli3TextChanged);
			bool bOk = CheckValeurs(sender, true);
			txtNumeroPanielli3.TextChanged += new System.EventHandler(this.OnTxtNumeroPanielli3TextChanged);

			if (!bOk) {
				return;
			}

			m_Calc.m_dblNumeroPanielli3 = GetValueOrZero(sender);
			UpdateNumeroPesoPanielli();
		}
		private void OnTxtPesoPaniello3TextChanged(object sender, EventArgs e) {
			txtInfo.Clear();

			txtPesoPaniello3.TextChanged -= new System.EventHandler(this.OnTxtPesoPaniello3TextChanged);
			bool bOk = CheckValeurs(sender, true);
			txtPesoPaniello3.TextChanged += new System.EventHandler(this.OnTxtPesoPaniello3TextChanged);

			if (!bOk) {
				return;
			}

			m_Calc.m_dblPesoPaniello3 = GetValueOrZero(sender);
			UpdateNumeroPesoPanielli();
		}

		/// <summary>
		/// The count is the sum of the three groups, for example 4 + 2 + 0 shows 6. The weight
		/// comes from m_Calc.GetPesoPanielloMedio. Both total boxes are written with their own
		/// handlers detached, so these writes do not run them.
		/// </summary>
		private void UpdateNumeroPesoPanielli() {
			txtNumeroPanielli.TextChanged -= new System.EventHandler(this.OnTxtNumeroPanielliTextChanged);
			txtNumeroPanielli.Text = (m_Calc.m_dblNumeroPanielli1 + m_Calc.m_dblNumeroPanielli2 + m_Calc.m_dblNumeroPanielli3).ToString();
			txtNumeroPanielli.TextChanged += new System.EventHandler(this.OnTxtNumeroPanielliTextChanged);

			txtPesoPaniello.TextChanged -= new System.EventHandler(this.OnTxtPesoPanielloTextChanged);
			txtPesoPaniello.Text = m_Calc.GetPesoPanielloMedio().ToString();

			// Yellow and fuchsia flag that groups 2 or 3 hold pieces, so the totals combine
			// several groups. Otherwise the boxes take the form's text colour and txtFrigoOre's
			// background as the normal look.
			if (m_Calc.m_dblNumeroPanielli2 + m_Calc.m_dblNumeroPanielli3 > 0) {
				txtNumeroPanielli.ForeColor = Color.Fuchsia;
				txtNumeroPanielli.BackColor = Color.Yellow;
				txtPesoPaniello.ForeColor = Color.Fuchsia;
				txtPesoPaniello.BackColor = Color.Yellow;
			} else {
				txtNumeroPanielli.ForeColor = this.ForeColor;
				txtNumeroPanielli.BackColor = txtFrigoOre.BackColor;
				txtPesoPaniello.ForeColor = this.ForeColor;
				txtPesoPaniello.BackColor = txtFrigoOre.BackColor;
			}
			// The weight handler is reattached only here, after the colours are set; colour
			// changes do not raise TextChanged.
			txtPesoPaniello.TextChanged += new System.EventHandler(this.OnTxtPesoPanielloTextChanged);
		}

		/// <summary>
		/// Pattern for all six Leave handlers: rewrite the box with the normalized value while its
		/// TextChanged handler is detached, so m_Calc and the totals are not updated again.
		/// </summary>
		private void OnTxtNumeroPanielli1Leave(object sender, EventArgs e) {
			txtNumeroPanielli1.TextChanged -= new System.EventHandler(this.OnTxtNumeroPanielli1TextChanged);
			txtNumeroPanielli1.Text = GetValueOrZero(sender, true).ToString();
			txtNumeroPanielli1.TextChanged += new System.EventHandler(this.OnTxtNumeroPanielli1TextChanged);
		}
		/// <summary>
		/// Same as the count box for group 1, for its weight.
		/// </summary>
		private void OnTxtPesoPaniello1Leave(object sender, EventArgs e) {
			txtPesoPaniello1.TextChanged -= new System.EventHandler(this.OnTxtPesoPaniello1TextChanged);
			txtPesoPaniello1.Text = GetValueOrZero(sender, true).ToString();
			txtPesoPaniello1.TextChanged += new System.EventHandler(this.OnTxtPesoPaniello1TextChanged);
		}

		/// <summary>
		/// Same normalize-on-leave pattern, for group 2's count.
		/// </summary>
		private void OnTxtNumeroPanielli2Leave(object sender, EventArgs e) {
			txtNumeroPanielli2.TextChanged -= new System.EventHandler(this.OnTxtNumeroPanielli2TextChanged);
			txtNumeroPanielli2.Text = GetValueOrZero(sender, true).ToString();
			txtNumeroPanielli2.TextChanged += new System.EventHandler(this.OnTxtNumeroPanielli2TextChanged);
		}
		/// <summary>
		/// Same normalize-on-leave pattern, for group 2's weight.
		/// </summary>
		private void OnTxtPesoPaniello2Leave(object sender, EventArgs e) {
			txtPesoPaniello2.TextChanged -= new System.EventHandler(this.OnTxtPesoPaniello2TextChanged);
			txtPesoPaniello2.Text = GetValueOrZero(sender, true).ToString();
			txtPesoPaniello2.TextChanged += new System.EventHandler(this.OnTxtPesoPaniello2TextChanged);
		}

		/// <summary>
		/// Same normalize-on-leave pattern, for group 3's count.
		/// </summary>
		private void OnTxtNumeroPanielli3Leave(object sender, EventArgs e) {
			txtNumeroPanielli3.TextChanged -= new System.EventHandler(this.OnTxtNumeroPanielli3TextChanged);
			txtNumeroPanielli3.Text = GetValueOrZero(sender, true).ToString();
			txtNumeroPanielli3.TextChanged += new System.EventHandler(this.OnTxtNumeroPanielli3TextChanged);
		}

		/// <summary>
		/// Same normalize-on-leave pattern, for group 3's weight.
		/// </summary>
		private void OnTxtPesoPaniello3Leave(object sender, EventArgs e) {
			txtPesoPaniello3.TextChanged -= new System.EventHandler(this.OnTxtPesoPaniello3TextChanged);
			txtPesoPaniello3.Text = GetValueOrZero(sender, true).ToString();
			txtPesoPaniello3.TextChanged += new System.EventHandler(this.OnTxtPesoPaniello3TextChanged);
		}

		/// <summary>
		/// Writing the group 1 weight box raises its TextChanged handler, which validates the
		/// value, stores it and refreshes the totals.
		/// </summary>
		private void OnBtnTeglia1Click(object sender, EventArgs e) {
			double dblPeso = 0;

			double dblLunghezza = m_Calc.m_dblTLunghezza1;
			double dblLarghezza = m_Calc.m_dblTLarghezza1;
			double dblMajorPc = m_Calc.m_dblTMajorPc1;

			TegliaBox form = new TegliaBox();
			if (form.ShowD(ref dblPeso, ref dblLunghezza, ref dblLarghezza, ref dblMajorPc)) {
				txtPesoPaniello1.Text = dblPeso.ToString();
				m_Calc.m_dblTLunghezza1 = dblLunghezza;
				m_Calc.m_dblTLarghezza1 = dblLarghezza;
				m_Calc.m_dblTMajorPc1 = dblMajorPc;
			}
		}

		/// <summary>
		/// Same as group 1, but it reads and stores the set 2 dimensions and fills the group 2
		/// weight.
		/// </summary>
		private void OnBtnTeglia2Click(object sender, EventArgs e) {
			double dblPeso = 0;

			double dblLunghezza = m_Calc.m_dblTLunghezza2;
			double dblLarghezza = m_Calc.m_dblTLarghezza2;
			double dblMajorPc = m_Calc.m_dblTMajorPc2;

			TegliaBox form = new TegliaBox();
			if (form.ShowD(ref dblPeso, ref dblLunghezza, ref dblLarghezza, ref dblMajorPc)) {
				txtPesoPaniello2.Text = dblPeso.ToString();
				m_Calc.m_dblTLunghezza2 = dblLunghezza;
				m_Calc.m_dblTLarghezza2 = dblLarghezza;
				m_Calc.m_dblTMajorPc2 = dblMajorPc;
			}
		}

		/// <summary>
		/// Same as group 1, but it reads and stores the set 3 dimensions and fills the group 3
		/// weight.
		/// </summary>
		private void OnBtnTeglia3Click(object sender, EventArgs e) {
			double dblPeso = 0;

			double dblLunghezza = m_Calc.m_dblTLunghezza3;
			double dblLarghezza = m_Calc.m_dblTLarghezza3;
			double dblMajorPc = m_Calc.m_dblTMajorPc3;

			TegliaBox form = new TegliaBox();
			if (form.ShowD(ref dblPeso, ref dblLunghezza, ref dblLarghezza, ref dblMajorPc)) {
				txtPesoPaniello3.Text = dblPeso.ToString();
				m_Calc.m_dblTLunghezza3 = dblLunghezza;
				m_Calc.m_dblTLarghezza3 = dblLarghezza;
				m_Calc.m_dblTMajorPc3 = dblMajorPc;
			}
		}

		/// <summary>
		/// Autolisi disables the LdB preset button, while Biga and Poolish enable it. The type is
		/// kept in m_Calc as the Int16 value of the enum.
		/// </summary>
		private void OnRbtnPreimpAutolisiCheckedChanged(object sender, EventArgs e) {
			if (rbtnPreimpAutolisi.Checked) {
				btnPreimpPresetLdb.Enabled = false;
				m_Calc.m_nTypePreimpasto = Convert.ToInt16(Global.eTypePreimpasto.Autolyse);
				UpdateLibellePreImpasto();
			}
		}

		/// <summary>
		/// Enables the preset button; OnBtnPreimpPresetLdbClick only applies a preset for this
		/// type.
		/// </summary>
		private void OnRbtnPreimpBigaCheckedChanged(object sender, EventArgs e) {
			if (rbtnPreimpBiga.Checked) {
				btnPreimpPresetLdb.Enabled = true;
				m_Calc.m_nTypePreimpasto = Convert.ToInt16(Global.eTypePreimpasto.Biga);
				UpdateLibellePreImpasto();
			}
		}

		/// <summary>
		/// Enables the preset button, although the preset handler only shows a message for this
		/// type.
		/// </summary>
		private void OnRbtnPreimpPoolishCheckedChanged(object sender, EventArgs e) {
			if (rbtnPreimpPoolish.Checked) {
				btnPreimpPresetLdb.Enabled = true;
				m_Calc.m_nTypePreimpasto = Convert.ToInt16(Global.eTypePreimpasto.Poolish);
				UpdateLibellePreImpasto();
			}
		}

		/// <summary>
		/// If none of the three buttons is checked, the labels keep their current text.
		/// </summary>
		private void UpdateLibellePreImpasto() {
			if (rbtnPreimpAutolisi.Checked) {
				lblPreimpPcAcqua.Text = Global.RmStrings.GetString("txtPreimpPcAcquaAuto");
				lblPreimpPcSale.Text = Global.RmStrings.GetString("txtPreimpPcSaleAuto");
			} else if (rbtnPreimpBiga.Checked) {
				lblPreimpPcAcqua.Text = Global.RmStrings.GetString("txtPreimpPcAcquaBiga");
				lblPreimpPcSale.Text = Global.RmStrings.GetString("txtPreimpPcSaleBiga");
			} else if (rbtnPreimpPoolish.Checked) {
				lblPreimpPcAcqua.Text = Global.RmStrings.GetString("txtPreimpPcAcquaPool");
				lblPreimpPcSale.Text = Global.RmStrings.GetString("txtPreimpPcSalePool");
			}
		}

		/// <summary>
		/// For Biga it selects the first preset, checks the preset button, sets the percentage to 1
		/// and marks the results as outdated with the red indicator. For Poolish it only shows a
		/// message. For Autolisi nothing happens, and the button is disabled then anyway.
		/// </summary>
		private void OnBtnPreimpPresetLdbClick(object sender, EventArgs e) {
			if (m_Calc.m_nTypePreimpasto == Convert.ToInt16(Global.eTypePreimpasto.Biga)) {
				this.cbLievPreset.SelectedIndex = 0;
				this.rbtnPresetLievito.Checked = true;
				txtLievFarinAcquaPercent.Text = "1";
				UpdateInfo(Global.RmStrings.GetString("MsgPreImpPresetLdb"), true, Color.Blue);
				UpdateIndicator(Global.eIndicator.Red, true);
			} else if (m_Calc.m_nTypePreimpasto == Convert.ToInt16(Global.eTypePreimpasto.Poolish)) {
				MessageBox.Show("En cours de développement...\r\n\r\nIn fase di sviluppo...", "Info");
			}
		}

		/// <summary>
		/// Pre-dough fields follow the leave pattern: the text is normalized with the TextChanged
		/// handler detached.
		/// </summary>
		private void OnTxtPreimpFarinaLeave(object sender, EventArgs e) {
			txtPreimpFarina.TextChanged -= new System.EventHandler(this.OnTxtPreimpFarinaTextChanged);
			txtPreimpFarina.Text = GetValueOrZero(sender, true).ToString();
			txtPreimpFarina.TextChanged += new System.EventHandler(this.OnTxtPreimpFarinaTextChanged);
		}
		/// <summary>
		/// Only validates; the result of CheckValeurs is ignored and nothing is stored in m_Calc
		/// here.
		/// </summary>
		private void OnTxtPreimpFarinaTextChanged(object sender, EventArgs e) {
			txtPreimpFarina.TextChanged -= new System.EventHandler(this.OnTxtPreimpFarinaTextChanged);
			CheckValeurs(sender, true);
			txtPreimpFarina.TextChanged += new System.EventHandler(this.OnTxtPreimpFarinaTextChanged);
		}
		/// <summary>
		/// Same normalize-on-leave pattern for the pre-dough water field.
		/// </summary>
		private void OnTxtPreimpAcquaLeave(object sender, EventArgs e) {
			txtPreimpAcqua.TextChanged -= new System.EventHandler(this.OnTxtPreimpAcquaTextChanged);
			txtPreimpAcqua.Text = GetValueOrZero(sender, true).ToString();
			txtPreimpAcqua.TextChanged += new System.EventHandler(this.OnTxtPreimpAcquaTextChanged);
		}
		/// <summary>
		/// Validation only, like the flour field.
		/// </summary>
		private void OnTxtPreimpAcquaTextChanged(object sender, EventArgs e) {
			txtPreimpAcqua.TextChanged -= new System.EventHandler(this.OnTxtPreimpAcquaTextChanged);
			CheckValeurs(sender, true);
			txtPreimpAcqua.TextChanged += new System.EventHandler(this.OnTxtPreimpAcquaTextChanged);
		}
		/// <summary>
		/// Same normalize-on-leave pattern for the pre-dough salt field.
		/// </summary>
		private void OnTxtPreimpSaleLeave(object sender, EventArgs e) {
			txtPreimpSale.TextChanged -= new System.EventHandler(this.OnTxtPreimpSaleTextChanged);
			txtPreimpSale.Text = GetValueOrZero(sender, true).ToString();
			txtPreimpSale.TextChanged += new System.EventHandler(this.OnTxtPreimpSaleTextChanged);
		}
		/// <summary>
		/// Validation only, like the flour field.
		/// </summary>
		private void OnTxtPreimpSaleTextChanged(object sender, EventArgs e) {
			txtPreimpSale.TextChanged -= new System.EventHandler(this.OnTxtPreimpSaleTextChanged);
			CheckValeurs(sender, true);
			txtPreimpSale.TextChanged += new System.EventHandler(this.OnTxtPreimpSaleTextChanged);
		}
		/// <summary>
		/// Same normalize-on-leave pattern for the pre-dough hours field.
		/// </summary>
		private void OnTxtPreimpOreLeave(object sender, EventArgs e) {
			txtPreimpOre.TextChanged -= new System.EventHandler(this.OnTxtPreimpOreTextChanged);
			txtPreimpOre.Text = GetValueOrZero(sender, true).ToString();
			txtPreimpOre.TextChanged += new System.EventHandler(this.OnTxtPreimpOreTextChanged);
		}
		/// <summary>
		/// Validation only, like the flour field.
		/// </summary>
		private void OnTxtPreimpOreTextChanged(object sender, EventArgs e) {
			txtPreimpOre.TextChanged -= new System.EventHandler(this.OnTxtPreimpOreTextChanged);
			CheckValeurs(sender, true);
			txtPreimpOre.TextChanged += new System.EventHandler(this.OnTxtPreimpOreTextChanged);
		}
	}
}
