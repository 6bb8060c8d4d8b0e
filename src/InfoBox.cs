using System;
using System.Drawing;
using System.Windows.Forms;

namespace VelsaRix
{
	/// <summary>
	/// Fenetre d'informations (Aide, A propos, debug)
	/// </summary>
	public partial class InfoBox : Form
	{
		public InfoBox()
		{
			InitializeComponent();
			DialogComune.AppliqueFont(this);
		}

		public RichTextBox TxtRichInfo
		{
			get { return txtRichInfo; }
		}

		void BtnOkClick(object sender, EventArgs e)
		{
			Close();
		}
	}

	public static class RichTextBoxExtension
	{
		/// <summary>
		/// Ajoute une ligne de texte en couleur, en gras si demande
		/// </summary>
		public static void AppendText(this RichTextBox box, string strText, Color color, bool bGras)
		{
			// Sous Mono, les couleurs ne sont retenues qu'une fois le controle cree
			if (!box.IsHandleCreated && box.Handle == IntPtr.Zero)
				return;
			int nDebut = box.TextLength;
			box.AppendText(strText + Environment.NewLine);
			box.Select(nDebut, strText.Length);
			box.SelectionColor = color;
			box.SelectionFont = new Font(box.Font, bGras ? FontStyle.Bold : FontStyle.Regular);
			box.Select(box.TextLength, 0);
		}
	}
}
