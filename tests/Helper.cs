using System;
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
	}
}
