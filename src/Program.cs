/*
 * Loads the local configuration, shows any message it reports, sets a French UI culture when that
 * language is chosen, then runs the main window.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace VelsaRix
{
	internal static class Program
	{
		[STAThread]
		private static void Main()
		{
			string strMsg = string.Empty;
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Global.LireConfigLocal(ref strMsg);
			if (strMsg != string.Empty)
			{
				MessageBox.Show(strMsg, "VelsaRix");
			}
			if (Global.Langue == Global.eLangue.fr)
			{
				// Set before MainForm is built, so resource lookups made afterwards use French.
				Thread.CurrentThread.CurrentUICulture = new CultureInfo("fr-FR");
			}
			Application.Run(new MainForm());
		}
	}
}
