namespace WispBuilder
{
    /// <summary>
    /// Holds everything that is being edited: the master index, one set of subfiles for each
    /// language, and the shared wizard panels. Importer fills it and reads it back.
    /// </summary>
    public class Workspace
    {
        //Language support

        public string currentLanguage;

        //fields
        public LanguagesSupported languagesSupported;

        /// <summary>
        /// Starts in English with an empty master index, no languages and empty panel lists, so
        /// that importing into a new workspace finds these objects present.
        /// </summary>
        public Workspace()
        { 
            currentLanguage = "en";
            fileMaster = new FileMaster();
            languagesSupported = new LanguagesSupported();
            panelCollection = new PanelCollection();
        }

        /// <summary>
        /// Returns the subfiles for a language. If the language is missing, it is added first, so
        /// the result is never null from this path.
        /// </summary>
        public FileLanguageSupported GetLanguageSupported(string language)
        {
            FileLanguageSupported fls = languagesSupported.Get(language);
            if (fls == null)
            {
                fls = languagesSupported.AddNew(language);
            }
            return fls;
        }

        //others
        public FileMaster fileMaster;

        public PanelCollection panelCollection;

        /// <summary>
        /// Constructs nothing. Every field stays null, including the master index and the panel
        /// lists.
        /// </summary>
        public Workspace(string file)
        {
        }

  
    }
}
