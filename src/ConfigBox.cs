/*
 * Shows a modal settings dialog backed by the static Global class. ShowD copies each setting from
 * Global into its control and then calls ShowDialog. Ok checks every numeric box, writes all
 * values back to Global, raises Global.ConfigModified and closes; Cancel just closes, leaving
 * Global as it was. Each numeric box also has a Leave handler that rewrites its text as the parsed
 * number, or 0 when parsing fails. The constructor sets the form font and the tab captions from
 * Global once, so the form must be built before ShowD is called.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VelsaRix
{
	/// <summary>
	/// Description of ConfigBox.
	/// </summary>
	public partial class ConfigBox : Form
	{
		#region Constructor
		/// <summary>
		/// Constructor
		/// </summary>
		public ConfigBox()
		{
			// The designer call has to come first: AppliqueFont replaces the Font that the
			// resources set and edits the tab captions that ApplyResources has just filled in.
			InitializeComponent();
			AppliqueFont();
		}
		#endregion
		
		#region Methods
		/// <summary>
		/// visualiser la fenetre
		/// </summary>
		public void ShowD()
		{
			txtCoeffCalcolo.Text = Global.CoeffCalcolo.ToString();
			txtCoeffCalcoloAT.Text = Global.CoeffCalcoloAT.ToString();
			chkCalcoloPerCaldo.Checked = Global.CalculChaleur;
			txtNoteMaxLenght.Text = Global.NoteMaxLenght.ToString();
			chkForzaConOreFrigo.Checked = Global.ForzaConOreFrigo;
			chkSaleGrassiDecimali.Checked = Global.SaleGrassiDecimali;
			chkNoProxy.Checked = Global.NoProxy;
			txtRapportoLievFS.Text = Global.RapportoLievFS.ToString();
			// Mail settings are plain strings and go straight into the boxes. An empty server or
			// address is shown as an empty box.
			txtHost.Text = Global.MailServer;
			txtPort.Text = Global.MailPort.ToString();
			chkSsl.Checked = Global.EnableSsl;
			txtUtente.Text = Global.MailUser;
			txtPassword.Text = Global.ServerPassword;
			txtMittente.Text = Global.MailFrom;
			txtDestinatario.Text = Global.MailTo;
			chkSavePassword.Checked = Global.SavePassword;
			cbtnDebug.Checked = Global.ModeDebug;
			txtNumPanielli.Text = Global.NumeroPanielli.ToString();
			txtPesoPaniello.Text = Global.PesoPaniello.ToString();
			txtIdro.Text = Global.Idro.ToString();
			txtSaleLitro.Text = Global.SaleLitro.ToString();
			txtGrassiLitro.Text = Global.GrassiLitro.ToString();
			txtTemperatura.Text = Global.Temperatura.ToString();
			txtPuntataOre.Text = Global.PuntataOre.ToString();
			txtApprettoOre.Text = Global.ApprettoOre.ToString();
			txtImpastamento.Text = Global.Impastamento.ToString();
			txtFrigoOre.Text = Global.FrigoOre.ToString();
			// ShowDialog blocks until a button handler calls Close. Global has already been read
			// into the controls by then, so only BtnOkClick can change it.
			ShowDialog();
		}
		/// <summary>
		/// clic sur Ok --> on met a jour les variables
		/// </summary>
		void BtnOkClick(object sender, EventArgs e)
		{
			// Every number is checked before any value is assigned: a bad one is named and the
			// dialog stays open with Global unchanged.
			int n;
			foreach (TextBox t in new TextBox[] { txtCoeffCalcolo, txtCoeffCalcoloAT, txtNoteMaxLenght, txtRapportoLievFS, txtPort, txtNumPanielli,
				txtPesoPaniello, txtIdro, txtSaleLitro, txtGrassiLitro, txtTemperatura, txtPuntataOre, txtApprettoOre, txtImpastamento, txtFrigoOre })
			{
				// CheckValeurs accepts any double. The note length and the port must also pass
				// int.TryParse, so "12.5" in the port box is rejected here instead of making
				// Convert.ToInt32 throw a FormatException below. Empty text fails CheckValeurs.
				if (!CheckValeurs(t) || ((t == txtNoteMaxLenght || t == txtPort) && !int.TryParse(t.Text, out n)))
				{
					// The message shows the rejected text itself, not the field's label. An empty
					// box shows just ": " followed by the resource text.
					MessageBox.Show(t.Text + ": " + Global.RmStrings.GetString("MsgErrFormatNonOk"));
					return;
				}
			}
			Global.CoeffCalcolo = Convert.ToDouble(txtCoeffCalcolo.Text);
			Global.CoeffCalcoloAT = Convert.ToDouble(txtCoeffCalcoloAT.Text);
			Global.CalculChaleur = chkCalcoloPerCaldo.Checked;
			Global.NoteMaxLenght = Convert.ToInt32(txtNoteMaxLenght.Text);
			// Keeps the note length within 2048..32767: 100 becomes 2048 and 40000 becomes 32767.
			if (Global.NoteMaxLenght < 2048) Global.NoteMaxLenght = 2048;
			else if (Global.NoteMaxLenght > 32767) Global.NoteMaxLenght = 32767;
			Global.ForzaConOreFrigo = chkForzaConOreFrigo.Checked;
			Global.SaleGrassiDecimali = chkSaleGrassiDecimali.Checked;
			Global.NoProxy = chkNoProxy.Checked;
			Global.RapportoLievFS = Convert.ToDouble(txtRapportoLievFS.Text);
			// Text fields are copied without any check, so empty strings reach Global as they are.
			Global.MailServer = txtHost.Text;
			Global.MailPort = Convert.ToInt32(txtPort.Text);
			Global.EnableSsl = chkSsl.Checked;
			Global.MailUser = txtUtente.Text;
			Global.ServerPassword = txtPassword.Text;
			Global.MailFrom = txtMittente.Text;
			Global.MailTo = txtDestinatario.Text;
			Global.SavePassword = chkSavePassword.Checked;
			Global.ModeDebug = cbtnDebug.Checked;
			Global.NumeroPanielli = Convert.ToDouble(txtNumPanielli.Text);
			Global.PesoPaniello = Convert.ToDouble(txtPesoPaniello.Text);
			Global.Idro = Convert.ToDouble(txtIdro.Text);
			Global.SaleLitro = Convert.ToDouble(txtSaleLitro.Text);
			Global.GrassiLitro = Convert.ToDouble(txtGrassiLitro.Text);
			Global.Temperatura = Convert.ToDouble(txtTemperatura.Text);
			Global.PuntataOre = Convert.ToDouble(txtPuntataOre.Text);
			Global.ApprettoOre = Convert.ToDouble(txtApprettoOre.Text);
			Global.Impastamento = Convert.ToDouble(txtImpastamento.Text);
			Global.FrigoOre = Convert.ToDouble(txtFrigoOre.Text);
			// The flag is raised only after every assignment above. A rejected Ok returns earlier
			// and Cancel never reaches this line.
			Global.ConfigModified = true;
			Close();
		}
		
		/// <summary>
		/// clic sur Cancel --> fermer fenetre
		/// </summary>
		void BtnCancelClick(object sender, EventArgs e)
		{
			// Closing without assigning anything discards every edit. The next ShowD reloads the
			// controls from Global.
			Close();
		}
		
		/// <summary>
		/// verifier la valeur d'une texbox
		/// </summary>
		bool CheckValeurs(object sender)
		{
			try
			{
				TextBox t = (TextBox)sender;
				double x = Convert.ToDouble(t.Text);
				return true;
			}
			catch (Exception)
			{
			}
			return false;
		}

		/// <summary>
		/// lire la valeur d'une texbox, ou zero si elle n'est pas valide
		/// </summary>
		double GetValueOrZero(object sender, bool bShowMessage= false)
		{
			// The result stays 0.0 whenever parsing fails, which is what the Leave handlers write
			// back into the box.
			double x = 0.0;
			// This cast sits outside the try, so a sender that is not a TextBox throws to the
			// caller.
			TextBox t = (TextBox)sender;
			try
			{
				x = Convert.ToDouble(t.Text);
			}
			catch (Exception)
			{
				// Skipping the message for empty text means clearing a box and tabbing away
				// silently sets it to "0", while "abc" shows the error and then also becomes "0".
				if (bShowMessage && t.Text!=string.Empty) MessageBox.Show(t.Text + ": " + Global.RmStrings.GetString("MsgErrFormatNonOk"));
			}
			return x;
		}
		
		/// <summary>
		/// traiter l'evenement 'Text change'
		/// </summary>
		void OnTxtCoeffCalcoloTextChanged(object sender, EventArgs e)
		{
			txtCoeffCalcolo.TextChanged -= OnTxtCoeffCalcoloTextChanged;
			CheckValeurs(sender);
			txtCoeffCalcolo.TextChanged += OnTxtCoeffCalcoloTextChanged;
		}
		
		/// <summary>
		/// traiter l'evenement 'Text change'
		/// </summary>
		void OnTxtNoteMaxLenghtTextChanged(object sender, EventArgs e)
		{
			txtNoteMaxLenght.TextChanged -= OnTxtNoteMaxLenghtTextChanged;
			CheckValeurs(sender);
			txtNoteMaxLenght.TextChanged += OnTxtNoteMaxLenghtTextChanged;
		}
		#endregion

		void OnTxtCoeffCalcoloATTextChanged(object sender, EventArgs e)
		{
			txtCoeffCalcoloAT.TextChanged -= OnTxtCoeffCalcoloATTextChanged;
			CheckValeurs(sender);
			txtCoeffCalcoloAT.TextChanged += OnTxtCoeffCalcoloATTextChanged;
		}

		/// <summary>
		/// Unhooking TextChanged first stops the Text assignment below from raising this box's
		/// TextChanged handler. The box is then normalised: "abc" becomes "0" after a message, and
		/// "3.50" is re-formatted by ToString as "3.5" under a dot-decimal culture.
		/// </summary>
		void OnTxtCoeffCalcoloLeave(object sender, EventArgs e)
		{
			txtCoeffCalcolo.TextChanged -= OnTxtCoeffCalcoloTextChanged;
			// GetValueOrZero shows its message before the text is replaced, so the user still sees
			// the rejected input in the message.
			txtCoeffCalcolo.Text = GetValueOrZero(sender, true).ToString();
			txtCoeffCalcolo.TextChanged += OnTxtCoeffCalcoloTextChanged;
		}

		/// <summary>
		/// Same normalise-on-leave pattern as the handler above, for the second coefficient box.
		/// </summary>
		void OnTxtCoeffCalcoloATLeave(object sender, EventArgs e)
		{
			txtCoeffCalcoloAT.TextChanged -= OnTxtCoeffCalcoloATTextChanged;
			txtCoeffCalcoloAT.Text = GetValueOrZero(sender, true).ToString();
			txtCoeffCalcoloAT.TextChanged += OnTxtCoeffCalcoloATTextChanged;
		}

		void OnTxtNoteMaxLenghtLeave(object sender, EventArgs e)
		{
			txtNoteMaxLenght.TextChanged -= OnTxtNoteMaxLenghtTextChanged;
			txtNoteMaxLenght.Text = GetValueOrZero(sender, true).ToString();
			txtNoteMaxLenght.TextChanged += OnTxtNoteMaxLenghtTextChanged;
		}

		void OnTxtNumPanielliTextChanged(object sender, EventArgs e)
		{
			txtNumPanielli.TextChanged -= OnTxtNumPanielliTextChanged;
			CheckValeurs(sender);
			txtNumPanielli.TextChanged += OnTxtNumPanielliTextChanged;
		}

		void OnTxtPesoPanielloTextChanged(object sender, EventArgs e)
		{
			txtPesoPaniello.TextChanged -= OnTxtPesoPanielloTextChanged;
			CheckValeurs(sender);
			txtPesoPaniello.TextChanged += OnTxtPesoPanielloTextChanged;
		}

		void OnTxtTemperaturaTextChanged(object sender, EventArgs e)
		{
			txtTemperatura.TextChanged -= OnTxtTemperaturaTextChanged;
			CheckValeurs(sender);
			txtTemperatura.TextChanged += OnTxtTemperaturaTextChanged;
		}

		void OnTxtImpastamentoTextChanged(object sender, EventArgs e)
		{
			txtImpastamento.TextChanged -= OnTxtImpastamentoTextChanged;
			CheckValeurs(sender);
			txtImpastamento.TextChanged += OnTxtImpastamentoTextChanged;
		}

		void OnTxtFrigoOreTextChanged(object sender, EventArgs e)
		{
			txtFrigoOre.TextChanged -= OnTxtFrigoOreTextChanged;
			CheckValeurs(sender);
			txtFrigoOre.TextChanged += OnTxtFrigoOreTextChanged;
		}

		void OnTxtIdroTextChanged(object sender, EventArgs e)
		{
			txtIdro.TextChanged -= OnTxtIdroTextChanged;
			CheckValeurs(sender);
			txtIdro.TextChanged += OnTxtIdroTextChanged;
		}

		void OnTxtSaleLitroTextChanged(object sender, EventArgs e)
		{
			txtSaleLitro.TextChanged -= OnTxtSaleLitroTextChanged;
			CheckValeurs(sender);
			txtSaleLitro.TextChanged += OnTxtSaleLitroTextChanged;
		}

		void OnTxtGrassiLitroTextChanged(object sender, EventArgs e)
		{
			txtGrassiLitro.TextChanged -= OnTxtGrassiLitroTextChanged;
			CheckValeurs(sender);
			txtGrassiLitro.TextChanged += OnTxtGrassiLitroTextChanged;
		}

		void OnTxtPuntataOreTextChanged(object sender, EventArgs e)
		{
			txtPuntataOre.TextChanged -= OnTxtPuntataOreTextChanged;
			CheckValeurs(sender);
			txtPuntataOre.TextChanged += OnTxtPuntataOreTextChanged;
		}

		void OnTxtApprettoOreTextChanged(object sender, EventArgs e)
		{
			txtApprettoOre.TextChanged -= OnTxtApprettoOreTextChanged;
			CheckValeurs(sender);
			txtApprettoOre.TextChanged += OnTxtApprettoOreTextChanged;
		}
		
		void AppliqueFont()
		{
			// The three sizes other than fSizeForm only exist to fill GetZoomFontSize's ref
			// parameters.
			float fSizeForm;
			float fSizeTxtRes = 0f;
			float fSizeRbtn = 0f;
			float fSizeMenu = 0f;
			// A FontSizeControl of 0 means no user choice, so the default font name and size are
			// used. Any other value uses the chosen font name and size. Both paths pass the size
			// through GetZoomFontSize first.
			if (Global.FontSizeControl == 0)
			{
				fSizeForm = Global.DefFontSizeControl;
				// Only fSizeForm is used after this call. The other values passed by ref are discarded.
				Global.GetZoomFontSize(ref fSizeForm, ref fSizeTxtRes, ref fSizeRbtn, ref fSizeMenu);
				Font = new Font(Global.DefFontNameControl, fSizeForm);
			}
			else
			{
				fSizeForm = Global.FontSizeControl;
				Global.GetZoomFontSize(ref fSizeForm, ref fSizeTxtRes, ref fSizeRbtn, ref fSizeMenu);
				Font = new Font(Global.FontNameControl, fSizeForm);
			}
			// When the flag is set, each tab caption gets exactly one trailing space, and when it
			// is clear, one is removed. The EndsWith checks stop a second space from being added
			// or a non-space character from being cut. For example, "Calcolo" becomes "Calcolo "
			// when the flag is on, and "Calcolo " becomes "Calcolo" when it is off.
			if (Global.BugTitoloSchedeWine)
			{
				if (!tabPage1.Text.EndsWith(" ")) tabPage1.Text += " ";
				if (!tabPage2.Text.EndsWith(" ")) tabPage2.Text += " ";
			}
			else
			{
				if (tabPage1.Text.EndsWith(" ")) tabPage1.Text = tabPage1.Text.Substring(0, tabPage1.Text.Length-1);
				if (tabPage2.Text.EndsWith(" ")) tabPage2.Text = tabPage2.Text.Substring(0, tabPage2.Text.Length-1);
			}
		}

		/// <summary>
		/// Normalises the loaf-count box on leave. The unhook and rehook around the assignment keep
		/// the new text from raising this box's TextChanged handler.
		/// </summary>
		void OnTxtNumPanielliLeave(object sender, EventArgs e)
		{
			txtNumPanielli.TextChanged -= OnTxtNumPanielliTextChanged;
			txtNumPanielli.Text = GetValueOrZero(sender, true).ToString();
			txtNumPanielli.TextChanged += OnTxtNumPanielliTextChanged;
		}

		void OnTxtPesoPanielloLeave(object sender, EventArgs e)
		{
			txtPesoPaniello.TextChanged -= OnTxtPesoPanielloTextChanged;
			txtPesoPaniello.Text = GetValueOrZero(sender, true).ToString();
			txtPesoPaniello.TextChanged += OnTxtPesoPanielloTextChanged;
		}

		/// <summary>
		/// An invalid temperature is replaced with 0 on leave, so Ok always sees a parsable number
		/// here, though possibly a different one than the user typed.
		/// </summary>
		void OnTxtTemperaturaLeave(object sender, EventArgs e)
		{
			txtTemperatura.TextChanged -= OnTxtTemperaturaTextChanged;
			txtTemperatura.Text = GetValueOrZero(sender, true).ToString();
			txtTemperatura.TextChanged += OnTxtTemperaturaTextChanged;
		}

		void OnTxtImpastamentoLeave(object sender, EventArgs e)
		{
			txtImpastamento.TextChanged -= OnTxtImpastamentoTextChanged;
			txtImpastamento.Text = GetValueOrZero(sender, true).ToString();
			txtImpastamento.TextChanged += OnTxtImpastamentoTextChanged;
		}

		/// <summary>
		/// The hour boxes from here on follow the same pattern: parse, write back the number or 0,
		/// then re-attach the TextChanged handler.
		/// </summary>
		void OnTxtFrigoOreLeave(object sender, EventArgs e)
		{
			txtFrigoOre.TextChanged -= OnTxtFrigoOreTextChanged;
			txtFrigoOre.Text = GetValueOrZero(sender, true).ToString();
			txtFrigoOre.TextChanged += OnTxtFrigoOreTextChanged;
		}

		void OnTxtIdroLeave(object sender, EventArgs e)
		{
			txtIdro.TextChanged -= OnTxtIdroTextChanged;
			txtIdro.Text = GetValueOrZero(sender, true).ToString();
			txtIdro.TextChanged += OnTxtIdroTextChanged;
		}

		void OnTxtSaleLitroLeave(object sender, EventArgs e)
		{
			txtSaleLitro.TextChanged -= OnTxtSaleLitroTextChanged;
			txtSaleLitro.Text = GetValueOrZero(sender, true).ToString();
			txtSaleLitro.TextChanged += OnTxtSaleLitroTextChanged;
		}

		void OnTxtGrassiLitroLeave(object sender, EventArgs e)
		{
			txtGrassiLitro.TextChanged -= OnTxtGrassiLitroTextChanged;
			txtGrassiLitro.Text = GetValueOrZero(sender, true).ToString();
			txtGrassiLitro.TextChanged += OnTxtGrassiLitroTextChanged;
		}

		void OnTxtPuntataOreLeave(object sender, EventArgs e)
		{
			txtPuntataOre.TextChanged -= OnTxtPuntataOreTextChanged;
			txtPuntataOre.Text = GetValueOrZero(sender, true).ToString();
			txtPuntataOre.TextChanged += OnTxtPuntataOreTextChanged;
		}

		void OnTxtApprettoOreLeave(object sender, EventArgs e)
		{
			txtApprettoOre.TextChanged -= OnTxtApprettoOreTextChanged;
			txtApprettoOre.Text = GetValueOrZero(sender, true).ToString();
			txtApprettoOre.TextChanged += OnTxtApprettoOreTextChanged;
		}
		
		/// <summary>
		/// This handler is wired to TextChanged in the designer, like the other numeric boxes'
		/// TextChanged handlers.
		/// </summary>
		void OnTxtRapportoLievFSTextChanged(object sender, EventArgs e)
		{
			txtRapportoLievFS.TextChanged -= OnTxtRapportoLievFSTextChanged;
			CheckValeurs(sender);
			txtRapportoLievFS.TextChanged += OnTxtRapportoLievFSTextChanged;
		}
		
		/// <summary>
		/// The leavening ratio gets the same leave-time normalisation. An empty box becomes "0"
		/// without a message.
		/// </summary>
		void OnTxtRapportoLievFSLeave(object sender, EventArgs e)
		{
			txtRapportoLievFS.TextChanged -= OnTxtRapportoLievFSTextChanged;
			// The TextChanged handler was unhooked just above, so this assignment does not raise
			// it.
			txtRapportoLievFS.Text = GetValueOrZero(sender, true).ToString();
			txtRapportoLievFS.TextChanged += OnTxtRapportoLievFSTextChanged;
		}
	}
}
