/*
 * Renders the rows of m_dtblResult into plain text or a standalone HTML page, and sends that page
 * over SMTP using the mail settings in Global. Both renderers read the row kind through
 * GetTypeLigne, so a row without a Type counts as normal. EnvoyerMessage reports validation and
 * sending failures through strErr and returns false instead of throwing.
 */
using System;
using System.Data;
using System.Net;
using System.Net.Mail;
using System.Text;

namespace VelsaRix
{
	/// <summary>
	/// Sorties des resultats : texte, HTML, e-mail
	/// </summary>
	public partial class Calc
	{
		public void GenererExportTexte(ref string strTexte)
		{
			StringBuilder sb = new StringBuilder();
			// The width is the longest label among non-title rows that have a value, so all values
			// line up in one column.
			int nLargeur = 0;
			// Colonne des valeurs alignee sur les libelles qui en ont une
			foreach (DataRow row in this.m_dtblResult.Rows)
			{
				if (GetTypeLigne(row) != Global.eTypeLigne.Titre && Convert.ToString(row["Valeur"]) != string.Empty)
					nLargeur = Math.Max(nLargeur, Convert.ToString(row["Libelle"]).Length);
			}
			// The recipe name, if there is one, is underlined with "=" of the same length.
			if (!string.IsNullOrEmpty(this.m_strNomeRicetta))
				sb.AppendLine(this.m_strNomeRicetta).AppendLine(new string('=', this.m_strNomeRicetta.Length));
			foreach (DataRow row in this.m_dtblResult.Rows)
			{
				string strLibelle = Convert.ToString(row["Libelle"]);
				string strValeur = Convert.ToString(row["Valeur"]);
				// Titles get a blank line before them, except at the very start. Each title is
				// underlined with "-" matching the joined label and value.
				if (GetTypeLigne(row) == Global.eTypeLigne.Titre)
				{
					if (sb.Length > 0)
						sb.AppendLine();
					string strTitre = (strLibelle + " " + strValeur).Trim();
					sb.AppendLine(strTitre).AppendLine(new string('-', strTitre.Length));
				}
				else
				{
					// Labels are padded to the width and followed by two spaces. With width 8,
					// "Farina" and "459 g" give "Farina    459 g". Trailing spaces left by empty
					// values are trimmed.
					sb.AppendLine((strLibelle.PadRight(nLargeur) + "  " + strValeur).TrimEnd());
				}
			}
			strTexte = sb.ToString();
		}

		public void GenererHtmlResult(ref string strHtml)
		{
			StringBuilder sb = new StringBuilder();
			// The recipe name is HTML-encoded once and used in both the title and the heading;
			// null becomes empty.
			string strNome = WebUtility.HtmlEncode(this.m_strNomeRicetta ?? string.Empty);
			sb.AppendLine("<!DOCTYPE html>");
			sb.AppendLine("<html><head><meta charset=\"utf-8\"><title>VelsaRix " + strNome + "</title></head>");
			sb.AppendLine("<body style=\"font-family:Arial,sans-serif\">");
			if (strNome != string.Empty)
				sb.AppendLine("<h2>" + strNome + "</h2>");
			sb.AppendLine("<table cellpadding=\"4\" cellspacing=\"0\" style=\"border-collapse:collapse;border:1px solid #999\">");
			foreach (DataRow row in this.m_dtblResult.Rows)
			{
				// Memes couleurs que la grille des resultats
				string strStyle;
				switch (GetTypeLigne(row))
				{
					case Global.eTypeLigne.Titre:
						strStyle = " style=\"background-color:#F4A460;font-weight:bold\"";
						break;
					case Global.eTypeLigne.PreImpasto:
						strStyle = " style=\"background-color:#FAFAD2\"";
						break;
					case Global.eTypeLigne.EnTete:
						strStyle = " style=\"background-color:#D3D3D3\"";
						break;
					default:
						strStyle = string.Empty;
						break;
				}
				// LibHtml est la ligne complete en HTML (libelle en gras : valeur)
				string strLigne = Convert.ToString(row["LibHtml"]);
				// Rows without LibHtml are rebuilt the same way AggiungiRiga builds that column.
				if (strLigne == string.Empty)
				{
					string strValeur = Convert.ToString(row["Valeur"]);
					strLigne = "<b>" + WebUtility.HtmlEncode(Convert.ToString(row["Libelle"])) + "</b>"
						+ ((strValeur == string.Empty) ? string.Empty : ": " + WebUtility.HtmlEncode(strValeur));
				}
				sb.AppendLine("<tr" + strStyle + "><td style=\"border:1px solid #999\">" + strLigne + "</td></tr>");
			}
			sb.AppendLine("</table>");
			sb.AppendLine("</body></html>");
			strHtml = sb.ToString();
		}

		public bool EnvoyerMessage(ref string strErr)
		{
			// The recipient and server are checked before any other work. These messages replace
			// strErr rather than appending to it.
			if (string.IsNullOrWhiteSpace(Global.MailTo))
			{
				strErr = Global.RmStrings.GetString("MsgErrMailDestinataire");
				return false;
			}
			if (string.IsNullOrWhiteSpace(Global.MailServer))
			{
				strErr = Global.RmStrings.GetString("MsgErrMailServer");
				return false;
			}
			string strHtml = string.Empty;
			this.GenererHtmlResult(ref strHtml);
			try
			{
				using (MailMessage msg = new MailMessage())
				using (SmtpClient smtp = new SmtpClient(Global.MailServer.Trim(), Global.MailPort))
				{
					AjouteAdresses(msg.To, Global.MailTo);
					AjouteAdresses(msg.CC, Global.MailCc);
					// The To list can parse to no address at all, for example ";;". That case is
					// reported like a missing recipient.
					if (msg.To.Count == 0)
					{
						strErr = Global.RmStrings.GetString("MsgErrMailDestinataire");
						return false;
					}
					// Sans expediteur : l'utilisateur du serveur s'il est une adresse, sinon le destinataire
					if (!string.IsNullOrWhiteSpace(Global.MailFrom))
						msg.From = new MailAddress(Global.MailFrom.Trim());
					else if (!string.IsNullOrEmpty(Global.MailUser) && Global.MailUser.Contains("@"))
						msg.From = new MailAddress(Global.MailUser.Trim());
					else
						msg.From = msg.To[0];
					msg.Subject = string.IsNullOrWhiteSpace(this.m_strNomeRicetta) ? "VelsaRix" : "VelsaRix - " + this.m_strNomeRicetta.Trim();
					msg.SubjectEncoding = Encoding.UTF8;
					msg.Body = strHtml;
					msg.BodyEncoding = Encoding.UTF8;
					msg.IsBodyHtml = true;
					smtp.DeliveryMethod = SmtpDeliveryMethod.Network;
					smtp.EnableSsl = Global.EnableSsl;
					// 30 000 ms is a 30-second limit on the send.
					smtp.Timeout = 30000;
					// Credentials are set only when a user name is configured.
					if (!string.IsNullOrEmpty(Global.MailUser))
						smtp.Credentials = new NetworkCredential(Global.MailUser, Global.ServerPassword);
					smtp.Send(msg);
				}
			}
			catch (Exception ex)
			{
				// Serveur refuse ou injoignable, adresse invalide : message, pas d'exception
				strErr = Global.RmStrings.GetString("MsgErrEnvoiMail") + ex.Message;
				// The inner message is added when it differs, to give the underlying cause.
				if (ex.InnerException != null && ex.InnerException.Message != ex.Message)
					strErr += " (" + ex.InnerException.Message + ")";
				return false;
			}
			return true;
		}

		private static void AjouteAdresses(MailAddressCollection adresses, string strListe)
		{
			if (string.IsNullOrWhiteSpace(strListe))
				return;
			// Addresses may be separated by ";" or ",". An invalid address throws from
			// MailAddress, and EnvoyerMessage catches it.
			foreach (string strAdresse in strListe.Split(new char[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries))
			{
				if (strAdresse.Trim() != string.Empty)
					adresses.Add(new MailAddress(strAdresse.Trim()));
			}
		}

		private static Global.eTypeLigne GetTypeLigne(DataRow row)
		{
			// A DBNull type counts as a normal row.
			return (row["Type"] == DBNull.Value) ? Global.eTypeLigne.Normal : (Global.eTypeLigne)Convert.ToInt16(row["Type"]);
		}
	}
}
