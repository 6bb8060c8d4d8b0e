/*
 * Handles the dough calculator's menu commands, the switch between its two quantity-entry modes,
 * the checking of its numeric text boxes and its email button. Most text-box handlers follow one
 * pattern: detach their own TextChanged handler, check the text with CheckValeurs (which also
 * turns the indicator red), reattach, and then copy the parsed value into the matching m_Calc
 * field before calling a recalculation helper. Linked boxes are written with their own handlers
 * detached, so a copy does not set off further handlers, and the m_Calc fields are set directly
 * instead. The Global members ActionBouton, ChoixQuantites, Indicator and ConfigModified are
 * shared state read and written across these handlers. The help, exit and mail actions each set
 * ActionBouton before doing their work.
 */
namespace VelsaRix
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;
    using System.Net.Sockets;
    using System.Net.NetworkInformation;

    /// <summary>
    /// Description of MainForm.
    /// </summary>
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Fills a new InfoBox with help text and shows it modally. Global.eLangue.fr selects the
        /// French text, and every other language value falls through to the Italian text, so a
        /// third language would also get Italian.
        /// </summary>
        void OnItmHelpClick(object sender, EventArgs e)
        {
            // The shared action field is set to Help before the box is built, in the same way Exit
            // and the mail button set their own action values.
            Global.ActionBouton = Global.eActionBouton.Help;
            InfoBox frmInfoBox = new InfoBox();
            // Appends to the title the InfoBox already carries instead of replacing it.
            frmInfoBox.Text += " - Help";
            // The rich text box is taken from the dialog, so all text appended below appears in
            // it. Blue calls open a topic and the black calls that follow form its body. The
            // Environment.NewLine on a topic's last body line adds an extra line break before the
            // next blue heading.
            RichTextBox txtRichInfo = frmInfoBox.TxtRichInfo;
            // French branch. It holds the same topics in the same order as the Italian branch, so
            // an edit to one topic usually needs a matching edit in the other branch.
            if (Global.Langue == Global.eLangue.fr)
            {
                txtRichInfo.AppendText("Levure:",                                                                   Color.Blue  , false);
                txtRichInfo.AppendText("Le résultat du calcul de la levure correspond par défaut à de la levure de bière fraîche.",        Color.Black , false);
                txtRichInfo.AppendText("Si vous utilisez de la levure sèche, le résultat doit être divisé par 2.5 ou 3 en fonction de votre levure.", Color.Black , false);
                txtRichInfo.AppendText("Vous pouvez définir un rapport LdbF / LdbS personnalisé dans l'onglet 'Preset et conversions', ainsi que le type de levure.", Color.Black , false);
                txtRichInfo.AppendText("L'indication 'Levure (F)' ou 'Levure (S)' apparait dans le résultat selon l'option choisie." + Environment.NewLine, Color.Black , false);
                txtRichInfo.AppendText("Pour utiliser la fonction d'envoi de mail:",                                Color.Blue  , false);
                txtRichInfo.AppendText("Configurer l'application avec les paramètres de votre serveur SMTP, comme quand on installe un client de messagerie type Outlook ou Thunderbird.", Color.Black , false);
                txtRichInfo.AppendText("Renseigner les paramètres dans l'écran de configuration (menu Options->Configuration).",  Color.Black , false);
                txtRichInfo.AppendText("Les paramètres sont prédéfinis pour Gmail, il suffit d'entrer son login + password de messagerie et de préciser le destinataire.",  Color.Black , false);
                txtRichInfo.AppendText("En cas de d'erreur liée à la sécurité Gmail, il faut autoriser les applications à se connecter à Gmail, voir:",  Color.Black , false);
                txtRichInfo.AppendText("https://support.google.com/accounts/answer/6010255?hl=fr",                  Color.Black , false);
                txtRichInfo.AppendText("(suivre l'option 2)" + Environment.NewLine,                                 Color.Black , false);

                txtRichInfo.AppendText("Conseil d'utilisation à TA pour les débutants:",                            Color.Blue  , false);
                txtRichInfo.AppendText("1 - déterminer les heures de maturation en fonction de votre farine",       Color.Black , false);
                txtRichInfo.AppendText("=> dans l'onglet 'Conseil maturation', saisissez la force (W) de votre farine ou son taux de protéines.",  Color.Black , false);
                txtRichInfo.AppendText("=> la durée mini de maturation est indiquée en bleu (ex. pour W=300, durée mini=16h)", Color.Black , false);
                txtRichInfo.AppendText("2 - répartir les heures sur les phases de pointage et d'apprêt",            Color.Black , false);
                txtRichInfo.AppendText("=> pour une TA de 19°C, privilégier un apprêt long (9-10h), pour une TA plus haute, on peut réduire l'apprêt, jusqu'à 4-5h en été." + Environment.NewLine, Color.Black , false);

                txtRichInfo.AppendText("Pour imposer la dose de levure",                                            Color.Blue  , false);
                txtRichInfo.AppendText("Par exemple, si on veut absolument 2g/lit de levure:",                      Color.Black , false);
                txtRichInfo.AppendText("=> activer l'onglet 'Preset et Conversions'",                               Color.Black , false);
                txtRichInfo.AppendText("=> choisir 'Levure/eau' dans la liste",                                     Color.Black , false);
                txtRichInfo.AppendText("=> saisir 2 pour la valeur en g/lit",                                       Color.Black , false);
                txtRichInfo.AppendText("=> cocher la case 'Preset'",                                                Color.Black , false);
                txtRichInfo.AppendText("=> calculer: le message 'Formule calcul levure bypassée' apparait et la dose de levure est calculée sur la base des 2g/lit." + Environment.NewLine, Color.Black , false);

                txtRichInfo.AppendText("Pour adapter la dureté de l'eau",                                           Color.Blue  , false);
                txtRichInfo.AppendText("Il est conseillé d'utiliser une eau moyennement dure, autour de 22°f.",     Color.Black , false);
                txtRichInfo.AppendText("Cela peut être obtenu en coupant une eau dure avec une eau douce, par exemple:",  Color.Black , false);
                txtRichInfo.AppendText("=> activer l'onglet 'Dureté de l'eau'",                                     Color.Black , false);
                txtRichInfo.AppendText("=> renseigner les teneurs en calcium (Ca) et magnésium (Mg) ainsi que le nom de chaque eau",  Color.Black , false);
                txtRichInfo.AppendText("=> ajuster le % de l'eau 2 jusqu'à ce que la dureté du mélange soit voisine de 22°f" + Environment.NewLine, Color.Black , false);

                txtRichInfo.AppendText("Calcul de la Biga 100%, TH Biga 45%, TH total 70%:",                        Color.Blue  , false);
                txtRichInfo.AppendText("=> activer l'onglet 'Autolyse, Biga et Poolish'",                           Color.Black , false);
                txtRichInfo.AppendText("=> farine pour la Biga: 100%",                                              Color.Black , false);
                txtRichInfo.AppendText("=> eau pour la Biga: 45% (par rapport à la farine de la Biga)",             Color.Black , false);
                txtRichInfo.AppendText("=> cliquer sur 'Preset Ldb', cela va fixer le taux de levure à 1% / farine de la Biga.",  Color.Black , false);
                txtRichInfo.AppendText("=> durée de maturation de la Biga: 20h (à 18°C).",                          Color.Black , false);
                txtRichInfo.AppendText("=> hydratation de la recette: 70%",                                         Color.Black , false);
                txtRichInfo.AppendText("=> pétrissage, pointage et apprêt: saisir les durées correspondantes aux phases après Biga.", Color.Black , false);
                txtRichInfo.AppendText("=> cliquer sur 'Calculer'." + Environment.NewLine,                          Color.Black , false);

                txtRichInfo.AppendText("Mise à jour automatique:",                                                  Color.Blue  , false);
                txtRichInfo.AppendText("Le menu '?->Vérifier les mises à jour' vérifie si une nouvelle version est disponible.", Color.Black , false);
                txtRichInfo.AppendText("Si oui, l'application RenreTor est téléchargée et VelsaRix est fermé.",     Color.Black , false);
                txtRichInfo.AppendText("Ensuite, RenreTor est lancé et vous permet de télécharger les mises à jour.", Color.Black , false);
                txtRichInfo.AppendText("En cas de problème, RenreTor peut être lancé seul.",                       Color.Black , false);
                txtRichInfo.AppendText("NB: tous les fichiers doivent être situés dans le même dossier.",           Color.Black , false);
            }
            else
            {
                // Italian branch, also used for any language that is not French. Its
                // automatic-update topic has one body line fewer than the French one.
                txtRichInfo.AppendText("Lievito:",                                                                  Color.Blue  , false);
                txtRichInfo.AppendText("Il risultato del calcolo di lievito corrisponde di default al lievito di birra fresco.",  Color.Black , false);
                txtRichInfo.AppendText("Se si usa lievito secco, il risultato deve essere diviso per 2.5 o 3 secondo il lievito.",  Color.Black , false);
                txtRichInfo.AppendText("Si può definire un rapporto LdbF / LdbS personalizzato nella scheda 'Preset e conversioni' e il tipo di lievito.", Color.Black , false);
                txtRichInfo.AppendText("L'indicazione 'Lievito (F)' o 'Lievito (S)' appare nel risultato a seconda dell'opzione scelta." + Environment.NewLine, Color.Black , false);

                txtRichInfo.AppendText("Per utilizzare la funzione di invio email:",                                Color.Blue  , false);
                txtRichInfo.AppendText("Configurare l'applicazione con le impostazioni per il server SMTP.",        Color.Black , false);
                txtRichInfo.AppendText("Inserire i parametri nella finestra di configurazione (Opzioni->Configurazione).",  Color.Black , false);
                txtRichInfo.AppendText("La configurazione è predefinita per Gmail, se si dispone di un account Gmail, non resta che inserire l'indirizzo di login (nome utente) e il password, e, infine, aggiungere un destinatario.",  Color.Black , false);
                txtRichInfo.AppendText("Se si incontra un problema di sicurezza con Gmail, si deve consentire alle app meno sicure di accedere al tuo account. Andare qui:", Color.Black , false);
                txtRichInfo.AppendText("https://support.google.com/accounts/answer/6010255?hl=it",                  Color.Black , false);
                txtRichInfo.AppendText("e fare quello consigliato all opzione 2." + Environment.NewLine,            Color.Black , false);

                txtRichInfo.AppendText("Consiglio all'uso a TA per i principianti",                                 Color.Blue  , false);
                txtRichInfo.AppendText("1 - determinare le ore di maturazione a seconda della farina",              Color.Black , false);
                txtRichInfo.AppendText("=> Nella scheda 'Consiglio maturazione', inserire la forza (W) della vostra farina o il suo livello di proteine.", Color.Black , false);
                txtRichInfo.AppendText("=> La durata di maturazione mini è indicata in blu (es. W=300, durata mini=16 ore)", Color.Black , false);
                txtRichInfo.AppendText("2 - allocare le ore sulle fasi di puntata ed appretto",                     Color.Black , false);
                txtRichInfo.AppendText("=> Per una TA di 19°C, favorire un appretto lungo (9-10 ore), per una maggiore TA, si può ridurre fine a 4-5 ore in estate." + Environment.NewLine, Color.Black , false);

                txtRichInfo.AppendText("Per imporre la dose di lievito",                                            Color.Blue  , false);
                txtRichInfo.AppendText("Esempio, se uno vuole assolutamente 2g/lit di lievito:",                    Color.Black , false);
                txtRichInfo.AppendText("=> attivare la scheda 'Preset e Conversioni'",                              Color.Black , false);
                txtRichInfo.AppendText("=> scegliere 'Lievito/acqua' dalla lista",                                  Color.Black , false);
                txtRichInfo.AppendText("=> digitare 2 per il valore in g/lit",                                      Color.Black , false);
                txtRichInfo.AppendText("=> selezionare la casella 'Preset'",                                        Color.Black , false);
                txtRichInfo.AppendText("=> calcolare: appare il messaggio 'Formula calcolo lievito bypassata' e la dose di lievito viene calcolata in base a 2g/lit." + Environment.NewLine, Color.Black , false);

                txtRichInfo.AppendText("Per adattare la durezza dell'acqua",                                        Color.Blue  , false);
                txtRichInfo.AppendText("L'acqua più adatta per gli impasti è quella di media durezza sui 22°f.",    Color.Black , false);
                txtRichInfo.AppendText("Si puo ottenere tagliando un'acqua forte con una dolce, per esempio:",      Color.Black , false);
                txtRichInfo.AppendText("=> attivare la scheda 'Durezza acqua'",                                     Color.Black , false);
                txtRichInfo.AppendText("=> digitare i valori di calcio (Ca) e magnesio (Mg) e il nome di ogni acqua", Color.Black , false);
                txtRichInfo.AppendText("=> regolare la % dell'acqua 2 fine a che la durezza del mix sia circa 22°f" + Environment.NewLine, Color.Black , false);

                txtRichInfo.AppendText("Calcolo della Biga 100%, idro Biga 45%, idro totale 70%:",                  Color.Blue  , false);
                txtRichInfo.AppendText("=> attivare la scheda 'Autolisi, Biga e Poolish'",                          Color.Black , false);
                txtRichInfo.AppendText("=> farina per la Biga: 100%",                                               Color.Black , false);
                txtRichInfo.AppendText("=> acqua per la Biga: 45% (rispetto alla farina della Biga)",               Color.Black , false);
                txtRichInfo.AppendText("=> fare clic su 'Preset Ldb', questo imporrerà il lievito a 1% / farina della Biga.",  Color.Black , false);
                txtRichInfo.AppendText("=> durata di maturazione della Biga: 20h (a 18°C).",                        Color.Black , false);
                txtRichInfo.AppendText("=> idratazione della ricetta: 70%",                                         Color.Black , false);
                txtRichInfo.AppendText("=> impastamente, puntata e appretto: digitare le durate corrispondenti alle fasi dopo Biga.", Color.Black , false);
                txtRichInfo.AppendText("=> fare clic su 'Calcolo'." + Environment.NewLine,                          Color.Black , false);

                txtRichInfo.AppendText("Aggiornamento automatico:",                                                 Color.Blue  , false);
                txtRichInfo.AppendText("Il menu '?->Controlla aggiornamenti' controlla se una nuova versione è disponibile.", Color.Black , false);
                txtRichInfo.AppendText("Se è così, RenreTor viene avviato e permette di scaricare gli aggiornamenti.", Color.Black , false);
                txtRichInfo.AppendText("In caso di problema, RenreTor può essere avviato solo.",                   Color.Black , false);
                txtRichInfo.AppendText("NB: tutti i file devono trovarsi nella stessa cartella.",                   Color.Black , false);
            }
            // ShowDialog blocks until the box is closed. A form shown modally is not disposed when
            // it closes, so the explicit Dispose below releases it.
            frmInfoBox.ShowDialog();
            frmInfoBox.Dispose();
        }

        /// <summary>
        /// The menu item is routed to the button handler, so the menu and the button share one code
        /// path.
        /// </summary>
        void OnItmAprireClick(object sender, EventArgs e)
        { OnBtnAprireClick(sender, e); }

        /// <summary>
        /// Same routing as the open item: saving from the menu runs exactly what the save button
        /// runs.
        /// </summary>
        void OnItmSalvareClick(object sender, EventArgs e)
        { OnBtnSalvareClick(sender, e); }

        /// <summary>
        /// Close runs only when Exit agrees. The FormClosing handler is detached first, so
        /// OnMainFormFormClosing is not called for this close.
        /// </summary>
        void OnItmEsciClick(object sender, EventArgs e)
        { if (Exit()){ this.FormClosing -= OnMainFormFormClosing; Close(); } }

        /// <summary>
        /// Returns false only when IsModified reports changes and the user declines the
        /// confirmation. In every other case it writes the local config if Global.ConfigModified is
        /// set, and then returns true.
        /// </summary>
        private bool Exit()
        {
            // Set before Confirmation is called, matching how Help and Mail record their action
            // first.
            Global.ActionBouton = Global.eActionBouton.Exit;
            if (IsModified() && !Confirmation("Exit")) { return false; }
            // Ecrire la config locale.
            if (Global.ConfigModified)
            {
                // EcrireConfigLocal reports failure through strError rather than a return value.
                // The string starts empty, and anything left in it after the call is treated as an
                // error message.
                string strError = string.Empty;
                Global.EcrireConfigLocal(ref strError);
                // A write error is shown to the user but does not block the exit: execution still
                // reaches return true.
                if (strError != string.Empty)
                { MessageBox.Show(strError); }
            }
            return true;
        }

        /// <summary>
        /// Opens the configuration dialog. After it closes, the form reloads its data and checkbox
        /// states only if the dialog left Global.ConfigModified set.
        /// </summary>
        void OnItmConfigClick(object sender, EventArgs e)
        {
            ConfigBox frmConfigBox = new ConfigBox();
            frmConfigBox.ShowD();
            // Liberee de suite : sinon le finaliseur d'une MessageBox (Mono) refait la mise en page de sa proprietaire sans police
            frmConfigBox.Dispose();
            // The flag lives in Global, so it can still be read after the dialog has been
            // disposed.
            if (Global.ConfigModified)
            {
                // UpdateData(true) runs before InitCheckboxState, so the checkbox states are set
                // up after the form's data has been refreshed from the changed config.
                UpdateData(true);
                InitCheckboxState();
            }
        }

        /// <summary>
        /// Toggles which fields are editable for the two quantity modes and records the mode in
        /// Global.ChoixQuantites. The handler fires whenever rbtnQuantita1 gains or loses its
        /// check, and the Checked test picks the mode each time.
        /// </summary>
        void OnRbtnQuantita1CheckedChanged(object sender, EventArgs e)
        {
            // Choix1: the user gives the number and weight of dough balls, hydration, and salt and
            // fats per litre. Those boxes are editable, and the flour, water, salt and fats
            // amounts are read-only.
            if (rbtnQuantita1.Checked)
            {
                txtNumeroPanielli.ReadOnly = false;
                txtPesoPaniello.ReadOnly   = false;
                txtIdro.ReadOnly           = false;
                txtSaleLitro.ReadOnly      = false;
                txtGrassiLitro.ReadOnly    = false;
                // Each ReadOnly flag in the other branch is the exact opposite of this one, so in
                // either mode one group of fields can be typed in and the other cannot.
                txtFarina.ReadOnly         = true;
                txtAcqua.ReadOnly          = true;
                txtSale.ReadOnly           = true;
                txtGrassi.ReadOnly         = true;
                Global.ChoixQuantites      = Global.eQuantites.Choix1;
                // btnApplicaPc is enabled only in Choix2.
                btnApplicaPc.Enabled       = false;
            }
            else
            {
                // Choix2 reverses the rule: the absolute amounts are typed directly, and the
                // per-ball and per-litre boxes become read-only.
                txtNumeroPanielli.ReadOnly = true;
                txtPesoPaniello.ReadOnly   = true;
                txtIdro.ReadOnly           = true;
                txtSaleLitro.ReadOnly      = true;
                txtGrassiLitro.ReadOnly    = true;
                txtFarina.ReadOnly         = false;
                txtAcqua.ReadOnly          = false;
                txtSale.ReadOnly           = false;
                txtGrassi.ReadOnly         = false;
                Global.ChoixQuantites      = Global.eQuantites.Choix2;
                btnApplicaPc.Enabled       = true;
            }

            // txtFrigoOre.BackColor serves as the normal field colour throughout this file.
            // Copying it clears any highlight left on the per-litre boxes.
            txtSaleLitro.BackColor         = txtFrigoOre.BackColor;
            txtGrassiLitro.BackColor       = txtFrigoOre.BackColor;
            // After either switch, InvalidePdr is called and the indicator is set to yellow with
            // false as its second argument, while the text handlers pass true.
            InvalidePdr();
            UpdateIndicator(Global.eIndicator.Yellow, false);
        }

        bool CheckValeurs(object sender, bool bUpdateIndicator)
        {
            try
            {
                // The cast is inside the try, so a sender that is not a TextBox also ends in
                // false. In that case the indicator is not touched, because the cast fails first.
                TextBox txt = (TextBox) sender;
                if (bUpdateIndicator) { UpdateIndicator(Global.eIndicator.Red, true); }
                // The converted value is discarded. The call matters only for whether it throws.
                Convert.ToDouble(txt.Text);
                return true;
            }
            catch (Exception) { }
            return false;
        }

        /// <summary>
        /// Parses the box's text into a double and returns 0 whenever parsing fails, so an empty
        /// box reads as 0. Unlike CheckValeurs, the cast sits outside the try, so a sender that is
        /// not a TextBox throws to the caller.
        /// </summary>
        double GetValueOrZero(object sender, bool bShowMessage = false)
        {
            double dbl = 0;
            TextBox txt = (TextBox)sender;
            try
            {
                dbl = Convert.ToDouble(txt.Text);
                // A successful parse clears txtInfo, including any message another handler had
                // just written there.
                txtInfo.Clear();
            }
            catch (Exception) 
            {
                // Empty text stays silent, so clearing a box does not raise an error. For example,
                // "12x" with bShowMessage set shows "12x: " followed by the format message in red.
                if (bShowMessage && (txt.Text != string.Empty))
                { UpdateInfo(txt.Text + ": " + Global.RmStrings.GetString("MsgErrFormatNonOk"), true, Color.Red); }
            }
            return dbl;
        }

        /// <summary>
        /// Turns the coefficient box fuchsia when its value differs from the reference coefficient,
        /// and back to the form's colour when it matches. Text that fails CheckValeurs returns
        /// early and keeps whatever colour was set before.
        /// </summary>
        void OnTxtCoefCalcoloTextChanged(object sender, EventArgs e)
        {
            bool bOk;
            double dblCoefRef;
            // The reference depends on m_Calc.m_bCalculChaleur: Global.CoeffCalcoloAT when it is
            // set, Global.CoeffCalcolo otherwise.
            if (m_Calc.m_bCalculChaleur) { dblCoefRef = Global.CoeffCalcoloAT; } else { dblCoefRef = Global.CoeffCalcolo; }
            // The handler is reattached before the early return below, so later edits are still
            // handled even after invalid text. The comparison that follows is an exact double
            // equality, so "1.10" and "1.1" both match a reference of 1.1.
            txtCoefCalcolo.TextChanged -= new EventHandler(OnTxtCoefCalcoloTextChanged);
            bOk = CheckValeurs(sender, true);
            txtCoefCalcolo.TextChanged += new EventHandler(OnTxtCoefCalcoloTextChanged);
            if (!bOk) { return; }
            // Pas utile de recalculer ici m_Calc.m_dblCoefCalcoloTemp mais utile pour coloration de la case.
            if (GetValueOrZero(sender) != dblCoefRef)
            { txtCoefCalcolo.ForeColor = Color.Fuchsia; }
            else
            { txtCoefCalcolo.ForeColor = this.ForeColor; }
        }

        /// <summary>
        /// Copies the total ball count into the first detail row and zeroes rows 2 and 3, so the
        /// detail always restarts as a single row equal to the total. Typing 6 gives rows 6, 0, 0.
        /// </summary>
        void OnTxtNumeroPanielliTextChanged(object sender, EventArgs e)
        {
            txtNumeroPanielli.TextChanged -= new EventHandler(OnTxtNumeroPanielliTextChanged);
            bool bOk = CheckValeurs(sender, true);
            // The reattach and the early return share a line, and the handler is reattached before
            // returning.
            txtNumeroPanielli.TextChanged += new EventHandler(OnTxtNumeroPanielliTextChanged);   if (!bOk) { return; }
            // Row 1's handler is detached while its text is overwritten, so its own recalculation
            // does not run. m_dblNumeroPanielli1 is set directly instead.
            txtNumeroPanielli1.TextChanged -= new EventHandler(OnTxtNumeroPanielli1TextChanged);
            txtNumeroPanielli1.Text = txtNumeroPanielli.Text;
            m_Calc.m_dblNumeroPanielli1 = GetValueOrZero(sender);
            txtNumeroPanielli1.TextChanged += new EventHandler(OnTxtNumeroPanielli1TextChanged);
            // En faisant la suite, pas besoin de faire la suite sur Txt_NumeroPanielli1_TextChanged !
            txtNumeroPanielli2.TextChanged -= new EventHandler(OnTxtNumeroPanielli2TextChanged);
            // Rows 2 and 3 have both their text and their m_Calc field reset, keeping the two in
            // step without running their handlers.
            txtNumeroPanielli2.Text = "0";
            m_Calc.m_dblNumeroPanielli2 = 0;
            txtNumeroPanielli2.TextChanged += new EventHandler(OnTxtNumeroPanielli2TextChanged);
            txtNumeroPanielli3.TextChanged -= new EventHandler(OnTxtNumeroPanielli3TextChanged);
            txtNumeroPanielli3.Text = "0";
            m_Calc.m_dblNumeroPanielli3 = 0;
            txtNumeroPanielli3.TextChanged += new EventHandler(OnTxtNumeroPanielli3TextChanged);
            // UpdateNumeroPesoPanielli is called once, after all three rows hold their new values,
            // instead of once per row.
            UpdateNumeroPesoPanielli();
            // Resets both the count and weight boxes to the normal colours, since either one may
            // have been highlighted.
            txtNumeroPanielli.ForeColor = ForeColor;// Pour l'indicateur de changement de modèle.
            txtNumeroPanielli.BackColor = txtFrigoOre.BackColor;
            txtPesoPaniello.ForeColor = ForeColor;
            txtPesoPaniello.BackColor = txtFrigoOre.BackColor;
        }

        /// <summary>
        /// Performs the same reset as the count handler, but is driven by the weight. The weight is
        /// copied to row 1, the count is copied again too, and rows 2 and 3 are zeroed.
        /// </summary>
        void OnTxtPesoPanielloTextChanged(object sender, EventArgs e)
        {
            txtPesoPaniello.TextChanged -= new EventHandler(OnTxtPesoPanielloTextChanged);
            bool bOk = CheckValeurs(sender, true);
            txtPesoPaniello.TextChanged += new EventHandler(OnTxtPesoPanielloTextChanged);   if (!bOk) { return; }
            txtPesoPaniello1.TextChanged -= new EventHandler(OnTxtPesoPaniello1TextChanged);
            txtPesoPaniello1.Text = txtPesoPaniello.Text;
            m_Calc.m_dblPesoPaniello1 = GetValueOrZero(sender);
            txtPesoPaniello1.TextChanged += new EventHandler(OnTxtPesoPaniello1TextChanged);
            txtNumeroPanielli1.TextChanged -= new EventHandler(OnTxtNumeroPanielli1TextChanged);
            txtNumeroPanielli1.Text = txtNumeroPanielli.Text;
            // Reads txtNumeroPanielli rather than the sender. If the count box holds invalid text,
            // row 1's count becomes 0 while its text is still copied as typed.
            m_Calc.m_dblNumeroPanielli1 = GetValueOrZero(txtNumeroPanielli);
            txtNumeroPanielli1.TextChanged += new EventHandler(OnTxtNumeroPanielli1TextChanged);
            //  En faisant la suite, pas besoin de faire la suite sur Txt_NumeroPanielli1_TextChanged et Txt_PesoPaniello1 !
            txtNumeroPanielli2.TextChanged -= new EventHandler(OnTxtNumeroPanielli2TextChanged);
            txtNumeroPanielli2.Text = "0";
            m_Calc.m_dblNumeroPanielli2 = 0;
            txtNumeroPanielli2.TextChanged += new EventHandler(OnTxtNumeroPanielli2TextChanged);
            txtNumeroPanielli3.TextChanged -= new EventHandler(OnTxtNumeroPanielli3TextChanged);
            txtNumeroPanielli3.Text = "0";
            m_Calc.m_dblNumeroPanielli3 = 0;
            txtNumeroPanielli3.TextChanged += new EventHandler(OnTxtNumeroPanielli3TextChanged);
            UpdateNumeroPesoPanielli();
            txtNumeroPanielli.ForeColor = ForeColor;// Pour l'indicateur de changement de modèle.
            txtNumeroPanielli.BackColor = txtFrigoOre.BackColor;
            txtPesoPaniello.ForeColor = ForeColor;
            txtPesoPaniello.BackColor = txtFrigoOre.BackColor;
        }

        /// <summary>
        /// Stores hydration in m_Calc and calls UpdateConversioni. Invalid text returns early and
        /// leaves the previous m_dblIdro in place.
        /// </summary>
        void OnTxtIdroTextChanged(object sender, EventArgs e)
        {
            txtIdro.TextChanged -= new EventHandler(OnTxtIdroTextChanged);
            bool bOk = CheckValeurs(sender, true);
            txtIdro.TextChanged += new EventHandler(OnTxtIdroTextChanged);   if (!bOk) { return; }
            m_Calc.m_dblIdro = GetValueOrZero(sender);
            UpdateConversioni();
        }

        /// <summary>
        /// Stores salt per litre and refreshes the conversions, then clears any highlight on this
        /// box. The highlight is kept when the text is invalid.
        /// </summary>
        void OnTxtSaleLitroTextChanged(object sender, EventArgs e)
        {
            txtSaleLitro.TextChanged -= new EventHandler(OnTxtSaleLitroTextChanged);
            bool bOk = CheckValeurs(sender, true);
            txtSaleLitro.TextChanged += new EventHandler(OnTxtSaleLitroTextChanged);   if (!bOk) { return; }
            m_Calc.m_dblSaleLitro = GetValueOrZero(sender);
            UpdateConversioni();
            txtSaleLitro.ForeColor      = ForeColor;// Pour l'indicateur de changement de modèle.
            txtSaleLitro.BackColor      = txtFrigoOre.BackColor;
        }

        /// <summary>
        /// Follows the same steps as the salt handler for fats per litre: store, refresh the
        /// conversions, and reset the colours.
        /// </summary>
        void OnTxtGrassiLitroTextChanged(object sender, EventArgs e)
        {
            txtGrassiLitro.TextChanged -= new EventHandler(OnTxtGrassiLitroTextChanged);
            bool bOk = CheckValeurs(sender, true);
            txtGrassiLitro.TextChanged += new EventHandler(OnTxtGrassiLitroTextChanged); if (!bOk) { return; }
            m_Calc.m_dblGrassiLitro = GetValueOrZero(sender);
            UpdateConversioni();
            txtGrassiLitro.ForeColor    = ForeColor;// Pour l'indicateur de changement de modèle.
            txtGrassiLitro.BackColor    = txtFrigoOre.BackColor;
        }

        /// <summary>
        /// Only checks the text and turns the indicator red. The flour amount is not copied into
        /// m_Calc in this handler.
        /// </summary>
        void OnTxtFarinaTextChanged(object sender, EventArgs e)
        {
            txtFarina.TextChanged -= new EventHandler(OnTxtFarinaTextChanged);
            CheckValeurs(sender, true);
            txtFarina.TextChanged += new EventHandler(OnTxtFarinaTextChanged);
        }

        /// <summary>
        /// Only checks the text; the water amount is not stored here.
        /// </summary>
        void OnTxtAcquaTextChanged(object sender, EventArgs e)
        {
            txtAcqua.TextChanged -= new EventHandler(OnTxtAcquaTextChanged);
            CheckValeurs(sender, true);
            txtAcqua.TextChanged += new EventHandler(OnTxtAcquaTextChanged);
        }

        /// <summary>
        /// Only checks the text; the salt amount is not stored here.
        /// </summary>
        void OnTxtSaleTextChanged(object sender, EventArgs e)
        {
            txtSale.TextChanged -= new EventHandler(OnTxtSaleTextChanged);
            CheckValeurs(sender, true);
            txtSale.TextChanged += new EventHandler(OnTxtSaleTextChanged);
        }

        /// <summary>
        /// Only checks the text; the fats amount is not stored here.
        /// </summary>
        void OnTxtGrassiTextChanged(object sender, EventArgs e)
        {
            txtGrassi.TextChanged -= new EventHandler(OnTxtGrassiTextChanged);
            CheckValeurs(sender, true);
            txtGrassi.TextChanged += new EventHandler(OnTxtGrassiTextChanged);
        }

        /// <summary>
        /// Only checks the kneading time; it is not copied into m_Calc here.
        /// </summary>
        void OnTxtImpastamentoTextChanged(object sender, EventArgs e)
        {
            txtImpastamento.TextChanged -= new EventHandler(OnTxtImpastamentoTextChanged);
            CheckValeurs(sender, true);
            txtImpastamento.TextChanged += new EventHandler(OnTxtImpastamentoTextChanged);
        }

        /// <summary>
        /// Stores the rising hours and calls UpdateTemperatura. Invalid text leaves m_dblPuntataOre
        /// unchanged.
        /// </summary>
        void OnTxtPuntataOreTextChanged(object sender, EventArgs e)
        {
            txtPuntataOre.TextChanged -= new EventHandler(OnTxtPuntataOreTextChanged);
            bool bOk = CheckValeurs(sender, true);
            txtPuntataOre.TextChanged += new EventHandler(OnTxtPuntataOreTextChanged);
            if (!bOk) { return; }
            m_Calc.m_dblPuntataOre = GetValueOrZero(sender);
            UpdateTemperatura();
        }

        /// <summary>
        /// Stores the proofing hours and calls UpdateTemperatura, with the same early return on
        /// invalid text.
        /// </summary>
        void OnTxtApprettoOreTextChanged(object sender, EventArgs e)
        {
            txtApprettoOre.TextChanged -= new EventHandler(OnTxtApprettoOreTextChanged);
            bool bOk = CheckValeurs(sender, true);
            txtApprettoOre.TextChanged += new EventHandler(OnTxtApprettoOreTextChanged);
            if (!bOk) { return; }
            m_Calc.m_dblApprettoOre = GetValueOrZero(sender);
            UpdateTemperatura();
        }

        /// <summary>
        /// Only checks the fridge hours. This box's BackColor is also the reference colour other
        /// handlers copy.
        /// </summary>
        void OnTxtFrigoOreTextChanged(object sender, EventArgs e)
        {
            txtFrigoOre.TextChanged -= new EventHandler(OnTxtFrigoOreTextChanged);
            CheckValeurs(sender, true);
            txtFrigoOre.TextChanged += new EventHandler(OnTxtFrigoOreTextChanged);
        }

        /// <summary>
        /// The general temperature is pushed into both the rising and proofing temperature boxes.
        /// Their handlers are detached during the write so that those boxes do not react to the
        /// copy; the calculator's phase temperatures take the same value.
        /// </summary>
        void OnTxtTemperaturaTextChanged(object sender, EventArgs e)
        {
            txtTemperatura.TextChanged -= new EventHandler(OnTxtTemperaturaTextChanged);
            bool bOk = CheckValeurs(sender, true);
            txtTemperatura.TextChanged += new EventHandler(OnTxtTemperaturaTextChanged);
            if (!bOk) { return; }
            txtTempPuntata.TextChanged -= new EventHandler(OnTxtTempPuntataTextChanged);
            txtTempPuntata.Text = txtTemperatura.Text;
            txtTempPuntata.TextChanged += new EventHandler(OnTxtTempPuntataTextChanged);
            txtTempAppretto.TextChanged -= new EventHandler(OnTxtTempApprettoTextChanged);
            txtTempAppretto.Text = txtTemperatura.Text;
            txtTempAppretto.TextChanged += new EventHandler(OnTxtTempApprettoTextChanged);
            m_Calc.m_dblPuntataTemp = m_Calc.m_dblApprettoTemp = Convert.ToDouble(txtTemperatura.Text);
            txtTemperatura.ForeColor    = ForeColor;// Pour l'indicateur de changement de modèle.
            txtTemperatura.BackColor    = txtFrigoOre.BackColor;
        }

        // Bouton Email
        void OnBtnSendMailClick(object sender, EventArgs e)
        {
            // Sends the result by email only after the checks pass. A red indicator means nothing
            // has been calculated since the last edit, so an error is shown and nothing is sent.
            string strError = string.Empty;
            if (Global.Indicator == Global.eIndicator.Red)
            { UpdateInfo(Global.RmStrings.GetString("MsgErrCalculNotDone"), true, Color.Red); return; } //  Calcul non fait
            // The timing check runs only when either timing table has rows. With both tables
            // empty, the indicator is left as it is and the mail flow continues.
            if ((m_Calc.m_dtblTempisPuntata.Rows.Count + m_Calc.m_dtblTempisAppretto.Rows.Count) > 0)
            {
                if (!m_Calc.CheckValueTempistiche(ref strError)) // Erreurs VA coefs puntata et appretto
                {
                    if (strError != string.Empty)
                    { UpdateInfo(strError, true, Color.Red); UpdateIndicator(Global.eIndicator.Yellow, true); } // Calcul fait mais saisie erronnée
                    // The method returns even when strError is empty. In that case no mail is sent
                    // and no message is shown.
                    return;
                } 
                else
                { UpdateIndicator(Global.eIndicator.Green, true); } // Calcul fait et saisie OK.
            }
            // Shown before the confirmation, so the message is visible while the user decides.
            UpdateInfo(Global.RmStrings.GetString("MsgEnvoiMail"), true, Color.Black);
            // Any exception from the confirmation or the sending is caught below. The catch resets
            // the wait cursor, shows the message in a box titled "Mail" and clears txtInfo.
            try
            {
                // Set before Confirmation, following the same order as Help and Exit.
                Global.ActionBouton = Global.eActionBouton.Mail;
                if (Confirmation("Mail"))
                {
                    // The wait cursor is on only around EnvoyerMessage. Success shows "Ok", and
                    // failure shows strError only when it is not empty.
                    UseWaitCursor = true;
                    if (!m_Calc.EnvoyerMessage(ref strError)) { if (strError != string.Empty) { UpdateInfo(strError, true, Color.Red); } }
                    else { UpdateInfo("Ok", false, Color.Black); }
                    UseWaitCursor = false;
                }
                else { UpdateInfo(Global.RmStrings.GetString("MsgMailAnnule"), false, Color.Black); } // Mail annulé
            }
            catch (Exception ex)
            { UseWaitCursor = false; MessageBox.Show(ex.Message, "Mail"); txtInfo.Clear(); }
        }
    }
}
