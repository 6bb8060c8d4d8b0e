/*
 * Keeps the form's text boxes and the shared m_Calc calculator in step, and runs an in-app update
 * check. TextChanged handlers validate a box, store its parsed value in an m_Calc field and
 * refresh derived displays. Leave handlers rewrite a box's text through GetValueOrZero with that
 * box's TextChanged handler detached, so the rewrite is not treated as an edit. Radio buttons and
 * the yeast preset combo switch Global.TypeCalcul and m_Calc flags, then refill the affected boxes
 * from m_Calc getters. The update menu item downloads a version file and compares it with
 * Global.Version; if they differ, it downloads a helper program and its config, starts the helper
 * and exits.
 */
using System;
using System.IO;
using System.Drawing;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using System.Text;

using System.Diagnostics;

namespace VelsaRix
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Refills the yeast, salt and fat gram/percent box pairs from m_Calc. All six TextChanged
		/// handlers are detached first so these programmatic writes do not run the user-edit
		/// handlers. They are reattached once every box holds its new value.
		/// </summary>
		private void UpdateConversioni()
		{
			txtLievFarinAcquaPercent.TextChanged -= new System.EventHandler(this.OnTxtLievFarinAcquaPercentTextChanged);
			txtLievFarinAcquaGram.TextChanged -= new System.EventHandler(this.OnTxtLievFarinAcquaGramTextChanged);
			txtSaleFarinaPercent.TextChanged -= new System.EventHandler(this.OnTxtSaleFarinaPercentTextChanged);
			txtSaleFarinaGram.TextChanged -= new System.EventHandler(this.OnTxtSaleFarinaGramTextChanged);
			txtGrassiFarinaPercent.TextChanged -= new System.EventHandler(this.OnTxtGrassiFarinaPercentTextChanged);
			txtGrassiFarinaGram.TextChanged -= new System.EventHandler(this.OnTxtGrassiFarinaGramTextChanged);

			// Yeast is shown relative to flour in Farina mode and relative to water otherwise.
			// Salt and fat below are filled the same way in both modes.
			if (Global.TypeCalcul == Global.eTypeCalcul.Farina)
			{
			  txtLievFarinAcquaGram.Text = m_Calc.GetLievitoFarinaGrammi().ToString();
			  txtLievFarinAcquaPercent.Text = m_Calc.GetLievitoFarinaPercent().ToString();
			}
			else
			{
			  txtLievFarinAcquaGram.Text = m_Calc.GetLievitoAcquaGrammi().ToString();
			  txtLievFarinAcquaPercent.Text = m_Calc.GetLievitoAcquaPercent().ToString();
			}
			txtSaleFarinaGram.Text = m_Calc.GetSaleFarinaGrammi().ToString();
			txtSaleFarinaPercent.Text = m_Calc.GetSaleFarinaPercent().ToString();

			txtGrassiFarinaGram.Text = m_Calc.GetGrassiFarinaGrammi().ToString();
			txtGrassiFarinaPercent.Text = m_Calc.GetGrassiFarinaPercent().ToString();

			txtLievFarinAcquaPercent.TextChanged += new System.EventHandler(this.OnTxtLievFarinAcquaPercentTextChanged);
			txtLievFarinAcquaGram.TextChanged += new System.EventHandler(this.OnTxtLievFarinAcquaGramTextChanged);
			txtSaleFarinaPercent.TextChanged += new System.EventHandler(this.OnTxtSaleFarinaPercentTextChanged);
			txtSaleFarinaGram.TextChanged += new System.EventHandler(this.OnTxtSaleFarinaGramTextChanged);
			txtGrassiFarinaPercent.TextChanged += new System.EventHandler(this.OnTxtGrassiFarinaPercentTextChanged);
			txtGrassiFarinaGram.TextChanged += new System.EventHandler(this.OnTxtGrassiFarinaGramTextChanged);
		}

		/// <summary>
		/// Index 0 selects flour-based yeast with a g/kg label; any other index selects water-based
		/// yeast with g/lit. The mode is stored in Global, so every reader of Global.TypeCalcul
		/// sees it, and the boxes are refilled at once to match.
		/// </summary>
		void OnCbLievPresetSelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (cbLievPreset.SelectedIndex == 0)
			{
			  lblUniteLievConver.Text = "g/kg";
			  Global.TypeCalcul = Global.eTypeCalcul.Farina;
			}
			else 
			{
			  lblUniteLievConver.Text = "g/lit";
			  Global.TypeCalcul = Global.eTypeCalcul.Acqua;
			}
			UpdateConversioni();
		}
		
		/// <summary>
		/// CheckedChanged fires for the button being unchecked as well as the one being checked, so
		/// work is done only when this button is checked. Preset mode hides the coefficient input
		/// and shows the bypass message.
		/// </summary>
		void OnRbtnPresetLievitoCheckedChanged(object sender, System.EventArgs e)
		{
			if (rbtnPresetLievito.Checked == true)
			{
				m_Calc.m_bPresetLievito = true;
				lblCoeff.Visible = false;
				txtCoefCalcolo.Visible = false;
				// Only in Farina mode is the current gram box value copied into m_dblLievKilo; in
				// water mode that field keeps its previous value.
				if (Global.TypeCalcul == Global.eTypeCalcul.Farina)
				{
				  m_Calc.m_dblLievKilo = GetValueOrZero(txtLievFarinAcquaGram, false);
				}
				txtMessageBypass.Visible = true;
				// Sets the indicator red with true, as the other two mode handlers do.
				UpdateIndicator(Global.eIndicator.Red, true);
				InvalidePdr();
			}
		}
		
		/// <summary>
		/// Coefficient mode with m_bCalculChaleur false, so UpdateCoefficient shows
		/// m_dblCoefCalcolo.
		/// </summary>
		void OnRbtnJapi1CheckedChanged(object sender, System.EventArgs e)
		{
			if (rbtnJapi1.Checked == true)
			{
				m_Calc.m_bPresetLievito = false;
		  	lblCoeff.Visible = true;
				txtCoefCalcolo.Visible = true;
				m_Calc.m_bCalculChaleur = false;
				txtMessageBypass.Visible = false;
				UpdateIndicator(Global.eIndicator.Red, true);
				UpdateCoefficient();
				InvalidePdr();
			}
		}
		
		/// <summary>
		/// Same steps as OnRbtnJapi1CheckedChanged, except that m_bCalculChaleur is set true, so
		/// UpdateCoefficient shows m_dblCoefCalcoloAT instead.
		/// </summary>
		void OnRbtnJapi2CheckedChanged(object sender, System.EventArgs e)
		{
			if (rbtnJapi2.Checked == true)
			{
				m_Calc.m_bPresetLievito = false;
		  	lblCoeff.Visible = true;
				txtCoefCalcolo.Visible = true;
				m_Calc.m_bCalculChaleur = true;
				txtMessageBypass.Visible = false;
				UpdateIndicator(Global.eIndicator.Red, true);
				UpdateCoefficient();
				InvalidePdr();
			}
		}
		
		/// <summary>
		/// Shows the coefficient that matches m_bCalculChaleur. The box's TextChanged handler stays
		/// attached here, so it runs whenever the new text differs from the old.
		/// </summary>
		void UpdateCoefficient()
		{
			if (m_Calc.m_bCalculChaleur)
			{
				txtCoefCalcolo.Text = m_Calc.m_dblCoefCalcoloAT.ToString();
			}
			else
			{
				txtCoefCalcolo.Text = m_Calc.m_dblCoefCalcolo.ToString();
			}
		}

		/// <summary>
		/// Fetches the latest version string and stops if it equals Global.Version. Otherwise it
		/// downloads RenreTor.exe and RenreTor.exe.config beside the application, asks for
		/// confirmation, starts RenreTor.exe and exits. The download helpers return true on error,
		/// so "bErr == false" means success.
		/// </summary>
		void OnItmControllaAggiornamentiClick(object sender, System.EventArgs e)
		{
		  string strLastVer =  string.Empty;
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
		  UpdateInfo(Global.RmStrings.GetString("MsgTelechargeLastver"), true, Color.Blue);
		  // The request runs synchronously on the UI thread, so the wait cursor is the only
		  // feedback while it is in progress.
		  bool bErr = GetVersionHttp(ref strLastVer);
			this.Cursor = System.Windows.Forms.Cursors.Default;
		  // After a failed download strLastVer is still empty. After a failed read it is "????".
		  UpdateInfo(strLastVer, false, Color.Blue);
		  // Blocks the UI thread for half a second between the version display and the next status
		  // message.
		  System.Threading.Thread.Sleep(500);
		  if (bErr == false)
		  {
		    // An exact string compare. Any difference, including a different version number
		    // format, is treated as an available update.
		    if (strLastVer == Global.Version)
		    {
		      UpdateInfo(Global.RmStrings.GetString("MsgVelsaRixEstaJour"), true, Color.Blue);
		      return;
		    }
		  }
		  else
		  {
		    MessageBox.Show(Global.RmStrings.GetString("MsgErrLastverNonTrouve") + System.Environment.NewLine + Global.RmStrings.GetString("MsgErrAbandon"), "VelsaRix");
		    UpdateInfo(Global.RmStrings.GetString("MsgErrAbandon"), false, Color.Red);
		    return;
		  }
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			UpdateInfo(Global.RmStrings.GetString("MsgTelechargeRenreTor"), true, Color.Blue);
			// The config is fetched only if the executable downloaded without error. Both files go
			// into the startup folder, and File.Create replaces any existing file of the same
			// name.
			bErr = DownloadFileHttp("https://updates.example/calc/RenreTor.exe", string.Empty, "RenreTor.exe");
			if (bErr == false)
			{
				bErr = DownloadFileHttp("https://updates.example/calc/RenreTor.exe.config", string.Empty, "RenreTor.exe.config");
			}
			this.Cursor = System.Windows.Forms.Cursors.Default;
		  if (bErr == false)
		  {
		    UpdateInfo("Ok", false, Color.Blue);
				string strCaption = Global.RmStrings.GetString("TxtFermeture");
		  	string strResult = Global.RmStrings.GetString("MsgCloseVelsaRix") + System.Environment.NewLine + Global.RmStrings.GetString("MsgContinuer");
				// Answering No leaves the downloaded files in place without starting them.
				if (MessageBox.Show(strResult, strCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
				{
					return;
				}
		  	try
         	{
			     	System.Diagnostics.Process p = new System.Diagnostics.Process();
			     	// The helper is started from the startup folder, with that folder as its
			     	// working directory.
			     	p.StartInfo.FileName = System.Windows.Forms.Application.StartupPath + Path.DirectorySeparatorChar + "RenreTor.exe";
		  			p.StartInfo.WorkingDirectory = System.Windows.Forms.Application.StartupPath;
			     	// Under Mono the process is started directly rather than through the shell,
			     	// and without a window.
			     	if (Global.IsMonoRunning())
			     	{
			     		p.StartInfo.CreateNoWindow = true;
			     		p.StartInfo.UseShellExecute = false;
			     	}
				     if (p.Start()==true)
		  			{
							// OnMainFormFormClosing is detached before Application.Exit, so the
							// form closes without running that handler.
							this.FormClosing -= new FormClosingEventHandler(this.OnMainFormFormClosing);
		  				Application.Exit();
		  			}
         	}
         	catch (Exception ex)
         	{
		     		// If the start throws, the message is shown and the application keeps running.
		     		MessageBox.Show(ex.Message);
	     		}
	  		}
		  else
		  {
		    MessageBox.Show(Global.RmStrings.GetString("MsgErrAppliNonTrouve") + System.Environment.NewLine + Global.RmStrings.GetString("MsgErrAbandon"),
								"RenreTor");
		    UpdateInfo(Global.RmStrings.GetString("MsgErrAbandon"), false, Color.Red);
		  }
		}

		/// <summary>
		/// Downloads strFileSource with a GET request into the startup folder. When strSousDir is
		/// not empty, the file goes into that subfolder instead, which is created if it is missing.
		/// On any exception it shows the URL and message and returns true; a file already created
		/// may be left partly written. The finally block closes the file, response stream and
		/// response, each only if it was opened, so all three are released even when a later step
		/// threw.
		/// </summary>
		private bool DownloadFileHttp(string strFileSource, string strSousDir, string strFileDest)
		{
		  FileStream fsFileOut = null;
		  FileInfo fiFile = null;
		  bool bErr = false;
		  HttpWebRequest httpWebRequest;
		  HttpWebResponse httpWebResponse = null;
		  Stream responseStream = null;
		  try
		  {
		    httpWebRequest = (HttpWebRequest)HttpWebRequest.Create(strFileSource);
		    // Follows at most four redirects. MaximumResponseHeadersLength counts kilobytes, so
		    // response headers are capped at 4 KB. KeepAlive false closes the connection after
		    // this response.
		    httpWebRequest.MaximumAutomaticRedirections = 4;
		    httpWebRequest.MaximumResponseHeadersLength = 4;
		    httpWebRequest.KeepAlive = false;
		    // With Global.NoProxy true the connection is direct. Otherwise it uses the system
		    // proxy with the current user's default credentials.
		    if (Global.NoProxy == true)
		    {
		      httpWebRequest.Proxy = null;
		    }
		    else
		    {
		      // Defined the way to connect
		      httpWebRequest.Proxy = WebRequest.GetSystemWebProxy();
		      httpWebRequest.Proxy.Credentials = CredentialCache.DefaultCredentials;
		    }
		    httpWebRequest.Method = "GET";
		    httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
		    responseStream = httpWebResponse.GetResponseStream();

		    // Copies in 1024-byte chunks. Read returns 0 only at end of stream and can return
		    // fewer bytes than the buffer holds, so only bytesRead bytes are written each pass.
		    int bufferSize = 1024;
		    byte[] buffer = new byte[bufferSize];
		    int bytesRead = 0;

		    if (strSousDir == String.Empty)
		    {
		      // For example, an empty strSousDir with strFileDest "lastver.txt" gives StartupPath
		      // + separator + "lastver.txt". A strSousDir of "x" puts the same file under
		      // StartupPath/x.
		      fiFile = new FileInfo(System.Windows.Forms.Application.StartupPath + Path.DirectorySeparatorChar + strFileDest);
		    }
		    else
		    {
		      if (!Directory.Exists(System.Windows.Forms.Application.StartupPath + Path.DirectorySeparatorChar + strSousDir))
		      {
		        Directory.CreateDirectory(System.Windows.Forms.Application.StartupPath + Path.DirectorySeparatorChar + strSousDir);
		      }
		      fiFile = new FileInfo(System.Windows.Forms.Application.StartupPath + Path.DirectorySeparatorChar + strSousDir + Path.DirectorySeparatorChar + strFileDest);
		    }
		    // read the response from the internet and write it to the file
		    fsFileOut = File.Create(fiFile.FullName, buffer.Length, FileOptions.WriteThrough);
		    while ((bytesRead = responseStream.Read(buffer, 0, bufferSize)) != 0)
		    {
		      fsFileOut.Write(buffer, 0, bytesRead);
		    }
		    // The file was opened with WriteThrough. Flush pushes the last buffered bytes before
		    // the finally block closes the stream.
		    fsFileOut.Flush();
		  }
		  catch(Exception ex)
		  {
		    MessageBox.Show(strFileSource + System.Environment.NewLine + ex.Message, "Download");
		    bErr = true;
		  }
		  finally
		  {
		  	// when you are done make sure you close the streams
		  	if (fsFileOut != null)
		    {
		      fsFileOut.Close();
		    }
		    if (responseStream != null)
		    {
		      responseStream.Close();
		    }
		    if (httpWebResponse != null)
		    {
		      httpWebResponse.Close();
		    }
		  }
		  return (bErr);
		}

		/// <summary>
		/// Downloads the version file into the startup folder through DownloadFileHttp, then reads
		/// its first line into strLastVer; returns true on error. If the download fails, strLastVer
		/// is left unchanged. If opening or reading throws, the message is shown and strLastVer
		/// becomes "????". An empty file makes ReadLine return null.
		/// </summary>
		private bool GetVersionHttp(ref string strLastVer)
		{
		  bool bErr = false;
		  FileStream inStream = null;
		  StreamReader reader = null;
		  try
		  {
		    bErr = DownloadFileHttp("https://updates.example/calc/lastver.txt", string.Empty, "lastver.txt");
		    if (bErr == false)
		    {
		      inStream = new FileStream(System.Windows.Forms.Application.StartupPath + Path.DirectorySeparatorChar + "lastver.txt", FileMode.Open, FileAccess.Read);
		      // BOM detection is on, so a leading byte-order mark is not included in the version
		      // string that is compared with Global.Version.
		      reader = new StreamReader(inStream, Encoding.UTF8, true);
		      strLastVer = reader.ReadLine();
		    }
		  }
		  catch(Exception ex)
		  {
		    MessageBox.Show(ex.Message);
		    strLastVer = "????";
		    bErr = true;
		  }
		  finally
		  {
		    // when you are done make sure you close the streams
		    if (reader != null)
		    {
		      // Closing the StreamReader also closes the underlying inStream.
		      reader.Close();
		    }
		  }
		  return (bErr);
		}

		/// <summary>
		/// Runs CheckValeurs with this box's own TextChanged handler detached, so any text change
		/// made during the check does not re-enter the handler. If the check fails, m_Calc keeps
		/// its previous calcium value for water 1. Otherwise the parsed value is stored and the mix
		/// display is recomputed.
		/// </summary>
		void OnTxtAcqua1_CaTextChanged(object sender, System.EventArgs e)
		{
			txtAcqua1_Ca.TextChanged -= new System.EventHandler(this.OnTxtAcqua1_CaTextChanged);
			bool bOk = CheckValeurs(sender, true);
			txtAcqua1_Ca.TextChanged += new System.EventHandler(this.OnTxtAcqua1_CaTextChanged);
			if (bOk == false)
			{
			  return;
			}
			m_Calc.m_dblAcqua1Ca = GetValueOrZero(sender, false);
      UpdatefMixAcque();
		}

		/// <summary>
		/// Same pattern as OnTxtAcqua1_CaTextChanged, for the magnesium value of water 1.
		/// </summary>
		void OnTxtAcqua1_MgTextChanged(object sender, System.EventArgs e)
		{
			txtAcqua1_Mg.TextChanged -= new System.EventHandler(this.OnTxtAcqua1_MgTextChanged);
			bool bOk = CheckValeurs(sender, true);
			txtAcqua1_Mg.TextChanged += new System.EventHandler(this.OnTxtAcqua1_MgTextChanged);
			if (bOk == false)
			{
			  return;
			}
			m_Calc.m_dblAcqua1Mg = GetValueOrZero(sender, false);
      UpdatefMixAcque();
		}

		/// <summary>
		/// Same pattern, for the calcium value of water 2.
		/// </summary>
		void OnTxtAcqua2_CaTextChanged(object sender, System.EventArgs e)
		{
			txtAcqua2_Ca.TextChanged -= new System.EventHandler(this.OnTxtAcqua2_CaTextChanged);
			bool bOk = CheckValeurs(sender, true);
			txtAcqua2_Ca.TextChanged += new System.EventHandler(this.OnTxtAcqua2_CaTextChanged);
			if (bOk == false)
			{
			  return;
			}
			m_Calc.m_dblAcqua2Ca = GetValueOrZero(sender, false);
      UpdatefMixAcque();
		}

		/// <summary>
		/// Same pattern, for the magnesium value of water 2.
		/// </summary>
		void OnTxtAcqua2_MgTextChanged(object sender, System.EventArgs e)
		{
			txtAcqua2_Mg.TextChanged -= new System.EventHandler(this.OnTxtAcqua2_MgTextChanged);
			bool bOk = CheckValeurs(sender, true);
			txtAcqua2_Mg.TextChanged += new System.EventHandler(this.OnTxtAcqua2_MgTextChanged);
			if (bOk == false)
			{
			  return;
			}
			m_Calc.m_dblAcqua2Mg = GetValueOrZero(sender, false);
      UpdatefMixAcque();
		}
		
		void OnNudAcqua2ValueChanged(object sender, System.EventArgs e)
		{
			// Convert.ToInt16 on a decimal rounds to the nearest whole number, with halves going
			// to the even neighbour. For example, 12.5 is stored as 12 and 13.5 as 14.
			m_Calc.m_dblAcqua2Pc = Convert.ToInt16(nudAcqua2.Value);
      UpdateMixAcque();
		}

		/// <summary>
		/// Asks m_Calc for each water's value; the ref argument receives that water's weight. Water
		/// 1's return value drives nudAcqua1, and water 2's is discarded. Setting nudAcqua1.Value
		/// throws ArgumentOutOfRangeException if the value lies outside the control's Minimum to
		/// Maximum range. Returns true whenever it completes.
		/// </summary>
		private bool UpdateMixAcque()
		{
		  double dblPesoAcqua1, dblPesoAcqua2;
		  dblPesoAcqua1 = dblPesoAcqua2 = 0.0;
			nudAcqua1.Value = Convert.ToDecimal(m_Calc.GetMixAcqueValue(Global.eAcqua.Acqua1, ref dblPesoAcqua1));
			m_Calc.GetMixAcqueValue(Global.eAcqua.Acqua2, ref dblPesoAcqua2);
		  txtAcqua1_peso.Text = dblPesoAcqua1.ToString();
		  txtAcqua2_peso.Text = dblPesoAcqua2.ToString();
      UpdatefMixAcque();
			UpdateIndicator(Global.eIndicator.Red, true);
		  return (true);
		}

		/// <summary>
		/// Clears txtInfo, then recomputes the mix value only if all four Ca and Mg values lie in
		/// 0..1000 inclusive. Otherwise it shows an error and txtfMixAcque keeps its old text. For
		/// example, 1000 passes and 1000.5 fails.
		/// </summary>
		private void UpdatefMixAcque()
		{
		  txtInfo.Clear();
		  if (m_Calc.m_dblAcqua1Ca < 0.0 || m_Calc.m_dblAcqua1Ca > 1000.0 ||
		      m_Calc.m_dblAcqua2Ca < 0.0 || m_Calc.m_dblAcqua2Ca > 1000.0 ||
		      m_Calc.m_dblAcqua1Mg < 0.0 || m_Calc.m_dblAcqua1Mg > 1000.0 ||
		      m_Calc.m_dblAcqua2Mg < 0.0 || m_Calc.m_dblAcqua2Mg > 1000.0)
		  {
		    UpdateInfo(Global.RmStrings.GetString("MsgErrCaMgValori"), true, Color.Red);
		    return;
		  }
		  txtfMixAcque.Text = m_Calc.GetfMixAcque().ToString();
		}

		/// <summary>
		/// Every Leave handler below follows the same pattern. On losing focus, the text is
		/// replaced by GetValueOrZero(sender, true).ToString(). The matching TextChanged handler is
		/// detached during the write, so the rewrite does not count as a user edit.
		/// </summary>
		private void OnTxtNumeroPanielliLeave(object sender, System.EventArgs e)
		{
			txtNumeroPanielli.TextChanged -= new System.EventHandler(this.OnTxtNumeroPanielliTextChanged);
			txtNumeroPanielli.Text = GetValueOrZero(sender, true).ToString();
			txtNumeroPanielli.TextChanged += new System.EventHandler(this.OnTxtNumeroPanielliTextChanged);
		}

		private void OnTxtPesoPanielloLeave(object sender, System.EventArgs e)
		{
			txtPesoPaniello.TextChanged -= new System.EventHandler(this.OnTxtPesoPanielloTextChanged);
			txtPesoPaniello.Text = GetValueOrZero(sender, true).ToString();
			txtPesoPaniello.TextChanged += new System.EventHandler(this.OnTxtPesoPanielloTextChanged);
		}

		void OnTxtIdroLeave(object sender, System.EventArgs e)
		{
			txtIdro.TextChanged -= new System.EventHandler(this.OnTxtIdroTextChanged);
			txtIdro.Text = GetValueOrZero(sender, true).ToString();
			txtIdro.TextChanged += new System.EventHandler(this.OnTxtIdroTextChanged);
		}

		void OnTxtSaleLitroLeave(object sender, System.EventArgs e)
		{
			txtSaleLitro.TextChanged -= new System.EventHandler(this.OnTxtSaleLitroTextChanged);
			txtSaleLitro.Text = GetValueOrZero(sender, true).ToString();
			txtSaleLitro.TextChanged += new System.EventHandler(this.OnTxtSaleLitroTextChanged);
		}

		void OnTxtGrassiLitroLeave(object sender, System.EventArgs e)
		{
			txtGrassiLitro.TextChanged -= new System.EventHandler(this.OnTxtGrassiLitroTextChanged);
			txtGrassiLitro.Text = GetValueOrZero(sender, true).ToString();
			txtGrassiLitro.TextChanged += new System.EventHandler(this.OnTxtGrassiLitroTextChanged);
		}

		void OnTxtFarinaLeave(object sender, System.EventArgs e)
		{
			txtFarina.TextChanged -= new System.EventHandler(this.OnTxtFarinaTextChanged);
			txtFarina.Text = GetValueOrZero(sender, true).ToString();
			txtFarina.TextChanged += new System.EventHandler(this.OnTxtFarinaTextChanged);
		}

		void OnTxtAcquaLeave(object sender, System.EventArgs e)
		{
			txtAcqua.TextChanged -= new System.EventHandler(this.OnTxtAcquaTextChanged);
			txtAcqua.Text = GetValueOrZero(sender, true).ToString();
			txtAcqua.TextChanged += new System.EventHandler(this.OnTxtAcquaTextChanged);
		}

		void OnTxtSaleLeave(object sender, System.EventArgs e)
		{
			txtSale.TextChanged -= new System.EventHandler(this.OnTxtSaleTextChanged);
			txtSale.Text = GetValueOrZero(sender, true).ToString();
			txtSale.TextChanged += new System.EventHandler(this.OnTxtSaleTextChanged);
		}

		void OnTxtGrassiLeave(object sender, System.EventArgs e)
		{
			txtGrassi.TextChanged -= new System.EventHandler(this.OnTxtGrassiTextChanged);
			txtGrassi.Text = GetValueOrZero(sender, true).ToString();
			txtGrassi.TextChanged += new System.EventHandler(this.OnTxtGrassiTextChanged);
		}

		void OnTxtImpastamentoLeave(object sender, System.EventArgs e)
		{
			txtImpastamento.TextChanged -= new System.EventHandler(this.OnTxtImpastamentoTextChanged);
			txtImpastamento.Text = GetValueOrZero(sender, true).ToString();
			txtImpastamento.TextChanged += new System.EventHandler(this.OnTxtImpastamentoTextChanged);
		}

		void OnTxtPuntataOreLeave(object sender, System.EventArgs e)
		{
			txtPuntataOre.TextChanged -= new System.EventHandler(this.OnTxtPuntataOreTextChanged);
			txtPuntataOre.Text = GetValueOrZero(sender, true).ToString();
			txtPuntataOre.TextChanged += new System.EventHandler(this.OnTxtPuntataOreTextChanged);
		}

		void OnTxtApprettoOreLeave(object sender, System.EventArgs e)
		{
			txtApprettoOre.TextChanged -= new System.EventHandler(this.OnTxtApprettoOreTextChanged);
			txtApprettoOre.Text = GetValueOrZero(sender, true).ToString();
			txtApprettoOre.TextChanged += new System.EventHandler(this.OnTxtApprettoOreTextChanged);
		}

		void OnTxtFrigoOreLeave(object sender, System.EventArgs e)
		{
			txtFrigoOre.TextChanged -= new System.EventHandler(this.OnTxtFrigoOreTextChanged);
			txtFrigoOre.Text = GetValueOrZero(sender, true).ToString();
			txtFrigoOre.TextChanged += new System.EventHandler(this.OnTxtFrigoOreTextChanged);
		}

		void OnTxtTemperaturaLeave(object sender, System.EventArgs e)
		{
			txtTemperatura.TextChanged -= new System.EventHandler(this.OnTxtTemperaturaTextChanged);
			txtTemperatura.Text = GetValueOrZero(sender, true).ToString();
			txtTemperatura.TextChanged += new System.EventHandler(this.OnTxtTemperaturaTextChanged);
		}

		private void OnTxtCoefCalcoloLeave(object sender, System.EventArgs e)
		{
			txtCoefCalcolo.TextChanged -= new System.EventHandler(this.OnTxtCoefCalcoloTextChanged);
			txtCoefCalcolo.Text = GetValueOrZero(sender, true).ToString();
			txtCoefCalcolo.TextChanged += new System.EventHandler(this.OnTxtCoefCalcoloTextChanged);
		}

		private void OnTxtFarina1_wLeave(object sender, System.EventArgs e)
		{
			txtFarina1_w.TextChanged -= new System.EventHandler(this.OnTxtFarina1_wTextChanged);
			txtFarina1_w.Text = GetValueOrZero(sender, true).ToString();
			txtFarina1_w.TextChanged += new System.EventHandler(this.OnTxtFarina1_wTextChanged);
		}

		private void OnTxtFarina2_wLeave(object sender, System.EventArgs e)
		{
			txtFarina2_w.TextChanged -= new System.EventHandler(this.OnTxtFarina2_wTextChanged);
			txtFarina2_w.Text = GetValueOrZero(sender, true).ToString();
			txtFarina2_w.TextChanged += new System.EventHandler(this.OnTxtFarina2_wTextChanged);
		}

		private void OnTxtFarina3_wLeave(object sender, System.EventArgs e)
		{
			txtFarina3_w.TextChanged -= new System.EventHandler(this.OnTxtFarina3_wTextChanged);
			txtFarina3_w.Text = GetValueOrZero(sender, true).ToString();
			txtFarina3_w.TextChanged += new System.EventHandler(this.OnTxtFarina3_wTextChanged);
		}

		/// <summary>
		/// The Acqua Leave handlers detach the same handlers their TextChanged edits use. Rewriting
		/// the text therefore skips CheckValeurs and the m_Calc update, and m_Calc keeps the value
		/// stored while the user was typing.
		/// </summary>
		private void OnTxtAcqua1_CaLeave(object sender, System.EventArgs e)
		{
			txtAcqua1_Ca.TextChanged -= new System.EventHandler(this.OnTxtAcqua1_CaTextChanged);
			txtAcqua1_Ca.Text = GetValueOrZero(sender, true).ToString();
			txtAcqua1_Ca.TextChanged += new System.EventHandler(this.OnTxtAcqua1_CaTextChanged);
		}

		private void OnTxtAcqua1_MgLeave(object sender, System.EventArgs e)
		{
			txtAcqua1_Mg.TextChanged -= new System.EventHandler(this.OnTxtAcqua1_MgTextChanged);
			txtAcqua1_Mg.Text = GetValueOrZero(sender, true).ToString();
			txtAcqua1_Mg.TextChanged += new System.EventHandler(this.OnTxtAcqua1_MgTextChanged);
		}

		private void OnTxtAcqua2_CaLeave(object sender, System.EventArgs e)
		{
			txtAcqua2_Ca.TextChanged -= new System.EventHandler(this.OnTxtAcqua2_CaTextChanged);
			txtAcqua2_Ca.Text = GetValueOrZero(sender, true).ToString();
			txtAcqua2_Ca.TextChanged += new System.EventHandler(this.OnTxtAcqua2_CaTextChanged);
		}

		private void OnTxtAcqua2_MgLeave(object sender, System.EventArgs e)
		{
			txtAcqua2_Mg.TextChanged -= new System.EventHandler(this.OnTxtAcqua2_MgTextChanged);
			txtAcqua2_Mg.Text = GetValueOrZero(sender, true).ToString();
			txtAcqua2_Mg.TextChanged += new System.EventHandler(this.OnTxtAcqua2_MgTextChanged);
		}

		void OnTxtTempPuntataLeave(object sender, System.EventArgs e)
		{
			txtTempPuntata.TextChanged -= new System.EventHandler(this.OnTxtTempPuntataTextChanged);
			txtTempPuntata.Text = GetValueOrZero(sender, true).ToString();
			txtTempPuntata.TextChanged += new System.EventHandler(this.OnTxtTempPuntataTextChanged);
		}

		void OnTxtTempApprettoLeave(object sender, System.EventArgs e)
		{
			txtTempAppretto.TextChanged -= new System.EventHandler(this.OnTxtTempApprettoTextChanged);
			txtTempAppretto.Text = GetValueOrZero(sender, true).ToString();
			txtTempAppretto.TextChanged += new System.EventHandler(this.OnTxtTempApprettoTextChanged);
		}

		void OnTxtWFarinaLeave(object sender, System.EventArgs e)
		{
			txtWFarina.TextChanged -= new System.EventHandler(this.OnTxtWFarinaTextChanged);
			txtWFarina.Text = GetValueOrZero(sender, true).ToString();
			txtWFarina.TextChanged += new System.EventHandler(this.OnTxtWFarinaTextChanged);
		}

		void OnTxtProtFarinaLeave(object sender, System.EventArgs e)
		{
			txtProtFarina.TextChanged -= new System.EventHandler(this.OnTxtProtFarinaTextChanged);
			txtProtFarina.Text = GetValueOrZero(sender, true).ToString();
			txtProtFarina.TextChanged += new System.EventHandler(this.OnTxtProtFarinaTextChanged);
		}

		/// <summary>
		/// The percent and gram Leave handlers skip their TextChanged handlers during the rewrite.
		/// Whatever those handlers do on edits is therefore not repeated for the rewritten text.
		/// </summary>
		void OnTxtLievFarinAcquaPercentLeave(object sender, System.EventArgs e)
		{
			txtLievFarinAcquaPercent.TextChanged -= new System.EventHandler(this.OnTxtLievFarinAcquaPercentTextChanged);
			txtLievFarinAcquaPercent.Text = GetValueOrZero(sender, true).ToString();
			txtLievFarinAcquaPercent.TextChanged += new System.EventHandler(this.OnTxtLievFarinAcquaPercentTextChanged);
		}

		void OnTxtLievFarinAcquaGramLeave(object sender, System.EventArgs e)
		{
			txtLievFarinAcquaGram.TextChanged -= new System.EventHandler(this.OnTxtLievFarinAcquaGramTextChanged);
			txtLievFarinAcquaGram.Text = GetValueOrZero(sender, true).ToString();
			txtLievFarinAcquaGram.TextChanged += new System.EventHandler(this.OnTxtLievFarinAcquaGramTextChanged);
		}

		void OnTxtSaleFarinaPercentLeave(object sender, System.EventArgs e)
		{
			txtSaleFarinaPercent.TextChanged -= new System.EventHandler(this.OnTxtSaleFarinaPercentTextChanged);
			txtSaleFarinaPercent.Text = GetValueOrZero(sender, true).ToString();
			txtSaleFarinaPercent.TextChanged += new System.EventHandler(this.OnTxtSaleFarinaPercentTextChanged);
		}

		void OnTxtSaleFarinaGramLeave(object sender, System.EventArgs e)
		{
			txtSaleFarinaGram.TextChanged -= new System.EventHandler(this.OnTxtSaleFarinaGramTextChanged);
			txtSaleFarinaGram.Text = GetValueOrZero(sender, true).ToString();
			txtSaleFarinaGram.TextChanged += new System.EventHandler(this.OnTxtSaleFarinaGramTextChanged);
		}

		void OnTxtGrassiFarinaPercentLeave(object sender, System.EventArgs e)
		{
			txtGrassiFarinaPercent.TextChanged -= new System.EventHandler(this.OnTxtGrassiFarinaPercentTextChanged);
			txtGrassiFarinaPercent.Text = GetValueOrZero(sender, true).ToString();
			txtGrassiFarinaPercent.TextChanged += new System.EventHandler(this.OnTxtGrassiFarinaPercentTextChanged);
		}

		void OnTxtGrassiFarinaGramLeave(object sender, System.EventArgs e)
		{
			txtGrassiFarinaGram.TextChanged -= new System.EventHandler(this.OnTxtGrassiFarinaGramTextChanged);
			txtGrassiFarinaGram.Text = GetValueOrZero(sender, true).ToString();
			txtGrassiFarinaGram.TextChanged += new System.EventHandler(this.OnTxtGrassiFarinaGramTextChanged);
		}

		/// <summary>
		/// Every value change of the numeric control recomputes the displayed values through
		/// UpdatePdr.
		/// </summary>
		void OnNudPdrValueChanged(object sender, System.EventArgs e)
		{
			UpdatePdr();
		}

		/// <summary>
		/// CheckedChanged fires on both the newly checked and the unchecked button. Only the
		/// checked one stores its mode, but both call UpdatePdr, so one switch refreshes twice.
		/// </summary>
		void OnRbtnPdrCalcImpasTotCheckedChanged(object sender, System.EventArgs e)
		{
		    if (rbtnPdrCalcImpasTot.Checked == true)
		    {
				// The enum is stored in m_nPdrCalc as its Int16 value.
				m_Calc.m_nPdrCalc = Convert.ToInt16(Global.eCalcoloPdr.ImpastoTotale);
				InvalidePdr();
			}
			UpdatePdr();
		}

		void OnRbtnPdrCalcFarinaSolaCheckedChanged(object sender, System.EventArgs e)
		{
		    if (rbtnPdrCalcFarinaSola.Checked == true)
		    {
				m_Calc.m_nPdrCalc = Convert.ToInt16(Global.eCalcoloPdr.FarinaSola);
				InvalidePdr();
			}
			UpdatePdr();
		}
		
		/// <summary>
		/// Calls UpdateData(false) before m_Calc is read, so the two reads see whatever it sets. It
		/// then shows the grams and m_dblPdrPcMax and sets the indicator red, passing false where
		/// the mode handlers pass true.
		/// </summary>
		void UpdatePdr()
		{
			UpdateData(false);
			txtPdr_Peso.Text = m_Calc.GetPdrGrammi().ToString();
			txtPdr_PcMax.Text = m_Calc.m_dblPdrPcMax.ToString();
			UpdateIndicator(Global.eIndicator.Red, false);
		}
		
		void InvalidePdr()
		{		  
			if (Global.ActionBouton == Global.eActionBouton.Aprire)
			{
				return;
			}
		}
		
		/// <summary>
		/// Copies the current font name and size of the form, dgvResult, rbtnQuantita1 and
		/// menuStrip1 into Global's default-font fields. The values are whatever fonts those
		/// controls have at call time, so a call after a font change records the changed fonts.
		/// </summary>
		void GetDefautFontNameSize()
		{
		  Global.DefFontNameControl = this.Font.Name;
		  Global.DefFontSizeControl = this.Font.Size;
		  Global.DefFontNameTxtRes = dgvResult.Font.Name;
		  Global.DefFontSizeTxtRes = dgvResult.Font.Size;
		  Global.DefFontNameRbtn = rbtnQuantita1.Font.Name;
		  Global.DefFontSizeRbtn = rbtnQuantita1.Font.Size;
		  Global.DefFontNameMenu = menuStrip1.Font.Name;
		  Global.DefFontSizeMenu = menuStrip1.Font.Size;
		}
	}
}
