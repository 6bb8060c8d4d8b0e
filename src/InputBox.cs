using System;
using System.Drawing;
using System.Windows.Forms;

namespace VelsaRix
{
	/// <summary>
	/// Fenetre de saisie d'une recette XML collee
	/// </summary>
	public partial class InputBox : Form
	{
		public InputBox()
		{
			InitializeComponent();
			DialogComune.AppliqueFont(this);
			DialogComune.Testo(this, "DlgInputTitolo");
			DialogComune.Testo(lblIstruzioni, "DlgInputIstruzioni");
			DialogComune.Testo(btnAnnulla, "DlgAnnulla");
		}

		/// <summary>
		/// Affiche la fenetre ; true sur OK avec le texte saisi, false sinon (texte inchange)
		/// </summary>
		public bool ShowD(ref string strContenu)
		{
			txtContenu.Text = strContenu ?? string.Empty;
			btnOk.Enabled = txtContenu.TextLength > 0;
			if (DialogComune.ShowModale(this) != DialogResult.OK)
				return false;
			strContenu = txtContenu.Text;
			return true;
		}

		void OnTxtContenuTextChanged(object sender, EventArgs e)
		{
			btnOk.Enabled = txtContenu.TextLength > 0;
		}
	}

	/// <summary>
	/// Police et textes traduits des boites de dialogue (InfoBox, InputBox, TegliaBox, TempisticheBox)
	/// </summary>
	internal static class DialogComune
	{
		/// <summary>
		/// Proprietaire explicite : sans lui Mono ne centre pas sur la fenetre principale
		/// </summary>
		public static DialogResult ShowModale(Form form)
		{
			Form owner = Form.ActiveForm;
			if ((owner == null || owner == form) && Application.OpenForms.Count > 0)
				owner = Application.OpenForms[0];
			return owner == null || owner == form ? form.ShowDialog() : form.ShowDialog(owner);
		}

		public static void AppliqueFont(Form form)
		{
			string strNome = string.IsNullOrEmpty(Global.FontNameControl) ? Global.DefFontNameControl : Global.FontNameControl;
			float fTaglia = Global.FontSizeControl == 0 ? Global.DefFontSizeControl : Global.FontSizeControl;
			if (!string.IsNullOrEmpty(strNome) && fTaglia > 0)
				form.Font = new Font(strNome, fTaglia);
		}

		/// <summary>
		/// Texte de la langue courante ; le texte italien du designer reste si la cle manque
		/// </summary>
		public static string Testo(string strKey, string strDefault)
		{
			string str = Global.RmStrings.GetString(strKey);
			return string.IsNullOrEmpty(str) ? strDefault : str;
		}

		public static void Testo(Control ctl, string strKey)
		{
			ctl.Text = Testo(strKey, ctl.Text);
		}
	}
}
