/*
 * Checks the recipe result exports against one fixed set of result rows: the plain-text and HTML
 * renderings, the clipboard copy menu items, and delivery by e-mail. RiempiRisultati loads the
 * rows into the calculator's result table, and RigaHtml gives the HTML each row must produce. The
 * e-mail test starts a local aiosmtpd process on a free loopback port and waits until it accepts
 * connections. It then sends through the Global mail settings and reads the one delivered file
 * back, decoding any encoded header words and the body. The static Global mail settings are saved
 * first and restored in finally, because they outlive the test.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace VelsaRix.Tests
{
	/// <summary>
	/// J16 resultats en texte / HTML, J17 resultats par e-mail (aiosmtpd local)
	/// </summary>
	public class ExportTests
	{
		// Libelle, Valeur, Type, LibHtml (la ligne en HTML, comme GenererTableResult la remplit)
		private static readonly object[][] m_Righe = {
			new object[] { "Impasto", "Napoletana 48h", Global.eTypeLigne.Titre, "<b>Impasto</b>: Napoletana 48h" },
			new object[] { "Farina", "1034 g", Global.eTypeLigne.Normal, "<b>Farina</b>: 1034 g" },
			new object[] { "Acqua (H2O)", "703 g", Global.eTypeLigne.Normal, "<b>Acqua (H<sub>2</sub>O)</b>: 703 g" },
			new object[] { "Lievito (F)", "1.27 g < 2 g", Global.eTypeLigne.Normal, string.Empty },
			new object[] { "Biga", "farina 414 g", Global.eTypeLigne.PreImpasto, "<b>Biga</b>: farina 414 g" },
			new object[] { "Orario", "sabato 19:30", Global.eTypeLigne.EnTete, "<b>Orario</b>: sabato 19:30" },
			new object[] { "Formula 2, coefficiente 61.3", "", Global.eTypeLigne.Normal, "<b>Formula 2, coefficiente 61.3</b>" }
		};

		/// <summary>
		/// Builds the HTML a row must produce. The fourth column is used when filled; otherwise it
		/// is a bold label plus the HTML-encoded value, so the "&lt;" in "1.27 g &lt; 2 g" becomes
		/// "&amp;lt;".
		/// </summary>
		private static string RigaHtml(object[] riga)
		{
			string strLib = (string)riga[3];
			return (strLib != string.Empty) ? strLib : "<b>" + riga[0] + "</b>: " + WebUtility.HtmlEncode((string)riga[1]);
		}

		/// <summary>
		/// Empties the result table and adds every row of m_Righe in order, passing the line type
		/// enum to the table as Int16.
		/// </summary>
		private static void RiempiRisultati(Calc calc)
		{
			calc.m_strNomeRicetta = "Margherita Teglia";
			calc.m_dtblResult.Clear();
			foreach (object[] riga in m_Righe)
				calc.m_dtblResult.Rows.Add(riga[0], riga[1], Convert.ToInt16(riga[2]), riga[3]);
		}

		/// <summary>
		/// The text export must hold every label and value, and the HTML export every row's cell;
		/// the clipboard copies must equal those exports exactly.
		/// </summary>
		[Fact]
		public void J16_TestoEHtml_OgniRiga()
		{
			MainForm form = Helper.NewForm();
			try
			{
				Calc calc = Helper.Calc(form);
				RiempiRisultati(calc);
				string strTesto = string.Empty;
				string strHtml = string.Empty;
				// Both exports fill the caller's strings through ref, starting from empty.
				calc.GenererExportTexte(ref strTesto);
				calc.GenererHtmlResult(ref strHtml);
				foreach (object[] riga in m_Righe)
				{
					Assert.Contains((string)riga[0], strTesto);
					Assert.Contains((string)riga[1], strTesto);
					// The cell is followed by the row end, so each result line is the only or last
					// cell of its table row.
					Assert.Contains("<td style=\"border:1px solid #999\">" + RigaHtml(riga) + "</td></tr>", strHtml);
				}
				// The text opens with the recipe name on its own line, underlined by a line of '='
				// characters.
				Assert.StartsWith("Margherita Teglia" + Environment.NewLine + "=================" + Environment.NewLine, strTesto);
				// The label is padded with spaces before its value, so values line up in a column.
				Assert.Contains("Farina       1034 g", strTesto);
				Assert.Contains("<h2>Margherita Teglia</h2>", strHtml);
				// A PreImpasto row, here Biga, gets its own row background color in the HTML.
				Assert.Contains("<tr style=\"background-color:#FAFAD2\"><td style=\"border:1px solid #999\"><b>Biga</b>", strHtml);
				// This row has no prepared HTML, so the label is bolded and the value encoded.
				Assert.Contains("<b>Lievito (F)</b>: 1.27 g &lt; 2 g", strHtml);

				// Import/Export -> copia risultati come testo / HTML
				Helper.Click(form, "OnItmRisultCopiaTestoClick");
				// The handlers are invoked by reflection with the form as sender, as the menu
				// would call them.
				Assert.Equal(strTesto, Clipboard.GetText());
				Helper.Click(form, "OnItmRisultCopiaHtmlClick");
				Assert.Equal(strHtml, Clipboard.GetText());
			}
			finally
			{
				// Disposed in finally, so a failed assertion doesn't leave the form open.
				form.Dispose();
			}
		}

		/// <summary>
		/// Binding port 0 lets the system choose an unused loopback port. The listener is stopped
		/// at once, so the port is free for the SMTP server or, in the refused-connection case, has
		/// nothing listening.
		/// </summary>
		private static int PortaLibera()
		{
			var l = new TcpListener(IPAddress.Loopback, 0);
			l.Start();
			int nPorta = ((IPEndPoint)l.LocalEndpoint).Port;
			l.Stop();
			return nPorta;
		}

		/// <summary>
		/// Sets every Global mail setting at once: no SSL, empty user and password, a fixed sender,
		/// and the given To and Cc.
		/// </summary>
		private static void ImpostaMail(string strServer, int nPorta, string strTo, string strCc)
		{
			Global.MailServer = strServer;
			Global.MailPort = nPorta;
			Global.EnableSsl = false;
			Global.MailUser = string.Empty;
			Global.ServerPassword = string.Empty;
			Global.MailFrom = "velsarix@example.org";
			Global.MailTo = strTo;
			Global.MailCc = strCc;
		}

		/// <summary>
		/// Quoted-printable decoding. Soft line breaks ("=" at line end) are removed first. Each
		/// "=XX" then becomes one byte from its two hex digits, every other byte is copied, and the
		/// bytes are read as UTF-8, so a two-byte character written as two "=XX" groups returns as
		/// one character.
		/// </summary>
		private static string DecodificaQp(string strQp)
		{
			var ms = new MemoryStream();
			byte[] bytes = Encoding.ASCII.GetBytes(Regex.Replace(strQp, "=\r?\n", ""));
			for (int i = 0; i < bytes.Length; i++)
			{
				// An '=' among the last two bytes has no two hex digits after it and is copied as
				// it is.
				if (bytes[i] == '=' && i + 2 < bytes.Length)
				{
					ms.WriteByte(Convert.ToByte(Encoding.ASCII.GetString(bytes, i + 1, 2), 16));
					i += 2;
				}
				else
					ms.WriteByte(bytes[i]);
			}
			return Encoding.UTF8.GetString(ms.ToArray());
		}

		// Sujet et corps du message tel que Mono l'encode (base64 ou quoted-printable, UTF-8)
		private static string Decodifica(string strMail)
		{
			// The headers end at the first empty line; the search uses bare "\n" line ends.
			int nCorpo = strMail.IndexOf("\n\n", StringComparison.Ordinal);
			// Header encoded words in UTF-8 are replaced by their text, matched
			// case-insensitively. "B" words are decoded as base64. "Q" words have '_' turned into
			// a space before quoted-printable decoding.
			string strTeste = Regex.Replace(strMail.Substring(0, nCorpo), @"=\?utf-8\?([BQ])\?([^?]*)\?=", m => m.Groups[1].Value.ToUpper() == "B"
				? Encoding.UTF8.GetString(Convert.FromBase64String(m.Groups[2].Value))
				: DecodificaQp(m.Groups[2].Value.Replace('_', ' ')), RegexOptions.IgnoreCase);
			// The body starts just after the two newlines.
			string strCorpo = strMail.Substring(nCorpo + 2);
			// The body is decoded by its Content-Transfer-Encoding header; base64 has all
			// whitespace stripped first, and any other encoding is left as it is.
			if (Regex.IsMatch(strTeste, @"Content-Transfer-Encoding:\s*base64", RegexOptions.IgnoreCase))
				strCorpo = Encoding.UTF8.GetString(Convert.FromBase64String(Regex.Replace(strCorpo, @"\s", "")));
			else if (Regex.IsMatch(strTeste, @"Content-Transfer-Encoding:\s*quoted-printable", RegexOptions.IgnoreCase))
				strCorpo = DecodificaQp(strCorpo);
			// Headers and body are joined, so the assertions can search both in one string.
			return strTeste + "\n" + strCorpo;
		}

		/// <summary>
		/// Sends a real message to a local SMTP server, then checks the missing-recipient and
		/// refused-connection errors.
		/// </summary>
		[Fact]
		public void J17_Mail_ArrivaAlServerSmtp()
		{
			// The Global mail settings are saved here and restored in finally.
			string strServer = Global.MailServer, strUser = Global.MailUser, strPwd = Global.ServerPassword;
			string strFrom = Global.MailFrom, strTo = Global.MailTo, strCc = Global.MailCc;
			int nPort = Global.MailPort;
			bool bSsl = Global.EnableSsl;
			// A new GUID per run gives each run its own mailbox directory.
			string strDir = Path.Combine(Path.GetTempPath(), "velsarix_mail_" + Guid.NewGuid().ToString("N"));
			int nPorta = PortaLibera();
			// The aiosmtpd Mailbox handler stores received messages in a Maildir at strDir, which
			// is why delivered files appear under "new".
			Process smtpd = Process.Start(new ProcessStartInfo("/usr/bin/python3",
				"-m aiosmtpd -n -l 127.0.0.1:" + nPorta + " -c aiosmtpd.handlers.Mailbox " + strDir) { UseShellExecute = false });
			try
			{
				// Polls up to 100 times, 100 ms apart (about 10 s), until a TCP connect succeeds.
				// If none succeeds, the loop just ends and the send assertion reports the failure.
				for (int i = 0; i < 100; i++)
				{
					try { new TcpClient("127.0.0.1", nPorta).Close(); break; }
					catch (SocketException) { Thread.Sleep(100); }
				}
				Calc calc = new Calc();
				RiempiRisultati(calc);
				// The è in the name makes the subject non-ASCII, so it arrives as an encoded word
				// that Decodifica turns back into text.
				calc.m_strNomeRicetta = "Pala romana è croccante";
				ImpostaMail("127.0.0.1", nPorta, "pizzaiolo@example.org", "forno@example.org");
				string strErr = string.Empty;
				// strErr is the assertion message, so a failed send shows its error.
				Assert.True(calc.EnvoyerMessage(ref strErr), strErr);
				Assert.Equal(string.Empty, strErr);

				string[] mails = new string[0];
				// Delivery is asynchronous: waits up to about 10 s for the first file in the
				// mailbox.
				for (int i = 0; i < 100 && mails.Length == 0; i++)
				{
					Thread.Sleep(100);
					if (Directory.Exists(Path.Combine(strDir, "new")))
						mails = Directory.GetFiles(Path.Combine(strDir, "new"));
				}
				Assert.Single(mails);
				string strMail = Decodifica(File.ReadAllText(mails[0]));
				// (?m) makes ^ and $ match at each line; \s* allows a trailing carriage return.
				Assert.Matches(@"(?m)^Subject: VelsaRix - Pala romana è croccante\s*$", strMail);
				// The server handler records the envelope recipients, so this shows the Cc address
				// was sent to as well.
				Assert.Contains("X-RcptTo: pizzaiolo@example.org, forno@example.org", strMail);
				Assert.Contains("velsarix@example.org", strMail);
				// The body must hold every row's HTML, so the message carries the HTML result.
				foreach (object[] riga in m_Righe)
					Assert.Contains(RigaHtml(riga), strMail);

				// Senza destinatario, o server che rifiuta la connessione : un messaggio, nessuna eccezione
				ImpostaMail("127.0.0.1", nPorta, " ", string.Empty);
				// A recipient of only a space counts as missing: the call returns false with the
				// recipient message as the whole error text.
				Assert.False(calc.EnvoyerMessage(ref strErr));
				Assert.Equal(Global.RmStrings.GetString("MsgErrMailDestinataire"), strErr);
				// A new free port has no listener, so the connection is refused.
				ImpostaMail("127.0.0.1", PortaLibera(), "pizzaiolo@example.org", string.Empty);
				// Cleared so the check sees only this call's message.
				strErr = string.Empty;
				Assert.False(calc.EnvoyerMessage(ref strErr));
				// Only the start is compared; the send error message may be followed by more text.
				Assert.StartsWith(Global.RmStrings.GetString("MsgErrEnvoiMail"), strErr);
			}
			finally
			{
				// The server is killed only if still running, then awaited, before its directory
				// is deleted.
				if (!smtpd.HasExited)
					smtpd.Kill();
				smtpd.WaitForExit();
				if (Directory.Exists(strDir))
					Directory.Delete(strDir, true);
				// Restores the shared mail settings whatever the outcome.
				Global.MailServer = strServer;
				Global.MailPort = nPort;
				Global.EnableSsl = bSsl;
				Global.MailUser = strUser;
				Global.ServerPassword = strPwd;
				Global.MailFrom = strFrom;
				Global.MailTo = strTo;
				Global.MailCc = strCc;
			}
		}
	}
}
