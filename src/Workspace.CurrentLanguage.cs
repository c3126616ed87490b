namespace WispBuilder
{
    /// <summary>
    /// Holds everything that is being edited: the master index, one set of subfiles for each
    /// language, and the shared wizard panels. Importer fills it and reads it back.
    /// </summary>
    public partial class Workspace
    {
        //Language support

        public string currentLanguage = "en";

        /// <summary>
        /// Constructs nothing. Every field but currentLanguage stays null, including the master
        /// index and the panel lists.
        /// </summary>
        public Workspace(string file)
        {
        }

  
    }
}
