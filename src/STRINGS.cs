/*
 * Holds every user-facing console and error text as a public static, non-readonly string, English
 * by default. SetLangIta overwrites all 24 fields in place with Italian texts, so callers that
 * read a field after that call get Italian. Callers that read it earlier keep English. Many
 * entries are fragments that end in a space or ": ", because callers build messages by
 * concatenation, as XMLConverter does with FileNotExists, MainConvertedIn and ConversionError.
 */
using System.CodeDom.Compiler;
using System.Linq;
using System.Reflection;

namespace MY
{
    public static class STRINGS
    {
        public static string ConsoleCopyright = "*** Copyright (c) 2023-4 Carlo Fontana - See license on apps.example\n*** Free for personal use, needs a license for the comercial use.";
        /// <summary>
        /// Built once, when the class is initialized: the program name in the syntax line comes
        /// from the executing assembly's name, so renaming the assembly changes the help text
        /// without editing this string. The text ends on a colon with no option values of its own.
        /// </summary>
        public static string ConsoleHelp = "*** Syntax:\n" + Assembly.GetExecutingAssembly().GetName().Name + " [SWITCHES]\t<a file> <a second file> etc.\n" +
                           "<a file> etc.\t\tone or more filenames, separated by spaces. \n\t\t\tThe list can contain wildcard as * or ? and relative paths.\n" +
                           "-l  | --license\t\tOpen file license.txt containing the license agreement.\n" +
                           "-r  | --readme\t\tOpen file README.html containing a short guide on use and installation.\n" +
                           "--log\t\t\tOpen log file (stored in user's documents folder).\n" +
                           "*** PERMANENT OPTIONS (once setted, remain saved):\n" +
                           "-ss=|--stylesheet=\"f\"\tUse the XSL file \"f\" as a style sheet to display invoices.\n" +
                           "-ss=ade\t\t\tAbbreviation for the full sheet from Agenzia delle Entrate.\n" +
                           "-ss=pa\t\t\tAbbreviation for the full sheet-InvoicesPA from Agenzia delle Entrate.\n" +
                           "-ss=iw\t\t\tAbbreviation for the ItalWork synthetic style sheet.\n" +
                           "-ss=as\t\t\tAbbreviation for the AssoSoftware synthetic style sheet .\n" +
                           "-ss=st\t\t\tAbbreviation for the South Tyrol intemediate style sheet.\n" +
                           "-o  | --open \t\tAuto open, with the default application for the file type, the decrypted file[s].\n\t\t\tFor security reasons, a maximum of 16 files will be opened.\n" +
                           "-no | --noopen\t\tNOT automatically open decrypted files.\n" +
                           "-s  | --silent\t\tNOT write any output\n" +
                           "-v  | --verbose\t\tWrite a verbose output.\n" +
                           "-a  | --associate\tAssociate this program to automatically open .xml files (only for Windows).\n\t \t " +
                           "\tThe association should be redo each time the program is moved.\n" +
                           "*** CURRENT OPTIONS are:";
        public static string ConsoleLanguage = "Current language: ";
        /// <summary>
        /// Ends in a space so that text joined after it stays separated.
        /// </summary>
        public static string ConsoleError = "! Error ";
        public static string Main_BLOCKINGERRORCREATINGDIRECTORY = "Unable to start program, cause unable to create the main dir: ";
        public static string MainNoArguments = "No arguments or file to process. Use --help or -h to get help";
        public static string MainProcessingFile = "Processing files ";
        public static string MainWarningTooManyFilesOpened = "! WARNING: Exceeded the limit of files to open: ";
        public static string MainProcessedXFIles = "Processed files are n. ";
        /// <summary>
        /// The leading and trailing spaces matter: XMLConverter puts this between the XML path and
        /// the PDF path, giving for example "/in/a.xml converted in /in/a.pdf".
        /// </summary>
        public static string MainConvertedIn = " converted in ";
        public static string OptionsWriteError = "writing app settings";
        public static string StylesheetFileNotExist = "stylesheet file not found";
        public static string ShellLinuxNotAssociate = "Not implemented.";
        public static string ShellMacosNotAssociate = "Not needed. Launch the droplet xml2pdf drop files.app / associate it to .xml files.";
        public static string ShellWindowsAssociateOK = "OK: successfully done association.";
        /// <summary>
        /// This and the following file messages end in ": " so that a path or name can be appended,
        /// as XMLConverter does with FileNotExists and the stylesheet or XML path.
        /// </summary>
        public static string FileCreateError = "creating: ";
        public static string RecourceMissing = "resource missing: ";
        public static string FileNotExists = "The file nox exists: ";
        public static string FileGenericError = "The file is corrupted , not accessible or of wrong format: ";
        public static string FileWrong = "The file has wrong format: ";
        /// <summary>
        /// XMLConverter's Error text places this after the exception message and " - ", and before
        /// the XML path.
        /// </summary>
        public static string ConversionError = "during conversion: ";
        public static string UpdateFound = "Found on the site ad update to version";
        public static string UpdateNotFound = "The app is yet updated at version >=";
        public static string UpdateError = "Erro updating from site ";

        /// <summary>
        /// Reassigns every one of the 24 fields above with its Italian text. A string read from
        /// these fields before the call keeps the English text, so the call has to come before
        /// messages are read. Within this class nothing restores the English values, which live
        /// only in the field initializers.
        /// </summary>
        public static void SetLangIta()
        {
            ConsoleCopyright  = "*** Copyright (c) 2023-4 Carlo Fontana - Vedi la licenza su apps.example\n*** Gratis per uso personale, per l'uso professionale/commerciale occorre una licenza.";
            // Recomputed from the assembly name exactly as in the English version, so both help
            // texts show the same program name.
            ConsoleHelp = "*** Sintassi:\n" + Assembly.GetExecutingAssembly().GetName().Name + " [OPZIONI]\t<un file> <un secondo file> etc.\n" +
                           "<un file> etc.\t\tuno o più nomi di file, separati da spazi. \n\t\t\tLa lista può contenere caratteri jolly come * o ? e percorsi relativi.\n" +
                           "-l  | --license\t\tApre il file LICENSE.txt contenente l'accordo di licenza.\n" +
                           "-r  | --readme\t\tApre il file README.html contenente una breve guida su uso e installazione.\n" +
                           "--log\t\t\tApre il file di log (salvato nella cartella documenti dell'utente).\n" +
                           "*** Opzioni PERMANENTI (una volta impostate, rimangono salvate):\n" +
                           "-ss=| --stylesheet=\"f\"\tUsa il file XSL \"f\" come foglio di stile per visualizzare le fatture.\n" +
                           "-ss=ade\t\t\tAbbreviazione per il foglio completo dell'Agenzia delle Entrate.\n" +
                           "-ss=pa\t\t\tAbbreviazione per il foglio completo-FatturePA dell'Agenzia delle Entrate.\n" +
                           "-ss=iw\t\t\tAbbreviazione per il foglio di stile sintetico ItalWork.\n" +
                           "-ss=as\t\t\tAbbreviazione per il foglio di stile sintetico AssoSoftware.\n" +
                           "-ss=st\t\t\tAbbreviazione per il foglio di stile intemedio del Sud Tirolo.\n" +
                           "-o  | --open\t\tApre automaticamente, con il programma di default, i file convertiti.\n" +
                           "-no | --noopen\t\tNON apre i file convertiti.\n\t\t\tPer ragioni di sicurezza, viene aperto un massimo di 16 files.\n" +
                           "-s  | --silent\t\tNON restituisce alcun output.\n" +
                           "-v  | --verbose\t\tRestituisce un output completo.\n" +
                           "-a  | --associate\tAssocia il programma per aprire automaticamente i files .xml (solo per Windows).\n\t \t " +
                           "\tL'associazione va ripetuta ogni volta che il programma viene spostato.\n" +
                           "*** Le OPZIONI CORRENTI sono :";
            // The remaining assignments match the English fields one for one. The trailing spaces
            // and ": " endings are kept, so concatenations elsewhere read the same in both
            // languages.
            ConsoleLanguage = "Linguaggio corrente: ";
            ConsoleError = "! Errore ";
            Main_BLOCKINGERRORCREATINGDIRECTORY = "Impossibile avviare il programma perché è impossibile creare la directory principale: ";
            MainNoArguments = "Nessun argomento o file da esaminare. Usare --help or -h per avere aiuto";
            MainProcessingFile = "Esamino i/il file ";
            MainWarningTooManyFilesOpened = "! ATTENZIONE: superato il limite di file da aprire: ";
            MainProcessedXFIles = "I files esaminati sono n. ";
            MainConvertedIn = " convertito in ";
            OptionsWriteError = "scrivendo le opzioni dell'applicazione";
            StylesheetFileNotExist = "lo styesheet non esiste";
            ShellLinuxNotAssociate = "Non implementato.";
            ShellMacosNotAssociate = "Non necessario. Lanciare il droplet xml2pdf drop files.app / associarlo ai files .xml.";
            ShellWindowsAssociateOK = "OK: associazione andata a buon fine.";
            FileCreateError = "nella creazione: ";
            RecourceMissing = "risorsa mancante: ";
            FileNotExists = "Il file non esiste: ";
            FileGenericError = "Il file è corrotto, non accessibile o di formato errato: ";
            FileWrong = "Il file ha un formato errato: ";
            ConversionError = "durante la conversione: ";
            UpdateFound = "Trovato sul sito l'aggiornamento alla versione";
            UpdateNotFound = "Il programma è già aggiornato alla versione >=";
            UpdateError = "Errore nell'update dal sito ";
        }
    }
    
}
