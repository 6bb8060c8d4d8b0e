using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;
using Xunit;

namespace VelsaRix.Tests
{
	/// <summary>
	/// The jobs that need hosts outside the program: the screenshot (BitBlt of gdi32.dll, which Mono maps to libgdiplus) and the
	/// update check (the update server stand-in, started by .ci/run serving 4.0).
	/// </summary>
	public class StubTests
	{
		[Fact]
		public void J18_CatturaDellaGrigliaConISuoiColori()
		{
			using (var form = Helper.NewForm())
			{
				var dgv = Helper.Get<DataGridView>(form, "dgvResult");
				var colors = new[] { Color.SandyBrown, Color.LightGray, Color.LightGoldenrodYellow };
				var table = Helper.Calc(form).m_dtblResult;
				foreach (var color in colors)
				{
					table.Rows.Add(color.Name, "1", (short)1, "");
				}
				form.Show();
				for (int i = 0; i < colors.Length; i++)
				{
					dgv.Rows[i].DefaultCellStyle.BackColor = colors[i];
				}
				dgv.ClearSelection();
				for (int i = 0; i < 10; i++)
				{
					Application.DoEvents();
					System.Threading.Thread.Sleep(30);
				}

				using (Bitmap bmp = MainForm.ImpressionEcran.CaptureControl(dgv))
				{
					Assert.Equal(dgv.Size, bmp.Size);
					foreach (var color in colors)
					{
						Assert.True(CountPixels(bmp, color) > 100, color.Name + " is not in the capture");
					}
				}
				form.Hide();
			}
		}

		[Fact]
		public void J24_ControllaAggiornamenti_Aggiornato()
		{
			// The handler opens a MessageBox on any other path, so the served version is checked
			// first: the stand-in must answer, over trusted HTTPS, with this very version.
			var request = (HttpWebRequest)WebRequest.Create("https://updates.example/calc/lastver.txt");
			using (var reader = new StreamReader(request.GetResponse().GetResponseStream()))
			{
				Assert.Equal(Global.Version, reader.ReadLine());
			}

			using (var form = Helper.NewForm())
			{
				try
				{
					Helper.Click(form, "OnItmControllaAggiornamentiClick");
					Assert.Equal(Global.RmStrings.GetString("MsgVelsaRixEstaJour"), Helper.Get<TextBox>(form, "txtInfo").Text);
				}
				finally
				{
					// The handler downloads lastver.txt beside the running exe: here the test runner.
					File.Delete(Path.Combine(Application.StartupPath, "lastver.txt"));
				}
			}
		}

		private static int CountPixels(Bitmap bmp, Color color)
		{
			int n = 0;
			for (int y = 0; y < bmp.Height; y++)
			{
				for (int x = 0; x < bmp.Width; x++)
				{
					Color p = bmp.GetPixel(x, y);
					if (p.R == color.R && p.G == color.G && p.B == color.B)
					{
						n++;
					}
				}
			}
			return n;
		}
	}
}
