/*
 * Holds the application's settings as static state, gives them defaults, and copies them to and
 * from the appSettings section of the program's configuration file. The static constructor runs
 * InitParams once, so the properties have values before LireConfigLocal overwrites them from
 * ConfigurationManager.AppSettings. EcrireConfigLocal edits the configuration XML directly: it
 * adds any missing keys, writes each property back as text, saves the file and refreshes the
 * cached section. Both methods append exception messages to the caller's string instead of
 * throwing. The mail password is stored either as Base64 or as TripleDES ciphertext under Key,
 * depending on whether the Mono runtime is detected. GetZoomFontSize derives display font sizes
 * from the font settings and Zoom.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using System.Reflection;
using System.IO;
using System.Resources;
using System.Configuration;
using System.Threading;
using System.Security.Cryptography;
using System.Text;

namespace VelsaRix
{
    /// <summary>
    /// All members are static, so there is one set of settings per application domain, filled by
    /// the static constructor the first time Global is used.
    /// </summary>
    public static class Global
    {

        /// <summary>
        /// Looks up localized strings in the VelsaRix.Strings resources embedded in the executing
        /// assembly. The field is public and is also reachable through RmStrings, so either one can
        /// replace it.
        /// </summary>
        public static ResourceManager m_RmStrings = new System.Resources.ResourceManager("VelsaRix.Strings", Assembly.GetExecutingAssembly());

        /// <summary>
        /// LireConfigLocal maps only the text fr, in any case, to fr and everything else to it.
        /// EcrireConfigLocal writes the member name, so these names are part of the stored format.
        /// </summary>
        public enum eLangue { fr, it }
        public enum eFarina { Farina1, Farina2, Farina3 }
        public enum eTipoPdr { Stanca, Normale, Vivace }
        public enum eTypeTempis { TA, Frigo }
        public enum eTypeLigne { Normal, EnTete, Titre, PreImpasto }
        public enum eActionBouton
        {
            About, Help, Calcola, Reset, Aprire, Exit, Util, UsaPC, TempisPuntata,
            TempisAppretto, TempisReset, Importa, ResetFont, Mail, None
        }
        public enum eTypePreimpasto { Autolyse, Biga, Poolish }
        public enum eCalcoloPdr { ImpastoTotale, FarinaSola }
        public enum eAcqua { Acqua1, Acqua2 }
        public enum eIndicator { Yellow, Green, Red };
        public enum eQuantites { Choix1, Choix2 };
        public enum eTypeCalcul { Acqua, Farina }
        /// <summary>
        /// Saved by name and read back by comparing with LdbS, so renaming LdbS changes how stored
        /// values load. Any other stored text loads as LdbF.
        /// </summary>
        public enum eLievito { LdbF, LdbS }
        /// <summary>
        /// Saved as its numeric value and read back by casting an Int16, so member order is part of
        /// the stored format. GetZoomFontSize adds 0 to 4 points according to the position.
        /// </summary>
        public enum eZoomFactor { Defaut, M, L, XL, XXL }

        #region Elements de configuration
        private static Boolean m_bEnableItalien;
        private static Boolean m_bEnableFrancais;
        private static Boolean m_bModeDebug;
        private static eActionBouton m_eActionBouton;
        /// <summary>
        /// Passphrase for Encrypt and Decrypt of the stored mail password. InitParams sets it from
        /// its own method signature.
        /// </summary>
        private static String m_strKey;
        private static Boolean m_bSavePassword;
        private static eIndicator m_eIndicator;
        private static eQuantites m_eQuantites;

        /// <summary>
        /// InitParams resets it to false, and nothing in this class sets it to true.
        /// </summary>
        private static Boolean m_bConfigModified;
        /// <summary>
        /// The Def font fields are the fallbacks GetZoomFontSize uses when the matching user size
        /// is 0. This class only exposes them through properties and never assigns them itself.
        /// </summary>
        private static String m_strDefFontNameControl;
        private static float m_fDefFontSizeControl;
        private static String m_strDefFontNameTxtRes;
        private static float m_fDefFontSizeTxtRes;
        private static String m_strDefFontNameRbtn;
        private static float m_fDefFontSizeRbtn;
        private static String m_strDefFontNameMenu;
        private static float m_fDefFontSizeMenu;
        /// <summary>
        /// User font choices loaded from the configuration. A size of 0, the InitParams default,
        /// means the Def size applies instead.
        /// </summary>
        private static String m_strFontNameControl;
        private static float m_fFontSizeControl;
        private static String m_strFontNameTxtRes;
        private static float m_fFontSizeTxtRes;
        private static String m_strFontNameRbtn;
        private static float m_fFontSizeRbtn;
        private static String m_strFontNameMenu;
        private static float m_fFontSizeMenu;
        /// <summary>
        /// InitParams sets the Def form sizes to 0. FormWidth and FormHeight below are the ones
        /// loaded from and saved to the file.
        /// </summary>
        private static Int32 m_nDefFormWidth;
        private static Int32 m_nDefFormHeight;
        private static eTypeCalcul m_eTypeCalcul;
        private static eLangue m_eLangue;
        private static String m_strRicetteDir;
        private static Int32 m_nNoteMaxLenght;
        /// <summary>
        /// Has a default of 57.5 from InitParams. The HT field below is exposed as CoeffCalcoloAT,
        /// gets no default and stays 0 until a nonzero value is loaded.
        /// </summary>
        private static double m_dblCoeffCalcul;
        private static double m_dblCoeffCalculHT;
        private static Boolean m_bCalculChaleur;
        private static Boolean m_bForzaConOreFrigo;
        private static String m_strMailServer;
        private static Boolean m_bEnableSsl;
        private static String m_strMailUser;
        /// <summary>
        /// Kept as plain text in memory. Only the copy written to the configuration file is encoded
        /// or encrypted.
        /// </summary>
        private static String m_strServerPassword;
        private static Int32 m_nMailPort;
        private static String m_strMailFrom;
        private static String m_strMailTo;
        private static String m_strMailCc;
        private static Boolean m_bNoProxy;
        /// <summary>
        /// Loaded from an Int16 without a range check, so it can hold a number that matches no
        /// named member.
        /// </summary>
        private static eZoomFactor m_eZoom;
        private static double m_dblNumeroPanielli;
        private static double m_dblPesoPaniello;
        private static double m_dblIdro;
        private static double m_dblSaleLitro;
        private static double m_dblGrassiLitro;
        private static double m_dblImpastamento;
        private static double m_dblPuntataOre;
        private static double m_dblApprettoOre;
        private static double m_dblTemperatura;
        private static double m_dblFrigoOre;
        /// <summary>
        /// Defaults to Fixed3D. Only Fixed3D and Sizable can be restored from the file.
        /// </summary>
        private static FormBorderStyle m_eStileFinestra;
        private static Boolean m_bSaleGrassiDecimali;
        private static Boolean m_bBugTitoloSchedeWine;
        private static double m_dblRapportoLievFS;
        private static eLievito m_eLievitoFS;
        /// <summary>
        /// Read with Convert.ToInt16, so a stored value must fit in the Int16 range.
        /// </summary>
        private static int m_nFormWidth;
        private static int m_nFormHeight;
        #endregion

        #region Properties
        public static double NumeroPanielli
        {
            get
            {
                return m_dblNumeroPanielli;
            }
            set
            {
                m_dblNumeroPanielli = value;
            }
        }
        public static double PesoPaniello
        {
            get
            {
                return m_dblPesoPaniello;
            }
            set
            {
                m_dblPesoPaniello = value;
            }
        }
        public static double Idro
        {
            get
            {
                return m_dblIdro;
            }
            set
            {
                m_dblIdro = value;
            }
        }
        public static double SaleLitro
        {
            get
            {
                return m_dblSaleLitro;
            }
            set
            {
                m_dblSaleLitro = value;
            }
        }
        public static double GrassiLitro
        {
            get
            {
                return m_dblGrassiLitro;
            }
            set
            {
                m_dblGrassiLitro = value;
            }
        }
        public static double Impastamento
        {
            get
            {
                return m_dblImpastamento;
            }
            set
            {
                m_dblImpastamento = value;
            }
        }
        public static double PuntataOre
        {
            get
            {
                return m_dblPuntataOre;
            }
            set
            {
                m_dblPuntataOre = value;
            }
        }
        public static double ApprettoOre
        {
            get
            {
                return m_dblApprettoOre;
            }
            set
            {
                m_dblApprettoOre = value;
            }
        }
        public static double Temperatura
        {
            get
            {
                return m_dblTemperatura;
            }
            set
            {
                m_dblTemperatura = value;
            }
        }
        public static double FrigoOre
        {
            get
            {
                return m_dblFrigoOre;
            }
            set
            {
                m_dblFrigoOre = value;
            }
        }
        public static Boolean BugTitoloSchedeWine
        {
            get
            {
                return m_bBugTitoloSchedeWine;
            }
            set
            {
                m_bBugTitoloSchedeWine = value;
            }
        }

        public static String DefFontNameControl
        {
            get
            {
                return m_strDefFontNameControl;
            }
            set
            {
                m_strDefFontNameControl = value;
            }
        }
        public static float DefFontSizeControl
        {
            get
            {
                return m_fDefFontSizeControl;
            }
            set
            {
                m_fDefFontSizeControl = value;
            }
        }
        public static String DefFontNameTxtRes
        {
            get
            {
                return m_strDefFontNameTxtRes;
            }
            set
            {
                m_strDefFontNameTxtRes = value;
            }
        }
        public static float DefFontSizeTxtRes
        {
            get
            {
                return m_fDefFontSizeTxtRes;
            }
            set
            {
                m_fDefFontSizeTxtRes = value;
            }
        }
        public static String DefFontNameRbtn
        {
            get
            {
                return m_strDefFontNameRbtn;
            }
            set
            {
                m_strDefFontNameRbtn = value;
            }
        }
        public static float DefFontSizeRbtn
        {
            get
            {
                return m_fDefFontSizeRbtn;
            }
            set
            {
                m_fDefFontSizeRbtn = value;
            }
        }
        public static String DefFontNameMenu
        {
            get
            {
                return m_strDefFontNameMenu;
            }
            set
            {
                m_strDefFontNameMenu = value;
            }
        }
        public static float DefFontSizeMenu
        {
            get
            {
                return m_fDefFontSizeMenu;
            }
            set
            {
                m_fDefFontSizeMenu = value;
            }
        }

        /// <summary>
        /// Loaded only when the FontNameControl key exists. That key's presence also gates loading
        /// of the other three font names and all four sizes.
        /// </summary>
        public static String FontNameControl
        {
            get
            {
                return m_strFontNameControl;
            }
            set
            {
                m_strFontNameControl = value;
            }
        }
        /// <summary>
        /// A value of 0 tells GetZoomFontSize to use DefFontSizeControl instead.
        /// </summary>
        public static float FontSizeControl
        {
            get
            {
                return m_fFontSizeControl;
            }
            set
            {
                m_fFontSizeControl = value;
            }
        }
        public static String FontNameTxtRes
        {
            get
            {
                return m_strFontNameTxtRes;
            }
            set
            {
                m_strFontNameTxtRes = value;
            }
        }
        public static float FontSizeTxtRes
        {
            get
            {
                return m_fFontSizeTxtRes;
            }
            set
            {
                m_fFontSizeTxtRes = value;
            }
        }
        public static String FontNameRbtn
        {
            get
            {
                return m_strFontNameRbtn;
            }
            set
            {
                m_strFontNameRbtn = value;
            }
        }
        public static float FontSizeRbtn
        {
            get
            {
                return m_fFontSizeRbtn;
            }
            set
            {
                m_fFontSizeRbtn = value;
            }
        }
        public static String FontNameMenu
        {
            get
            {
                return m_strFontNameMenu;
            }
            set
            {
                m_strFontNameMenu = value;
            }
        }
        public static float FontSizeMenu
        {
            get
            {
                return m_fFontSizeMenu;
            }
            set
            {
                m_fFontSizeMenu = value;
            }
        }
        public static double RapportoLievFS
        {
            get
            {
                return m_dblRapportoLievFS;
            }
            set
            {
                m_dblRapportoLievFS = value;
            }
        }
        public static eTypeCalcul TypeCalcul
        {
            get
            {
                return m_eTypeCalcul;
            }
            set
            {
                m_eTypeCalcul = value;
            }
        }
        /// <summary>
        /// Written to the file as its number, for example XL as 3, and read back by casting that
        /// number.
        /// </summary>
        public static eZoomFactor Zoom
        {
            get
            {
                return m_eZoom;
            }
            set
            {
                m_eZoom = value;
            }
        }
        /// <summary>
        /// Only Fixed3D and Sizable are recognized when loading. Any other stored text leaves the
        /// current value in place.
        /// </summary>
        public static FormBorderStyle StileFinestra
        {
            get
            {
                return m_eStileFinestra;
            }
            set
            {
                m_eStileFinestra = value;
            }
        }
        public static Boolean SaleGrassiDecimali
        {
            get
            {
                return m_bSaleGrassiDecimali;
            }
            set
            {
                m_bSaleGrassiDecimali = value;
            }
        }
        /// <summary>
        /// If the stored text overflows Int16 or is not numeric, the conversion throws and
        /// LireConfigLocal stops before FormHeight.
        /// </summary>
        public static Int32 FormWidth
        {
            get
            {
                return m_nFormWidth;
            }
            set
            {
                m_nFormWidth = value;
            }
        }

        public static Int32 FormHeight
        {
            get
            {
                return m_nFormHeight;
            }
            set
            {
                m_nFormHeight = value;
            }
        }
        public static Int32 DefFormWidth
        {
            get
            {
                return m_nDefFormWidth;
            }
            set
            {
                m_nDefFormWidth = value;
            }
        }

        public static Int32 DefFormHeight
        {
            get
            {
                return m_nDefFormHeight;
            }
            set
            {
                m_nDefFormHeight = value;
            }
        }

        public static Boolean NoProxy
        {
            get
            {
                return m_bNoProxy;
            }
            set
            {
                m_bNoProxy = value;
            }
        }
        public static Boolean ForzaConOreFrigo
        {
            get
            {
                return m_bForzaConOreFrigo;
            }
            set
            {
                m_bForzaConOreFrigo = value;
            }
        }
        /// <summary>
        /// When false, EcrireConfigLocal stores an empty ServerPassword, and the next load then
        /// skips decoding and keeps the password empty.
        /// </summary>
        public static Boolean SavePassword
        {
            get
            {
                return m_bSavePassword;
            }
            set
            {
                m_bSavePassword = value;
            }
        }
        public static eIndicator Indicator
        {
            get
            {
                return m_eIndicator;
            }
            set
            {
                m_eIndicator = value;
            }
        }
        public static eQuantites ChoixQuantites
        {
            get
            {
                return m_eQuantites;
            }
            set
            {
                m_eQuantites = value;
            }
        }
        /// <summary>
        /// LireConfigLocal replaces the 57.5 default only when the stored value parses to something
        /// other than 0.
        /// </summary>
        public static double CoeffCalcolo
        {
            get
            {
                return m_dblCoeffCalcul;
            }
            set
            {
                m_dblCoeffCalcul = value;
            }
        }
        /// <summary>
        /// Maps to the HT field. Like CoeffCalcolo, a stored 0 is ignored when loading.
        /// </summary>
        public static double CoeffCalcoloAT
        {
            get
            {
                return m_dblCoeffCalculHT;
            }
            set
            {
                m_dblCoeffCalculHT = value;
            }
        }
        public static Boolean CalculChaleur
        {
            get
            {
                return m_bCalculChaleur;
            }
            set
            {
                m_bCalculChaleur = value;
            }
        }
        public static Boolean ModeDebug
        {
            get
            {
                return m_bModeDebug;
            }
            set
            {
                m_bModeDebug = value;
            }
        }
        public static eActionBouton ActionBouton
        {
            get
            {
                return m_eActionBouton;
            }
            set
            {
                m_eActionBouton = value;
            }
        }

        public static Boolean EnableItalien
        {
            get
            {
                return m_bEnableItalien;
            }
            set
            {
                m_bEnableItalien = value;
            }
        }
        public static Boolean EnableFrancais
        {
            get
            {
                return m_bEnableFrancais;
            }
            set
            {
                m_bEnableFrancais = value;
            }
        }

        public static Int32 NoteMaxLenght
        {
            get
            {
                return m_nNoteMaxLenght;
            }
            set
            {
                m_nNoteMaxLenght = value;
            }
        }
        public static String RicetteDir
        {
            get
            {
                return m_strRicetteDir;
            }
            set
            {
                m_strRicetteDir = value;
            }
        }
        /// <summary>
        /// Computed from the application's product version on each read. It is never stored in the
        /// configuration.
        /// </summary>
        public static String Version
        {
            get
            {
                return System.Windows.Forms.Application.ProductVersion;
            }
        }
        public static Boolean ConfigModified
        {
            get
            {
                return m_bConfigModified;
            }
            set
            {
                m_bConfigModified = value;
            }
        }
        public static eLangue Langue
        {
            get
            {
                return m_eLangue;
            }
            set
            {
                m_eLangue = value;
            }
        }
        public static eLievito LievitoFS
        {
            get
            {
                return m_eLievitoFS;
            }
            set
            {
                m_eLievitoFS = value;
            }
        }
        public static ResourceManager RmStrings
        {
            get
            {
                return m_RmStrings;
            }
            set
            {
                m_RmStrings = value;
            }
        }
        public static String MailServer
        {
            get
            {
                return m_strMailServer;
            }
            set
            {
                m_strMailServer = value;
            }
        }
        /// <summary>
        /// Holds plain text. The stored form depends on SavePassword and on IsMonoRunning when
        /// EcrireConfigLocal runs.
        /// </summary>
        public static String ServerPassword
        {
            get
            {
                return m_strServerPassword;
            }
            set
            {
                m_strServerPassword = value;
            }
        }
        public static Int32 MailPort
        {
            get
            {
                return m_nMailPort;
            }
            set
            {
                m_nMailPort = value;
            }
        }
        public static Boolean EnableSsl
        {
            get
            {
                return m_bEnableSsl;
            }
            set
            {
                m_bEnableSsl = value;
            }
        }
        public static String MailFrom
        {
            get
            {
                return m_strMailFrom;
            }
            set
            {
                m_strMailFrom = value;
            }
        }
        public static String MailUser
        {
            get
            {
                return m_strMailUser;
            }
            set
            {
                m_strMailUser = value;
            }
        }
        public static String MailTo
        {
            get
            {
                return m_strMailTo;
            }
            set
            {
                m_strMailTo = value;
            }
        }
        public static String MailCc
        {
            get
            {
                return m_strMailCc;
            }
            set
            {
                m_strMailCc = value;
            }
        }
        /// <summary>
        /// Changing it after a password was saved makes Decrypt derive a different key, so the
        /// stored value no longer decrypts to the same text.
        /// </summary>
        public static String Key
        {
            get
            {
                return m_strKey;
            }
            set
            {
                m_strKey = value;
            }
        }
        #endregion

        /// <summary>
        /// Runs once, after the m_RmStrings initializer and before any member of Global is first
        /// used. This puts the defaults in place before LireConfigLocal reads the file.
        /// </summary>
        static Global()
        {
            InitParams();
        }

        /// <summary>
        /// Sets the defaults that loading may overwrite. Keys missing from the file, or skipped by
        /// a guard in LireConfigLocal, keep these values.
        /// </summary>
        private static void InitParams()
        {
            Langue = eLangue.it;
            EnableItalien = true;
            EnableFrancais = true;
            ConfigModified = false;
            // The default directory is a samples subfolder of the startup path, joined with the
            // platform's separator.
            RicetteDir = Application.StartupPath + Path.DirectorySeparatorChar + "samples";
            NoteMaxLenght = 4096;
            ModeDebug = false;
            CoeffCalcolo = 57.5;
            CalculChaleur = true;
            Zoom = eZoomFactor.Defaut;
            StileFinestra = FormBorderStyle.Fixed3D;
            SaleGrassiDecimali = false;
            BugTitoloSchedeWine = false;
            // A size of 0 makes GetZoomFontSize fall back to the matching Def size.
            FontSizeControl = 0.0f;
            FontSizeMenu = 0.0f;
            FontSizeRbtn = 0.0f;
            FontSizeTxtRes = 0.0f;
            RapportoLievFS = 3d;
            LievitoFS = eLievito.LdbF;
            DefFormWidth = 0;
            DefFormHeight = 0;
            TypeCalcul = eTypeCalcul.Farina;

            // LireConfigLocal assigns the mail settings without presence checks. A missing key
            // therefore replaces these defaults with null, 0 or false, and they survive only if
            // loading fails before reaching them.
            MailServer = "smtp.gmail.com";
            MailPort = 587;
            EnableSsl = true;
            MailUser = string.Empty;
            ServerPassword = string.Empty;
            MailFrom = string.Empty;
            MailTo = string.Empty;
            MailCc = string.Empty;
            // The key is the text MethodBase.ToString returns for this method's own signature.
            // Renaming InitParams or changing its parameters or return type changes Key, and
            // passwords saved with Encrypt then no longer decrypt.
            Key = MethodBase.GetCurrentMethod().ToString();
            SavePassword = false;
            ForzaConOreFrigo = false;
            NoProxy = false;
            Indicator = eIndicator.Yellow;
            ChoixQuantites = eQuantites.Choix1;
            // Each of these values is replaced only when its key exists in the configuration.
            NumeroPanielli = 1;
            PesoPaniello = 200;
            Idro = 65;
            SaleLitro = 40;
            GrassiLitro = 0;
            Impastamento = 10;
            PuntataOre = 14;
            ApprettoOre = 10;
            Temperatura = 20;
            FrigoOre = 0;
        }

        #region Methodes privees

        /// <summary>
        /// Reads a setting, turns either decimal mark into the current culture's own, then parses
        /// with that culture, so a file written under one culture still loads under another.
        /// Example: with a decimal comma, 57.5 becomes 57,5 and parses to 57.5; with a decimal
        /// point, 57,5 becomes 57.5. A missing key leaves strValue null, so Replace throws
        /// NullReferenceException, which the caller's catch reports.
        /// </summary>
        private static double GetDoubleValue(String strKey)
        {
            String strValue = string.Empty;
            strValue = ConfigurationManager.AppSettings[strKey];
            if (Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator == ",")
            {
                strValue = strValue.Replace('.', ',');
            }
            else
            {
                strValue = strValue.Replace(',', '.');
            }
            return Convert.ToDouble(strValue);
        }
        #endregion

        /// <summary>
        /// Copies appSettings values into the properties in a fixed order inside one try block, so
        /// the first exception stops the load. Properties read before the failure keep their new
        /// values, and all later ones keep their previous values. The message is appended to strMsg
        /// with a newline, and strMsg is never cleared, so messages from several calls accumulate.
        /// </summary>
        public static void LireConfigLocal(ref String strMsg)
        {
            try
            {
                // A missing Langue key gives null and Equals throws, which ends the load at its
                // first step. Any text other than fr, in any case, selects eLangue.it.
                String strSection = ConfigurationManager.AppSettings["Langue"];
                if (strSection.Equals("fr", System.StringComparison.CurrentCultureIgnoreCase))
                {
                    Langue = eLangue.fr;
                }
                else
                {
                    Langue = eLangue.it;
                }

                // Convert.ToInt32 gives 0 for a missing key and throws FormatException for text
                // that is not numeric.
                NoteMaxLenght = Convert.ToInt32(ConfigurationManager.AppSettings["NoteMaxLenght"]);
                // Only an empty value keeps the samples default. Any other value, including the
                // null of a missing key, is assigned.
                if (ConfigurationManager.AppSettings["RicetteDir"] != string.Empty)
                {
                    RicetteDir = ConfigurationManager.AppSettings["RicetteDir"];
                }

                double dblTemp;
                // A stored 0, or text that parses to 0, keeps the current coefficient, so 0 can
                // never be set from the file.
                dblTemp = GetDoubleValue("CoeffCalcolo");
                if (dblTemp != 0.0)
                {
                    CoeffCalcolo = dblTemp;
                }

                dblTemp = GetDoubleValue("CoeffCalcoloAT");
                if (dblTemp != 0.0)
                {
                    CoeffCalcoloAT = dblTemp;
                }
                // A missing string key gives null. Through Convert, a missing MailPort gives 0 and
                // a missing EnableSsl gives false.
                MailServer = ConfigurationManager.AppSettings["MailServer"];
                MailPort = Convert.ToInt32(ConfigurationManager.AppSettings["MailPort"]);
                EnableSsl = Convert.ToBoolean(ConfigurationManager.AppSettings["EnableSsl"]);
                MailUser = ConfigurationManager.AppSettings["MailUser"];
                MailFrom = ConfigurationManager.AppSettings["MailFrom"];
                MailTo = ConfigurationManager.AppSettings["MailTo"];
                MailCc = ConfigurationManager.AppSettings["MailCc"];
                // Only an empty value skips decoding. The value must be decoded by the same
                // branch, Base64 or TripleDES, that EcrireConfigLocal used to write it.
                if (ConfigurationManager.AppSettings["ServerPassword"] != string.Empty)
                {
                    if (IsMonoRunning())
                    {
                        ServerPassword = DecryptPassword(ConfigurationManager.AppSettings["ServerPassword"]);
                    }
                    else
                    {
                        ServerPassword = Decrypt(ConfigurationManager.AppSettings["ServerPassword"], Key);
                    }
                }
                // Convert.ToBoolean accepts True or False in any case and gives false for a
                // missing key. Other text throws FormatException and stops the load.
                SavePassword = Convert.ToBoolean(ConfigurationManager.AppSettings["SavePassword"]);
                ForzaConOreFrigo = Convert.ToBoolean(ConfigurationManager.AppSettings["ForzaConOreFrigo"]);
                // The stored key is named CalcoloPerCaldo, not CalculChaleur. EcrireConfigLocal
                // writes under that same key name.
                CalculChaleur = Convert.ToBoolean(ConfigurationManager.AppSettings["CalcoloPerCaldo"]);
                NoProxy = Convert.ToBoolean(ConfigurationManager.AppSettings["NoProxy"]);
                // The cast has no range check. A number outside 0 to 4 becomes an unnamed
                // eZoomFactor, for which GetZoomFontSize adds nothing but still rounds the sizes.
                Zoom = (eZoomFactor)Convert.ToInt16(ConfigurationManager.AppSettings["Zoom"]);

                if (ConfigurationManager.AppSettings["NumeroPanielli"] != null)
                {
                    NumeroPanielli = Convert.ToDouble(ConfigurationManager.AppSettings["NumeroPanielli"]);
                }
                if (ConfigurationManager.AppSettings["PesoPaniello"] != null)
                {
                    PesoPaniello = Convert.ToDouble(ConfigurationManager.AppSettings["PesoPaniello"]);
                }
                if (ConfigurationManager.AppSettings["Idro"] != null)
                {
                    Idro = Convert.ToDouble(ConfigurationManager.AppSettings["Idro"]);
                }
                if (ConfigurationManager.AppSettings["SaleLitro"] != null)
                {
                    SaleLitro = Convert.ToDouble(ConfigurationManager.AppSettings["SaleLitro"]);
                }
                if (ConfigurationManager.AppSettings["GrassiLitro"] != null)
                {
                    GrassiLitro = Convert.ToDouble(ConfigurationManager.AppSettings["GrassiLitro"]);
                }
                if (ConfigurationManager.AppSettings["Impastamento"] != null)
                {
                    Impastamento = Convert.ToDouble(ConfigurationManager.AppSettings["Impastamento"]);
                }
                if (ConfigurationManager.AppSettings["PuntataOre"] != null)
                {
                    PuntataOre = Convert.ToDouble(ConfigurationManager.AppSettings["PuntataOre"]);
                }
                if (ConfigurationManager.AppSettings["ApprettoOre"] != null)
                {
                    ApprettoOre = Convert.ToDouble(ConfigurationManager.AppSettings["ApprettoOre"]);
                }
                if (ConfigurationManager.AppSettings["Temperatura"] != null)
                {
                    Temperatura = Convert.ToDouble(ConfigurationManager.AppSettings["Temperatura"]);
                }
                if (ConfigurationManager.AppSettings["FrigoOre"] != null)
                {
                    FrigoOre = Convert.ToDouble(ConfigurationManager.AppSettings["FrigoOre"]);
                }

                // Only Fixed3D and Sizable, in any case, change the style. Any other text is
                // ignored.
                if (ConfigurationManager.AppSettings["StileFinestra"] != null)
                {
                    strSection = ConfigurationManager.AppSettings["StileFinestra"];
                    if (strSection.Equals("Fixed3D", System.StringComparison.CurrentCultureIgnoreCase))
                    {
                        StileFinestra = FormBorderStyle.Fixed3D;
                    }
                    if (strSection.Equals("Sizable", System.StringComparison.CurrentCultureIgnoreCase))
                    {
                        StileFinestra = FormBorderStyle.Sizable;
                    }
                }
                if (ConfigurationManager.AppSettings["SaleGrassiDecimali"] != null)
                {
                    SaleGrassiDecimali = Convert.ToBoolean(ConfigurationManager.AppSettings["SaleGrassiDecimali"]);
                }

                if (ConfigurationManager.AppSettings["BugTitoloSchedeWine"] != null)
                {
                    BugTitoloSchedeWine = Convert.ToBoolean(ConfigurationManager.AppSettings["BugTitoloSchedeWine"]);
                }

                // The presence of FontNameControl gates the whole font block. Inside it, the other
                // names are assigned even when missing, and GetDoubleValue throws for any missing
                // size key, ending the load.
                if (ConfigurationManager.AppSettings["FontNameControl"] != null)
                {
                    FontNameControl = ConfigurationManager.AppSettings["FontNameControl"];
                    // A size of 0 keeps the current value, whose default of 0 means the Def size
                    // applies.
                    dblTemp = GetDoubleValue("FontSizeControl");
                    if (dblTemp != 0.0)
                    {
                        FontSizeControl = (float)dblTemp;
                    }
                    FontNameTxtRes = ConfigurationManager.AppSettings["FontNameTxtRes"];
                    dblTemp = GetDoubleValue("FontSizeTxtRes");
                    if (dblTemp != 0.0)
                    {
                        FontSizeTxtRes = (float)dblTemp;
                    }
                    FontNameRbtn = ConfigurationManager.AppSettings["FontNameRbtn"];
                    dblTemp = GetDoubleValue("FontSizeRbtn");
                    if (dblTemp != 0.0)
                    {
                        FontSizeRbtn = (float)dblTemp;
                    }
                    FontNameMenu = ConfigurationManager.AppSettings["FontNameMenu"];
                    dblTemp = GetDoubleValue("FontSizeMenu");
                    if (dblTemp != 0.0)
                    {
                        FontSizeMenu = (float)dblTemp;
                    }
                }


                // Both the presence check and the 0 test keep the default ratio of 3.
                if (ConfigurationManager.AppSettings["RapportoLievFS"] != null)
                {
                    dblTemp = GetDoubleValue("RapportoLievFS");
                    if (dblTemp != 0.0)
                    {
                        RapportoLievFS = dblTemp;
                    }
                }
                // Any text other than LdbS, in any case, selects LdbF.
                if (ConfigurationManager.AppSettings["LievitoFS"] != null)
                {
                    strSection = ConfigurationManager.AppSettings["LievitoFS"];
                    if (strSection.Equals("LdbS", System.StringComparison.CurrentCultureIgnoreCase))
                    {
                        LievitoFS = eLievito.LdbS;
                    }
                    else
                    {
                        LievitoFS = eLievito.LdbF;
                    }
                }
                // Convert.ToInt16 throws OverflowException above 32767 and FormatException for
                // empty or non-numeric text.
                if (ConfigurationManager.AppSettings["FormWidth"] != null)
                {
                    FormWidth = Convert.ToInt16(ConfigurationManager.AppSettings["FormWidth"]);
                }
                if (ConfigurationManager.AppSettings["FormHeight"] != null)
                {
                    FormHeight = Convert.ToInt16(ConfigurationManager.AppSettings["FormHeight"]);
                }

            }
            catch (Exception e)
            {
                // Loading does not resume after the failing key. The caller gets only the
                // accumulated text and decides how to show it.
                strMsg += e.Message + Environment.NewLine;
            }
        }

        /// <summary>
        /// Adds an add element whose key attribute is the given name and whose value attribute is
        /// empty, unless some child element's first attribute already equals that name. This
        /// ensures EcrireConfigLocal's update loop finds the key. The match is case-sensitive, and
        /// because an existing element stops the search, repeated saves do not create duplicates.
        /// </summary>
        private static void InsertXmlNode(ref XmlDocument xmlDoc, ref XmlElement element, String strAttribName)
        {
            // ajouter un noeud au fichier de configuration s'il n'existe pas deja
            Boolean bNodeExists = false;
            // Only element children are compared, so comments and whitespace inside appSettings
            // are skipped.
            foreach (XmlNode node in element.ChildNodes)
            {
                if (node.NodeType == XmlNodeType.Element && node.Attributes[0].Value.Equals(strAttribName))
                {
                    bNodeExists = true;
                    break;
                }
            }
            if (!bNodeExists)
            {
                // The key attribute is appended before value, so later code that reads
                // Attributes[0] as the name and Attributes[1] as the value also works on the new
                // node.
                XmlElement newElem = xmlDoc.CreateElement("add");
                XmlAttribute newAttrib = xmlDoc.CreateAttribute("key");
                newAttrib.Value = strAttribName;
                newElem.Attributes.Append(newAttrib);
                newAttrib = xmlDoc.CreateAttribute("value");
                newAttrib.Value = "";
                newElem.Attributes.Append(newAttrib);
                element.AppendChild(newElem);
            }
        }

        /// <summary>
        /// Rewrites the running application's configuration file from the current properties: it
        /// loads the file as XML, makes sure the keys listed below exist, sets each known key's
        /// value, saves, and refreshes the cached section. Keys such as Langue, RicetteDir and the
        /// mail settings are not inserted, so they are updated only if already present. Errors are
        /// appended to strMsg, and a failure before Save leaves the file on disk unchanged.
        /// </summary>
        public static void EcrireConfigLocal(ref String strMsg)
        {
            try
            {
                XmlDocument doc = new XmlDocument();

                // This is the configuration file of the current AppDomain, the same file
                // ConfigurationManager reads.
                doc.Load(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);

                // Only direct children of the root are scanned, and every direct child named
                // appSettings is processed.
                for (int i = 0; i < doc.DocumentElement.ChildNodes.Count; i++)
                {
                    XmlElement elemAppSettings = doc.DocumentElement.ChildNodes[i] as XmlElement;

                    if (elemAppSettings != null && elemAppSettings.Name.Equals("appSettings"))
                    {
                        // These inserts run before the update loop, so the new empty nodes receive
                        // their values in the same pass.
                        InsertXmlNode(ref doc, ref elemAppSettings, "Zoom");
                        InsertXmlNode(ref doc, ref elemAppSettings, "NumeroPanielli");
                        InsertXmlNode(ref doc, ref elemAppSettings, "PesoPaniello");
                        InsertXmlNode(ref doc, ref elemAppSettings, "Idro");
                        InsertXmlNode(ref doc, ref elemAppSettings, "SaleLitro");
                        InsertXmlNode(ref doc, ref elemAppSettings, "GrassiLitro");
                        InsertXmlNode(ref doc, ref elemAppSettings, "Impastamento");
                        InsertXmlNode(ref doc, ref elemAppSettings, "PuntataOre");
                        InsertXmlNode(ref doc, ref elemAppSettings, "ApprettoOre");
                        InsertXmlNode(ref doc, ref elemAppSettings, "Temperatura");
                        InsertXmlNode(ref doc, ref elemAppSettings, "FrigoOre");
                        InsertXmlNode(ref doc, ref elemAppSettings, "StileFinestra");
                        InsertXmlNode(ref doc, ref elemAppSettings, "SaleGrassiDecimali");
                        InsertXmlNode(ref doc, ref elemAppSettings, "BugTitoloSchedeWine");
                        InsertXmlNode(ref doc, ref elemAppSettings, "FontNameControl");
                        InsertXmlNode(ref doc, ref elemAppSettings, "FontNameTxtRes");
                        InsertXmlNode(ref doc, ref elemAppSettings, "FontNameRbtn");
                        InsertXmlNode(ref doc, ref elemAppSettings, "FontNameMenu");
                        InsertXmlNode(ref doc, ref elemAppSettings, "FontSizeControl");
                        InsertXmlNode(ref doc, ref elemAppSettings, "FontSizeTxtRes");
                        InsertXmlNode(ref doc, ref elemAppSettings, "FontSizeRbtn");
                        InsertXmlNode(ref doc, ref elemAppSettings, "FontSizeMenu");
                        InsertXmlNode(ref doc, ref elemAppSettings, "RapportoLievFS");
                        InsertXmlNode(ref doc, ref elemAppSettings, "LievitoFS");
                        InsertXmlNode(ref doc, ref elemAppSettings, "FormWidth");
                        InsertXmlNode(ref doc, ref elemAppSettings, "FormHeight");

                        // Each element is matched on Attributes[0] as the key name and receives
                        // the value in Attributes[1], so each add element must keep key before
                        // value. Matching is case-sensitive, and an element with no matching
                        // branch keeps its text.
                        foreach (XmlNode node in elemAppSettings.ChildNodes)
                        {
                            if (node.NodeType != XmlNodeType.Element) continue;
                            if (node.Attributes[0].Value.Equals("Langue"))
                            {
                                // Written as the enum name, fr or it, which LireConfigLocal
                                // compares against fr when loading.
                                node.Attributes[1].Value = Langue.ToString();
                            }
                            if (node.Attributes[0].Value.Equals("NoteMaxLenght"))
                            {
                                node.Attributes[1].Value = NoteMaxLenght.ToString();
                            }
                            if (node.Attributes[0].Value.Equals("RicetteDir"))
                            {
                                node.Attributes[1].Value = RicetteDir;
                            }
                            if (node.Attributes[0].Value.Equals("CoeffCalcolo"))
                            {
                                // Doubles are formatted with the current culture, so the decimal
                                // mark may be a comma. GetDoubleValue accepts either mark when
                                // reading them back.
                                node.Attributes[1].Value = CoeffCalcolo.ToString();
                            }
                            if (node.Attributes[0].Value.Equals("CoeffCalcoloAT"))
                            {
                                node.Attributes[1].Value = CoeffCalcoloAT.ToString();
                            }
                            if (node.Attributes[0].Value.Equals("MailServer"))
                            {
                                node.Attributes[1].Value = MailServer;
                            }
                            if (node.Attributes[0].Value.Equals("MailPort"))
                            {
                                node.Attributes[1].Value = MailPort.ToString();
                            }
                            if (node.Attributes[0].Value.Equals("EnableSsl"))
                            {
                                node.Attributes[1].Value = EnableSsl.ToString();
                            }
                            if (node.Attributes[0].Value.Equals("MailUser"))
                            {
                                node.Attributes[1].Value = MailUser;
                            }
                            // With SavePassword off, an empty string is stored, which
                            // LireConfigLocal treats as no password. Otherwise IsMonoRunning picks
                            // Base64 of the UTF-16 bytes under Mono, or TripleDES with Key
                            // elsewhere.
                            if (node.Attributes[0].Value.Equals("ServerPassword"))
                            {
                                if (SavePassword)
                                {
                                    if (IsMonoRunning())
                                    {
                                        node.Attributes[1].Value = EncryptPassword(ServerPassword);
                                    }
                                    else
                                    {
                                        node.Attributes[1].Value = Encrypt(ServerPassword, Key);
                                    }
                                }
                                else
                                {
                                    node.Attributes[1].Value = string.Empty;
                                }
                            }
                            if (node.Attributes[0].Value.Equals("MailFrom"))
                            {
                                node.Attributes[1].Value = MailFrom;
                            }
                            if (node.Attributes[0].Value.Equals("MailTo"))
                            {
                                node.Attributes[1].Value = MailTo;
                            }
                            if (node.Attributes[0].Value.Equals("MailCc"))
                            {
                                node.Attributes[1].Value = MailCc;
                            }
                            if (node.Attributes[0].Value.Equals("SavePassword"))
                            {
                                node.Attributes[1].Value = SavePassword.ToString();
                            }
                            if (node.Attributes[0].Value.Equals("ForzaConOreFrigo"))
                            {
                                node.Attributes[1].Value = ForzaConOreFrigo.ToString();
                            }
                            if (node.Attributes[0].Value.Equals("CalcoloPerCaldo"))
                            {
                                node.Attributes[1].Value = CalculChaleur.ToString();
                            }
                            if (node.Attributes[0].Value.Equals("NoProxy"))
                            {
                                node.Attributes[1].Value = NoProxy.ToString();
                            }
                            if (node.Attributes[0].Value.Equals("Zoom"))
                            {
                                // Written as the numeric enum value, for example XL as 3, to match
                                // the Int16 cast used when loading.
                                node.Attributes[1].Value = Convert.ToInt16(Zoom).ToString();
                            }

                            if (node.Attributes[0].Value.Equals("NumeroPanielli"))
                            {
                                node.Attributes[1].Value = NumeroPanielli.ToString();
                            }
                            if (node.Attributes[0].Value.Equals("PesoPaniello"))
                            {
                                node.Attributes[1].Value = PesoPaniello.ToString();
                            }
                            if (node.Attributes[0].Value.Equals("Idro"))
                            {
                                node.Attributes[1].Value = Idro.ToString();
                            }
                            if (node.Attributes[0].Value.Equals("SaleLitro"))
                            {
                                node.Attributes[1].Value = SaleLitro.ToString();
                            }
                            if (node.Attributes[0].Value.Equals("GrassiLitro"))
                            {
                                node.Attributes[1].Value = GrassiLitro.ToString();
                            }
                            if (node.Attributes[0].Value.Equals("Impastamento"))
                            {
                                node.Attributes[1].Value = Impastamento.ToString();
                            }
                            if (node.Attributes[0].Value.Equals("PuntataOre"))
                            {
                                node.Attributes[1].Value = PuntataOre.ToString();
                            }
                            if (node.Attributes[0].Value.Equals("ApprettoOre"))
                            {
                                node.Attributes[1].Value = ApprettoOre.ToString();
                            }
                            if (node.Attributes[0].Value.Equals("Temperatura"))
                            {
                                node.Attributes[1].Value = Temperatura.ToString();
                            }
                            if (node.Attributes[0].Value.Equals("FrigoOre"))
                            {
                                node.Attributes[1].Value = FrigoOre.ToString();
                            }

                            if (node.Attributes[0].Value.Equals("StileFinestra"))
                            {
                                // Written as the enum name. Only Fixed3D and Sizable are
                                // recognized when the file is read again.
                                node.Attributes[1].Value = StileFinestra.ToString();
                            }
                            if (node.Attributes[0].Value.Equals("SaleGrassiDecimali"))
                            {
                                node.Attributes[1].Value = SaleGrassiDecimali.ToString();
                            }

                            if (node.Attributes[0].Value.Equals("BugTitoloSchedeWine"))
                            {
                                node.Attributes[1].Value = BugTitoloSchedeWine.ToString();
                            }

                            if (node.Attributes[0].Value.Equals("FontNameControl"))
                            {
                                node.Attributes[1].Value = FontNameControl;
                            }
                            if (node.Attributes[0].Value.Equals("FontNameTxtRes"))
                            {
                                node.Attributes[1].Value = FontNameTxtRes;
                            }
                            if (node.Attributes[0].Value.Equals("FontNameRbtn"))
                            {
                                node.Attributes[1].Value = FontNameRbtn;
                            }
                            if (node.Attributes[0].Value.Equals("FontNameMenu"))
                            {
                                node.Attributes[1].Value = FontNameMenu;
                            }
                            if (node.Attributes[0].Value.Equals("FontSizeControl"))
                            {
                                // A size of 0 is written as 0, and LireConfigLocal ignores a
                                // loaded 0, so the in-memory value stays 0 and the Def size keeps
                                // applying.
                                node.Attributes[1].Value = FontSizeControl.ToString();
                            }
                            if (node.Attributes[0].Value.Equals("FontSizeTxtRes"))
                            {
                                node.Attributes[1].Value = FontSizeTxtRes.ToString();
                            }
                            if (node.Attributes[0].Value.Equals("FontSizeRbtn"))
                            {
                                node.Attributes[1].Value = FontSizeRbtn.ToString();
                            }
                            if (node.Attributes[0].Value.Equals("FontSizeMenu"))
                            {
                                node.Attributes[1].Value = FontSizeMenu.ToString();
                            }
                            if (node.Attributes[0].Value.Equals("RapportoLievFS"))
                            {
                                node.Attributes[1].Value = RapportoLievFS.ToString();
                            }
                            if (node.Attributes[0].Value.Equals("LievitoFS"))
                            {
                                // Written as the member name, which LireConfigLocal compares
                                // against LdbS.
                                node.Attributes[1].Value = LievitoFS.ToString();
                            }
                            if (node.Attributes[0].Value.Equals("FormWidth"))
                            {
                                node.Attributes[1].Value = FormWidth.ToString();
                            }
                            if (node.Attributes[0].Value.Equals("FormHeight"))
                            {
                                node.Attributes[1].Value = FormHeight.ToString();
                            }
                        }
                    }
                }
                // Save replaces the whole file with the modified document.
                doc.Save(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
                // ConfigurationManager caches sections. Refreshing appSettings makes the next
                // AppSettings read reload from disk, so a later LireConfigLocal sees what was just
                // saved.
                ConfigurationManager.RefreshSection("appSettings");
            }
            catch (Exception e)
            {
                strMsg += e.Message + Environment.NewLine;
            }
        }

        /// <summary>
        /// Turns the text into UTF-16 little-endian bytes and then into Base64, which
        /// DecryptPassword reverses without any key. Example: a 4-character password gives 8 bytes
        /// and a 12-character Base64 string.
        /// </summary>
        static string EncryptPassword(string textPassword)
        {
            var encoding = System.Text.Encoding.Unicode;
            var bytes = encoding.GetBytes(textPassword);
            var encoded = Convert.ToBase64String(bytes);
            return encoded;
        }

        /// <summary>
        /// Reverses EncryptPassword. Text that is not valid Base64 throws FormatException, and
        /// LireConfigLocal's catch reports it.
        /// </summary>
        static string DecryptPassword(string encryptedPassword)
        {
            var bytes = Convert.FromBase64String(encryptedPassword);
            var encoding = System.Text.Encoding.Unicode;
            var decryptedPassword = encoding.GetString(bytes);
            return decryptedPassword;
        }
        /// <summary>
        /// Encrypts the UTF-8 bytes of plainText with TripleDES in the provider's default CBC mode
        /// and PKCS7 padding, using a key derived from pass, and returns Base64. Decrypt must set
        /// the key and IV the same way to reverse it. Example: a 5-byte password pads to one 8-byte
        /// block and gives 12 Base64 characters; a 10-byte one pads to 16 bytes and gives 24
        /// characters.
        /// </summary>
        private static string Encrypt(string plainText, string pass)
        {
            string functionReturnValue = string.Empty;
            var TDES = new TripleDESCryptoServiceProvider();
            TDES.IV = new byte[8];
            var hashMD5 = new PasswordDeriveBytes(pass, new byte[0]);

            // CryptDeriveKey returns a 16-byte key derived from pass with SHA1, and 16 bytes is a
            // key size TripleDES accepts.
            TDES.Key = hashMD5.CryptDeriveKey("RC2", "SHA1", 128, new byte[8]);

            // The capacity is only a starting size. The stream grows as ciphertext is written.
            using (var objMemoryStream = new MemoryStream(plainText.Length * 2))
            {
                using (var objCryptoStream = new CryptoStream(objMemoryStream, TDES.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    byte[] byteInputBuffer = Encoding.UTF8.GetBytes(plainText);
                    objCryptoStream.Write(byteInputBuffer, 0, byteInputBuffer.Length);
                    // FlushFinalBlock pads and encrypts the last partial block. Without it, the
                    // final bytes would be missing from the stream.
                    objCryptoStream.FlushFinalBlock();

                    // The whole stream is read back from position 0 before the streams are closed,
                    // since a closed MemoryStream can no longer be read.
                    byte[] objBuffer = new byte[objMemoryStream.Length];
                    objMemoryStream.Position = 0;
                    objMemoryStream.Read(objBuffer, 0, (int)objMemoryStream.Length);

                    objCryptoStream.Close();
                    objMemoryStream.Close();

                    functionReturnValue = Convert.ToBase64String(objBuffer);
                }
            }

            return functionReturnValue;

        }
        /// <summary>
        /// Reverses Encrypt: it decodes the Base64, writes the ciphertext through a decrypting
        /// CryptoStream into memory, and reads the result as UTF-8. A different pass gives a
        /// different key, and the decryption can then throw CryptographicException.
        /// </summary>
        private static string Decrypt(string base64String, string pass)
        {
            string functionReturnValue = string.Empty;
            var TDES = new TripleDESCryptoServiceProvider();
            TDES.IV = new byte[8];
            var hashMD5 = new PasswordDeriveBytes(pass, new byte[0]);

            TDES.Key = hashMD5.CryptDeriveKey("RC2", "SHA1", 128, new byte[8]);

            byte[] byteBuffer = Convert.FromBase64String(base64String);
            using (var objMemoryStream = new MemoryStream(base64String.Length))
            {
                using (var objCryptoStream = new CryptoStream(objMemoryStream, TDES.CreateDecryptor(), CryptoStreamMode.Write))
                {
                    objCryptoStream.Write(byteBuffer, 0, byteBuffer.Length);
                    // FlushFinalBlock decrypts the last block and removes its padding. This is
                    // where a wrong key or damaged text surfaces as an exception.
                    objCryptoStream.FlushFinalBlock();

                    // The plaintext is copied out before the using blocks dispose the streams.
                    byte[] objBuffer = new byte[objMemoryStream.Length];
                    objMemoryStream.Position = 0;
                    objMemoryStream.Read(objBuffer, 0, (int)objMemoryStream.Length);

                    functionReturnValue = Encoding.UTF8.GetString(objBuffer);
                }
            }
            return functionReturnValue;
        }

        /// <summary>
        /// Fills each ref size with the user size, or with the Def size when the user size is 0,
        /// then adds the zoom step and rounds to a whole point. Example: Def control size 8.25,
        /// user size 0 and Zoom L give 8.25 plus 2, which is 10.25 and rounds to 10. Math.Round
        /// rounds halves to even, so 9.5 becomes 10 and 10.5 also becomes 10.
        /// </summary>
        public static void GetZoomFontSize(ref float fSizeForm, ref float fSizeTxtRes, ref float fSizeRbtn, ref float fSizeMenu)
        {
            short nZoomFactor = 0;
            if (FontSizeControl == 0.0f)
            {
                fSizeForm = DefFontSizeControl;
            }
            else
            {
                fSizeForm = FontSizeControl;
            }
            if (FontSizeTxtRes == 0.0f)
            {
                fSizeTxtRes = DefFontSizeTxtRes;
            }
            else
            {
                fSizeTxtRes = FontSizeTxtRes;
            }
            if (FontSizeRbtn == 0.0f)
            {
                fSizeRbtn = DefFontSizeRbtn;
            }
            else
            {
                fSizeRbtn = FontSizeRbtn;
            }
            if (FontSizeMenu == 0.0f)
            {
                fSizeMenu = DefFontSizeMenu;
            }
            else
            {
                fSizeMenu = FontSizeMenu;
            }
            // Each zoom level adds one point per step above Defaut. A value outside the named
            // members matches no case and leaves the step at 0.
            switch (Zoom)
            {
                case eZoomFactor.Defaut:
                    {
                        // Returning here skips the rounding below, so fractional sizes are kept at
                        // the default zoom.
                        return;
                    }
                case eZoomFactor.M:
                    {
                        nZoomFactor = 1;
                    }
                    break;
                case eZoomFactor.L:
                    {
                        nZoomFactor = 2;
                    }
                    break;
                case eZoomFactor.XL:
                    {
                        nZoomFactor = 3;
                    }
                    break;
                case eZoomFactor.XXL:
                    {
                        nZoomFactor = 4;
                    }
                    break;
            }
            fSizeForm = (float)Math.Round(fSizeForm + nZoomFactor);
            fSizeTxtRes = (float)Math.Round(fSizeTxtRes + nZoomFactor);
            fSizeRbtn = (float)Math.Round(fSizeRbtn + nZoomFactor);
            fSizeMenu = (float)Math.Round(fSizeMenu + nZoomFactor);
        }
        /// <summary>
        /// Maps SaleGrassiDecimali to a short: 1 when it is set and 0 otherwise.
        /// </summary>
        public static short GetSGDec()
        {
            if (SaleGrassiDecimali)
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Type.GetType returns null when the type is not found, and Mono.Runtime exists only under
        /// the Mono runtime. The result selects the password format on both load and save.
        /// </summary>
        public static Boolean IsMonoRunning()
        {
            Type monoRuntimeType = Type.GetType("Mono.Runtime");
            if (monoRuntimeType != null)
            {
                return true;
            }
            return false;
        }

    }

}
