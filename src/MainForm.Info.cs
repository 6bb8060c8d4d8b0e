/*
 * Builds and shows the "Info" (About) dialog for the main form when the Info menu item is clicked.
 * The handler records the About action in the shared Global state, creates an InfoBox, and fills
 * its rich text control through a three-argument AppendText overload that takes the text, a colour
 * and a flag. It then chooses one of two hard-coded text blocks from Global.Langue: French for
 * eLangue.fr, Italian for every other value. Each block is a tagline, build notes, thanks and a
 * per-version change history. The dialog is shown modally and disposed once the user closes it.
 */
namespace VelsaRix
{
	using System;
	using System.Resources;
	using System.Drawing;
	using System.Windows.Forms;

	public partial class MainForm
	{
		#region Callbacks
		#region Bouton Info
		/// <summary>
		/// Click handler for the Info item. It fills a fresh InfoBox completely before showing it,
		/// so the user never sees the text being added. Nothing here reads the dialog's result; its
		/// only lasting effect outside the dialog is the Global.ActionBouton assignment made first.
		/// </summary>
		private void OnItmInfoClick(object sender, EventArgs e)
		{
			// Gestion IHM
			Global.ActionBouton = Global.eActionBouton.About;
			
			// Variables
			var boite = new InfoBox();
			
			// Uses += rather than = so the suffix is appended to whatever caption the InfoBox
			// constructor set. Because a new InfoBox is created on every click, the suffix is
			// added once per dialog instead of piling up.
			boite.Text += " - Info";
			
			// A local alias for the dialog's rich text control. It points at the same control
			// object, so everything appended through rtb appears in the box that is shown below.
			System.Windows.Forms.RichTextBox rtb = boite.TxtRichInfo;
			
			rtb.AppendText("VelsaRix v." + Global.Version, Color.Blue, true);
			// Both language branches start after this call, so the version line and this call are
			// shared, untranslated content. Anything added here appears in both languages.
			rtb.AppendText("", Color.Black, false);
			
			// Gestion des messages selon la langue courante
			if ((Global.Langue == Global.eLangue.fr))
			{
				// This branch runs only when Global.Langue equals eLangue.fr. Any other value,
				// including one added to the enum later, falls to the Italian else block. The
				// trailing Environment.NewLine inserts a platform line break: CR LF on Windows, LF
				// when run under Mono on Linux.
				rtb.AppendText("Calculateur d'empâtement pour pizza." + Environment.NewLine, Color.Black, true);
				rtb.AppendText("Développée par Sydetro avec SharpDevelop v4.4", Color.Black, false);
				rtb.AppendText("Langage C#, Microsoft .NET Framework 4.0" + Environment.NewLine, Color.Black, false);
				// Colour marks each section. Blue is used for the title and the version headings,
				// black for descriptive lines, and green for this thanks section, which runs
				// through the resource credits.
				rtb.AppendText("Merci à:", Color.Green, false);
				rtb.AppendText("- Biga88 et Farinello pour les formules de calcul de la levure.", Color.Green, false);
				rtb.AppendText("- Farinello pour les formules de calcul des heures de maturation, de la force de la farine, et la conversion protéine / force.", Color.Green, false);
				rtb.AppendText("- Sforna pour les idées d'amélioration.", Color.Green, false);
				rtb.AppendText("- Acqua71 pour le calcul de la dureté de l'eau.", Color.Green, false);
				rtb.AppendText("- Alex Sample pour l'icone application.", Color.Green, false);
				// An empty string in black with the flag false. The same call is used between
				// sections and between version entries further down, so any change to how the
				// overload handles empty text affects the spacing of the whole dialog.
				rtb.AppendText("", Color.Black, false);
				// The Environment.NewLine here and on the credits line below are appended inside
				// the string itself, independently of whatever the overload adds. This is why
				// these lines can end differently from neighbouring calls.
				rtb.AppendText("Merci aux membres de La Verace (www.laverace.info/forum/) et PizzaNapo (http://pizzanapo.fr)" + Environment.NewLine, Color.Green, false);
				rtb.AppendText("Les ressources graphiques utilisées sont libres d'utilisation et proviennent de sources diverses dont:", Color.Green, false);
				rtb.AppendText("www.iconarchive.com, http://findicons.com, www.freeiconspng.com, www.clipartsgram.com" + Environment.NewLine, Color.Green, false);
				// The change history starts here, ordered oldest first. Each version is a blue
				// heading, followed by one or more black entry lines, then a black empty-string
				// call as a separator.
				rtb.AppendText("v1.0 - 10/02/2016 - Sydetro", Color.Blue, false);
				rtb.AppendText("- 1ère version inspirée de WinECP (collaboration avec tkvel) et de CalcolaPizza.", Color.Black, false);
				rtb.AppendText("", Color.Black, false);
				rtb.AppendText("v1.1 - 27/02/2016 - Sydetro", Color.Blue, false);
				rtb.AppendText("- exportation des résultats sous forme d'e-mail.", Color.Black, false);
				rtb.AppendText("", Color.Black, false);
				rtb.AppendText("v1.2 - 26/03/2016 - Sydetro",Color.Blue, false);
				rtb.AppendText("- estimation des heures de maturation en fonction de la force de la farine (formule de Farinello).", Color.Black, false);
				rtb.AppendText("- conversion protéines / force farine (formule de Farinello).", Color.Black, false);
				rtb.AppendText("- calcul des quantités pour un mélange de farines.", Color.Black, false);
				rtb.AppendText("", Color.Black, false);
				// From this heading on, some versions put their dates on each entry line instead
				// of the heading. This is only a text convention; the colours and flags stay the
				// same.
				rtb.AppendText("v1.3 - Sydetro", Color.Blue, false);
				rtb.AppendText("- 29/03/2016: calcul de la force moyenne d'un mix de farines.", Color.Black, false);
				rtb.AppendText("- 09/04/2016: bugfix sur mise à zéro qté de farine et ajout prévisualisation e-mail.", Color.Black, false);
				rtb.AppendText("", Color.Black, false);
				rtb.AppendText("v1.4 - Sydetro", Color.Blue, false);
				rtb.AppendText("- 17/04/2016: calcul de la température moyenne pointage/apprêt.", Color.Black, false);
				rtb.AppendText("- 17/04/2016: correctifs mineurs et ajout indicateur LED.", Color.Black, false);
				rtb.AppendText("- 19/04/2016: bugfix sur calcul température moyenne.", Color.Black, false);
				rtb.AppendText("- 21/04/2016: bugfix sur récupération des valeurs avant calcul.", Color.Black, false);
				rtb.AppendText("", Color.Black, false);
				rtb.AppendText("v1.5 - Sydetro", Color.Blue, false);
				rtb.AppendText("- 23/04/2016: calcul automatique des ingrédients pour l'option 2 (idée: Sforna).", Color.Black, false);
				rtb.AppendText("- 25/04/2016: conversion vers Framework .NET 4.0 (était 3.5)", Color.Black, false);
				rtb.AppendText("", Color.Black, false);
				// A heading followed by several entry lines. The number of black lines per version
				// is free, so adding an entry to an existing version only needs another black call
				// before that version's separator.
				rtb.AppendText("v1.6 - Sydetro",Color.Blue, false);
				rtb.AppendText("- 05/06/2016: possibilité de définir les horaires détaillés pour chaque phase TA/Frigo.", Color.Black, false);
				rtb.AppendText("- 11/06/2016: les résultats peuvent être exportés via copier/coller dans le presse-papiers.", Color.Black, false);
				rtb.AppendText("- 18/06/2016: les recettes peuvent être importées et exportées via copier/coller dans le presse-papiers.", Color.Black, false);
				rtb.AppendText("- 22/06/2016: adaptation des nouvelles fonctionnalités pour Mono.", Color.Black, false);
				rtb.AppendText("- 28/06/2016: bugfix sur suppression de ligne dans les horaires détaillés.", Color.Black, false);
				rtb.AppendText("", Color.Black, false);
				rtb.AppendText("v1.7 - Sydetro", Color.Blue, false);
				rtb.AppendText("- 17/08/2016: nouvelle formule de Farinello avec corrections pour températures élevées.", Color.Black, false);
				rtb.AppendText("- 21/09/2016: ajout preset levure et conversions farine/eau.", Color.Black, false);
				rtb.AppendText("- 24/09/2016: amélioration de l'affichage dans les fenêtres d'infos.", Color.Black, false);
				rtb.AppendText("- 24/09/2016: sauvegarde du choix de formule avec la recette.", Color.Black, false);
				rtb.AppendText("", Color.Black, false);
				// New versions go in this same sequence. Keep the colour pattern, and insert a
				// matching entry at the same place in the Italian branch, so both languages list
				// the same history.
				rtb.AppendText("v1.8 - Sydetro",Color.Blue, false);
				rtb.AppendText("- 15/10/2016: ajout de RenreTor pour la mise à jour automatique.", Color.Black, false);
				rtb.AppendText("- 15/10/2016: amélioration de la possibilité de choisir de la formule.", Color.Black, false);
				rtb.AppendText("", Color.Black, false);
				rtb.AppendText("v1.9 - Sydetro", Color.Blue, false);
				rtb.AppendText("- 22/12/2016: ajout calcul de la dureté de l'eau (formule de Acqua71).", Color.Black, false);
				rtb.AppendText("- 27/12/2016: refonte de la gestion et du controle des saisies dans l'IHM.", Color.Black, false);
				rtb.AppendText("", Color.Black, false);
				rtb.AppendText("v2.0 - Sydetro", Color.Blue, false);
				rtb.AppendText("- 03/01/2017: ajout gestion de la PDR avec typologie et coefficients définis par Farinello.", Color.Black, false);
				rtb.AppendText("- 07/01/2017: possibilité de zoomer l'IHM. Ajout de l'icone application", Color.Black, false);
				rtb.AppendText("", Color.Black, false);
				rtb.AppendText("v2.1 - 25/01/2017 - Sydetro", Color.Blue, false);
				rtb.AppendText("- bugfix sur utilisation des coefficients pour le calcul de la PDR.", Color.Black, false);
				rtb.AppendText("- possibilité d'ignorer le pouvoir levant de la PDR.", Color.Black, false);
				rtb.AppendText("- valeurs par défaut modifiables dans la configuration.", Color.Black, false);
				rtb.AppendText("", Color.Black, false);
				rtb.AppendText("v2.2 - Sydetro", Color.Blue, false);
				rtb.AppendText("- 07/05/2017: possibilité de redimensionner la fenêtre principale.", Color.Black, false);
				rtb.AppendText("- 08/05/2017: possibilité d'avoir 1 décimale pour sel et huile.", Color.Black, false);
				rtb.AppendText("", Color.Black, false);
				rtb.AppendText("v2.3 - 29/07/2017 - Sydetro",Color.Blue, false);
				rtb.AppendText("- modifié limite inf du coefficient Farinello2.", Color.Black, false);
				rtb.AppendText("", Color.Black, false);
				rtb.AppendText("v2.4 - 25/12/2017 -Sydetro", Color.Blue,false);
				rtb.AppendText("- possibilité de calculer la PDR sur la farine seule et simplification des calculs: on ne prend plus en compte le pourvoir levant.", Color.Black, false);
				rtb.AppendText("", Color.Black, false);
				rtb.AppendText("v2.5 - 02/01/2018 - Sydetro", Color.Blue, false);
				rtb.AppendText("- possibilité de changer les polices de caractères.", Color.Black, false);
				rtb.AppendText("- amélioration de la compatibilité avec Wine.", Color.Black, false);
				rtb.AppendText("", Color.Black, false);
				rtb.AppendText("v2.6 - 06/01/2018 - Sydetro", Color.Blue, false);
				rtb.AppendText("- gestion du type de levure (F)raiche ou (S)èche.", Color.Black, false);
				rtb.AppendText("", Color.Black, false);
				// A multi-entry block again, with the dates per entry. The heading colour and flag
				// match every other version heading, so readers can still scan the headings by
				// colour.
				rtb.AppendText("v3.0 - Sydetro", Color.Blue, false);
				rtb.AppendText("- 12/01/2018: refonte de l'IHM et sauvegarde des dimensions de la fenêtre principale.", Color.Black, false);
				rtb.AppendText("- 20/01/2018: meilleure gestion de la réussite des calculs et des paramètres erronés.", Color.Black, false);
				rtb.AppendText("- 22/01/2018: modifié ordre d'affichage des résultats.", Color.Black, false);
				rtb.AppendText("- 27/01/2018: supprimé huile des résultats lorsque qté nulle.", Color.Black, false);
				rtb.AppendText("", Color.Black, false);
				rtb.AppendText("v3.1 - Sydetro", Color.Blue, false);
				rtb.AppendText("- 16/02/2018: bugfix sur calcul levure en preset sur farine pour quantités option 2.", Color.Black, false);
				rtb.AppendText("- 26/02/2018: ajout impression écran des résultats.", Color.Black, false);
				rtb.AppendText("", Color.Black, false);
				rtb.AppendText("v3.2 - 01/03/2018 - Sydetro", Color.Blue, false);
				rtb.AppendText("- adaptations pour la teglia.", Color.Black, false);
				rtb.AppendText("", Color.Black, false);
				rtb.AppendText("v3.3 - Sydetro", Color.Blue, false);
				rtb.AppendText("- 17/03/2018: gestion de l'autolyse.", Color.Black, false);
				rtb.AppendText("- 23/03/2018: meilleure gestion des dimensions de la teglia.", Color.Black, false);
				rtb.AppendText("- 24/03/2018: bugfix au chargement de recette en mode preset.", Color.Black, false);
				rtb.AppendText("", Color.Black, false);
				rtb.AppendText("v3.4 - Sydetro", Color.Blue, false);
				rtb.AppendText("- 15/06/2018: nouveau calcul des proportions des ingrédients.", Color.Black, false);
				rtb.AppendText("", Color.Black, false);
				rtb.AppendText("v3.5 - Sydetro", Color.Blue, false);
				rtb.AppendText("- 18/08/2018: modifié limites du coef Farinello2. Ajout info calcul dans les résultats.", Color.Black, false);
				rtb.AppendText("", Color.Black, false);
				rtb.AppendText("v3.6 - Sydetro",Color.Blue, false);
				rtb.AppendText("- 25/11/2018: possibilité de spécifier jusqu'à 3 poids de pâtons différents dans la même recette.", Color.Black, false);
				rtb.AppendText("", Color.Black, false);
				// The last version in the French history. It ends without the empty-string
				// separator that follows earlier versions, so a new version added after it needs a
				// separator inserted before its heading.
				rtb.AppendText("v4.0 - Sydetro",Color.Blue, false);
				// The final black entry of the French text. After it, control skips the else block
				// and goes straight to showing the dialog.
				rtb.AppendText("- 20/05/2019: ajout du calcul de la biga.", Color.Black, false);
			}
			else
			{
				// The Italian branch mirrors the French one call for call: the same number of
				// AppendText calls, in the same order, with the same colours and flags, so the
				// layout is the same in both languages. Unlike its French counterpart, this
				// tagline has no embedded Environment.NewLine.
				rtb.AppendText("Calcolatore di impasti per pizza.", Color.Black, true);
				rtb.AppendText("Sviluppato da Sydetro con SharpDevelop v4.4", Color.Black, false);
				rtb.AppendText("Linguaggio C#, Microsoft .NET Framework v4.0" + Environment.NewLine, Color.Black, false);
				// The green thanks section begins here, as in the French branch. It continues
				// through the resource credits two calls below.
				rtb.AppendText("Si ringraziano:", Color.Green, false);
				rtb.AppendText("- Biga88 e Farinello per le formule di calcolo del lievito.", Color.Green, false);
				rtb.AppendText("- Farinello per le formule di calcolo delle ore di maturazione, della forza della farina, e la converzione proteine / forza.", Color.Green, false);
				rtb.AppendText("- Sforna per le idee di miglioramento.", Color.Green, false);
				rtb.AppendText("- Acqua71 per il calcolo della durezza dell'acqua.", Color.Green, false);
				rtb.AppendText("- Alex Sample per l'icona dell'applicazione.", Color.Green, false);
				rtb.AppendText("", Color.Black, false);
				// As in the French block, this line and the credits line carry an embedded
				// Environment.NewLine in addition to whatever the overload appends.
				rtb.AppendText("Grazie ai membri di La Verace (www.laverace.info/forum/) e PizzaNapo (http://pizzanapo.fr)" + Environment.NewLine, Color.Green, false);
				rtb.AppendText("Le risorse grafiche utilizzate sono libere da utilizzare e provengono da siti vari, tra cui:", Color.Green, false);
				rtb.AppendText("www.iconarchive.com, http://findicons.com, www.freeiconspng.com, www.clipartsgram.com" + Environment.NewLine, Color.Green, false);
				// The Italian change history starts with the same oldest-first order and the same
				// blue-heading, black-entries, empty-separator structure as the French history
				// above.
				rtb.AppendText("v1.0 - 10/02/2016 - Sydetro", Color.Blue, false);
				rtb.AppendText("- Prima versione ispirata da WinECP (collaborazione con tkvel) e da CalcolaPizza.", Color.Black, false);
				rtb.AppendText("", Color.Black, false);
				rtb.AppendText("v1.1 - 27/02/2016 - Sydetro", Color.Blue, false);
				rtb.AppendText("- esportazione dei risultati sotto forma di e-mail.", Color.Black, false);
				rtb.AppendText("", Color.Black, false);
				rtb.AppendText("v1.2 - 26/03/2016 - Sydetro",Color.Blue, false);
				rtb.AppendText("- stima delle ore di maturazione in base alla forza della farina (formula di Farinello).", Color.Black, false);
				rtb.AppendText("- converzione proteine / forza farina (formula Farinello).", Color.Black, false);
				rtb.AppendText("- calcolo delle quantità per un mix di farine.", Color.Black, false);
				rtb.AppendText("", Color.Black, false);
				rtb.AppendText("v1.3 - Sydetro", Color.Blue, false);
				rtb.AppendText("- 29/03/2016: calcolo della forza media per un mix di farine.", Color.Black, false);
				rtb.AppendText("- 09/04/2016: bugfix su azzeramento della quantità di farina e aggiunto anteprima e-mail.", Color.Black, false);
				rtb.AppendText("", Color.Black, false);
				rtb.AppendText("v1.4 - Sydetro", Color.Blue, false);
				rtb.AppendText("- 17/04/2016: calcolo della temperatura media puntata/appretto.", Color.Black, false);
				rtb.AppendText("- 17/04/2016: correzioni minori e aggiunto di indicatore LED.", Color.Black, false);
				rtb.AppendText("- 19/04/2016: bugfix sul calcolo temperatura media.", Color.Black, false);
				rtb.AppendText("- 21/04/2016: bugfix sul recupero dei valori prima il calcolo.", Color.Black, false);
				rtb.AppendText("", Color.Black, false);
				rtb.AppendText("v1.5 - Sydetro", Color.Blue, false);
				rtb.AppendText("- 23/04/2016: calcolo automatico degli ingredienti per l'opzione 2 (idea: Sforna).", Color.Black, false);
				rtb.AppendText("- 25/04/2016: conversione in Framework .NET 4.0 (era 3.5)", Color.Black, false);
				rtb.AppendText("", Color.Black, false);
				rtb.AppendText("v1.6 - Sydetro",Color.Blue, false);
				rtb.AppendText("- 05/06/2016: possibilità di dettagliare le tempistiche per ogni fase TA/Frigo.", Color.Black, false);
				rtb.AppendText("- 11/06/2016: i risultati possono essere esportati via copia/incolla nella clipboard.", Color.Black, false);
				rtb.AppendText("- 18/06/2016: le ricette possono essere importate et esportate via copia/incolla nella clipboard.", Color.Black, false);
				rtb.AppendText("- 22/06/2016: adattamento delle nuove funzionalità per Mono", Color.Black, false);
				rtb.AppendText("- 28/06/2016: bugfix di soppressione linea nelle tempistiche dettagliati.", Color.Black, false);
				rtb.AppendText("", Color.Black, false);
				rtb.AppendText("v1.7 - Sydetro", Color.Blue, false);
				rtb.AppendText("- 17/08/2016: nuova formula di Farinello con correzione per temperature elevate.", Color.Black, false);
				rtb.AppendText("- 21/09/2016: aggiunta preset lievito e conversioni farina/acqua.", Color.Black, false);
				rtb.AppendText("- 24/09/2016: miglioramento dalla visualizzazione delle informazioni.", Color.Black, false);
				rtb.AppendText("- 24/09/2016: backup scelta di formula con la ricetta.", Color.Black, false);
				rtb.AppendText("", Color.Black, false);
				// The headings in this branch must stay in step with the French ones. Each version
				// appears at the same position in both lists, so the two dialogs read the same
				// apart from the language.
				rtb.AppendText("v1.8 - Sydetro",Color.Blue, false);
				rtb.AppendText("- 15/10/2016: aggiunta di RenreTor per l'aggiornamento automatico.", Color.Black, false);
				rtb.AppendText("- 15/10/2016: miglioramento della possibilità di scegliere la formula.", Color.Black, false);
				rtb.AppendText("", Color.Black, false);
				rtb.AppendText("v1.9 - Sydetro", Color.Blue, false);
				rtb.AppendText("- 22/12/2016: aggiunta calcolo della durezza dell'acqua (formula di Acqua71).", Color.Black, false);
				rtb.AppendText("- 27/12/2016: revisione della gestione e del controllo dei dati inseriti nella GUI.", Color.Black, false);
				rtb.AppendText("", Color.Black, false);
				rtb.AppendText("v2.0 - Sydetro", Color.Blue, false);
				rtb.AppendText("- 03/01/2017: aggiunta gestione della PDR con tipologie e coefficenti definiti da Farinello.", Color.Black, false);
				rtb.AppendText("- 07/01/2017: possibilità di zoomare la GUI. Aggiunta icona dell'applicazione.", Color.Black, false);
				rtb.AppendText("", Color.Black, false);
				rtb.AppendText("v2.1 - 25/01/2017- Sydetro", Color.Blue, false);
				rtb.AppendText("- bugfix sull'uso dei coeficienti per il calcolo della PDR.", Color.Black, false);
				rtb.AppendText("- possibilità di non considerare il potere lievitanto della PDR.", Color.Black, false);
				rtb.AppendText("- modifica delle impostazioni predefinite nella configurazione.", Color.Black, false);
				rtb.AppendText("", Color.Black, false);
				rtb.AppendText("v2.2 - Sydetro", Color.Blue, false);
				rtb.AppendText("- 07/05/2017: possibilità di ridimensionare la finestra principale.", Color.Black, false);
				rtb.AppendText("- 08/05/2017: possibilità di avere una decimale per sale e grassi.", Color.Black, false);
				rtb.AppendText("", Color.Black, false);
				rtb.AppendText("v2.3 - 29/07/2017 - Sydetro",Color.Blue, false);
				rtb.AppendText("- modificato il limite inf del coefficente Farinello2.", Color.Black, false);
				rtb.AppendText("", Color.Black, false);
				rtb.AppendText("v2.4 - 25/12/2017 - Sydetro", Color.Blue, false);
				rtb.AppendText("- possibilità di calcolare la PDR sulla farina sola e semplificazione dei calcoli: non si tiene più conto del potere lievitante.", Color.Black, false);
				rtb.AppendText("", Color.Black, false);
				rtb.AppendText("v2.5 - 02/01/2018 - Sydetro", Color.Blue, false);
				rtb.AppendText("- possibilità di cambiare font.", Color.Black, false);
				rtb.AppendText("- migliore compatibilità con Wine.", Color.Black, false);
				rtb.AppendText("", Color.Black, false);
				rtb.AppendText("v2.6 - 06/01/2018 - Sydetro", Color.Blue, false);
				rtb.AppendText("- gestione del tipo di lievito (F)resco o (S)ecco.", Color.Black, false);
				rtb.AppendText("", Color.Black, false);
				// A multi-entry version block that mirrors the French one. Its four black entries
				// match the four French lines one to one.
				rtb.AppendText("v3.0 - Sydetro", Color.Blue, false);
				rtb.AppendText("- 12/01/2018: revisione della GUI e registrazione delle dimensioni della finestra principale.", Color.Black, false);
				rtb.AppendText("- 20/01/2018: migliore gestione del successo dei calcoli e dei parametri errati.", Color.Black, false);
				rtb.AppendText("- 22/01/2018: cambiato ordine di visualizzazione dei risultati.", Color.Black, false);
				rtb.AppendText("- 27/01/2018: rimosso i grassi dai risultati quando sono zero.", Color.Black, false);
				rtb.AppendText("", Color.Black, false);
				rtb.AppendText("v3.1 - Sydetro", Color.Blue, false);
				rtb.AppendText("- 16/02/2018: bugfix sul calcolo lievito con preset sulla farina per quantità opzione 2.", Color.Black, false);
				rtb.AppendText("- 26/02/2018: aggiunta screenshot dei risultati.", Color.Black, false);
				rtb.AppendText("", Color.Black, false);
				rtb.AppendText("v3.2 - 01/03/2018 - Sydetro", Color.Blue, false);
				rtb.AppendText("- adattamenti per la teglia.", Color.Black, false);
				rtb.AppendText("", Color.Black, false);
				rtb.AppendText("v3.3 - Sydetro", Color.Blue, false);
				rtb.AppendText("- 17/03/2018: gestione dell'autolisi.", Color.Black, false);
				rtb.AppendText("- 23/03/2018: migliore gestione delle dimensioni della teglia.", Color.Black, false);
				rtb.AppendText("- 24/03/2018: bugfix nel caricamento ricetta in modo preset.", Color.Black, false);
				rtb.AppendText("", Color.Black, false);
				rtb.AppendText("v3.4 - Sydetro", Color.Blue, false);
				rtb.AppendText("- 15/06/2018: nuovo calcolo delle proporzioni degli ingredienti.", Color.Black, false);
				rtb.AppendText("", Color.Black, false);
				rtb.AppendText("v3.5 - Sydetro", Color.Blue, false);
				rtb.AppendText("- 18/08/2018: modificato i limiti del coef Farinello2. Aggiunta info calcolo nei risultati.", Color.Black, false);
				rtb.AppendText("", Color.Black, false);
				rtb.AppendText("v3.6 - Sydetro",Color.Blue, false);
				rtb.AppendText("- 25/11/2018: possibilità di specificare fino a 3 grammature diverse per i panielli nella stessa ricetta.", Color.Black, false);
				rtb.AppendText("", Color.Black, false);
				// The last Italian version heading. Like the French list, it has no separator
				// after its final entry.
				rtb.AppendText("v4.0 - Sydetro",Color.Blue, false);
				// The last text appended in either branch. After this, the control holds the
				// complete dialog text for the Italian case.
				rtb.AppendText("- 20/05/2019: aggiunta del calcolo della biga.", Color.Black, false);
			}
			
			// ShowDialog blocks this handler until the user closes the box, so the Dispose call
			// below runs only after the dialog has been dismissed.
			boite.ShowDialog();
			// A form shown with ShowDialog is hidden rather than disposed when it closes, so its
			// window handle and controls are released only by this explicit Dispose. The dialog
			// must not be used after this line.
			boite.Dispose();
		}
		#endregion
		#endregion
	} // Fin de la classe MainForm
} // Fin du namespace
