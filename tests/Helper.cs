using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace VelsaRix.Tests
{
	/// <summary>
	/// Acces aux membres prives de MainForm, comme les evenements de l'IHM les appellent
	/// </summary>
	public static class Helper
	{
		static Helper()
		{
			string strMsg = string.Empty;
			Global.LireConfigLocal(ref strMsg);
		}

		public static MainForm NewForm()
		{
			var form = new MainForm();
			form.CreateControl();
			return form;
		}

		public static T Get<T>(object obj, string strName)
		{
			return (T)obj.GetType().GetField(strName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(obj);
		}

		public static Calc Calc(MainForm form)
		{
			return Get<Calc>(form, "m_Calc");
		}

		public static object Call(object obj, string strName, params object[] args)
		{
			return obj.GetType().GetMethod(strName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(obj, args);
		}

		public static void Click(MainForm form, string strHandler)
		{
			Call(form, strHandler, form, EventArgs.Empty);
		}

		public static void Type(MainForm form, string strTextBox, string strText)
		{
			Get<TextBox>(form, strTextBox).Text = strText;
		}

		/// <summary>
		/// Riscrive il file di configurazione dei test com'era e rimette Global come all'avvio dei test
		/// (appSettings, letto una volta, ha ancora i valori di partenza)
		/// </summary>
		public static void RipristinaConfig(string strConfig)
		{
			File.WriteAllText(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile, strConfig);
			typeof(Global).GetMethod("InitParams", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
			string strMsg = string.Empty;
			Global.LireConfigLocal(ref strMsg);
		}

		/// <summary>
		/// Proprieta di Global come le legge un nuovo avvio (Mono non ricarica appSettings nello stesso AppDomain)
		/// </summary>
		public static string[] ConfigRiletta(params string[] strNomi)
		{
			AppDomain dominio = AppDomain.CreateDomain("Riletta", null, AppDomain.CurrentDomain.SetupInformation);
			try
			{
				dominio.SetData("Nomi", strNomi);
				dominio.DoCallBack(LireConfig);
				return (string[])dominio.GetData("Valori");
			}
			finally
			{
				AppDomain.Unload(dominio);
			}
		}

		private static void LireConfig()
		{
			string strMsg = string.Empty;
			Global.LireConfigLocal(ref strMsg);
			string[] strNomi = (string[])AppDomain.CurrentDomain.GetData("Nomi");
			AppDomain.CurrentDomain.SetData("Valori", Array.ConvertAll(strNomi, str => strMsg + typeof(Global).GetProperty(str).GetValue(null)));
		}
	}
}
