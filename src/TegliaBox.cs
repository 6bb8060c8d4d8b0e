using System;
using System.Drawing;
using System.Windows.Forms;

namespace VelsaRix
{
	/// <summary>
	/// Plaque rectangulaire : poids de pate = longueur x largeur x charge x (1 + majoration %)
	/// </summary>
	public partial class TegliaBox : Form
	{
		// charge en g/cm2, gardee pour la session
		private static double m_dblCaricoUltimo = 0.55;

		private double m_dblPeso;

		public TegliaBox()
		{
			InitializeComponent();
			DialogComune.AppliqueFont(this);
			lblPeso.Font = new Font(Font, FontStyle.Bold);
			DialogComune.Testo(this, "DlgTegliaTitolo");
			DialogComune.Testo(lblLunghezza, "DlgTegliaLunghezza");
			DialogComune.Testo(lblLarghezza, "DlgTegliaLarghezza");
			DialogComune.Testo(lblCarico, "DlgTegliaCarico");
			DialogComune.Testo(lblMajorPc, "DlgTegliaMajorPc");
			DialogComune.Testo(lblPesoTitolo, "DlgTegliaPeso");
			DialogComune.Testo(btnAnnulla, "DlgAnnulla");
			txtCarico.Text = m_dblCaricoUltimo.ToString();
		}

		public static double CalcolaPeso(double dblLunghezza, double dblLarghezza, double dblCarico, double dblMajorPc)
		{
			return Math.Round(dblLunghezza * dblLarghezza * dblCarico * (1 + dblMajorPc / 100.0));
		}

		/// <summary>
		/// Poids depuis les champs ; false (et le premier champ errone) si une valeur n'est pas valide
		/// </summary>
		public bool CalcolaPeso(ref double dblPeso, ref TextBox txtErrato)
		{
			double dblLunghezza = 0, dblLarghezza = 0, dblCarico = 0, dblMajorPc = 0;
			txtErrato = null;
			if (!LeggiValore(txtLunghezza, ref dblLunghezza)) txtErrato = txtLunghezza;
			else if (!LeggiValore(txtLarghezza, ref dblLarghezza)) txtErrato = txtLarghezza;
			else if (!LeggiValore(txtCarico, ref dblCarico)) txtErrato = txtCarico;
			else if (!LeggiValore(txtMajorPc, ref dblMajorPc)) txtErrato = txtMajorPc;
			if (txtErrato != null)
				return false;
			dblPeso = CalcolaPeso(dblLunghezza, dblLarghezza, dblCarico, dblMajorPc);
			return true;
		}

		private static bool LeggiValore(TextBox txt, ref double dbl)
		{
			if (!double.TryParse(txt.Text, out dbl) || dbl < 0)
				return false;
			return true;
		}

		/// <summary>
		/// Affiche la fenetre ; les valeurs ne reviennent que sur OK
		/// </summary>
		public bool ShowD(ref double dblPeso, ref double dblLunghezza, ref double dblLarghezza, ref double dblMajorPc)
		{
			txtLunghezza.Text = dblLunghezza.ToString();
			txtLarghezza.Text = dblLarghezza.ToString();
			txtMajorPc.Text = dblMajorPc.ToString();
			// Liberee a la fermeture : sinon le finaliseur d'une MessageBox (Mono) refait la mise en page de sa proprietaire sans police
			using (this)
			{
				if (DialogComune.ShowModale(this) != DialogResult.OK)
					return false;
				dblPeso = m_dblPeso;
				dblLunghezza = Convert.ToDouble(txtLunghezza.Text);
				dblLarghezza = Convert.ToDouble(txtLarghezza.Text);
				dblMajorPc = Convert.ToDouble(txtMajorPc.Text);
				m_dblCaricoUltimo = Convert.ToDouble(txtCarico.Text);
				return true;
			}
		}

		void OnTxtValoreTextChanged(object sender, EventArgs e)
		{
			TextBox txtErrato = null;
			if (CalcolaPeso(ref m_dblPeso, ref txtErrato))
			{
				lblPeso.Text = m_dblPeso.ToString() + " g";
				lblPeso.ForeColor = Color.Blue;
			}
			else
			{
				lblPeso.Text = "?";
				lblPeso.ForeColor = Color.Red;
			}
		}

		void BtnOkClick(object sender, EventArgs e)
		{
			TextBox txtErrato = null;
			if (!CalcolaPeso(ref m_dblPeso, ref txtErrato))
			{
				MessageBox.Show(this, txtErrato.Text + ": " + Global.RmStrings.GetString("MsgErrFormatNonOk"));
				txtErrato.Focus();
				return;
			}
			DialogResult = DialogResult.OK;
		}
	}
}
