using System;
using System.Collections;
using System.Xml.Serialization;

namespace WispBuilder
{
	/// <summary>
	/// The six files of one language: SSIDs, branding, locations, help, connection and the wizard
	/// file with its three sub-wizards.
	/// </summary>
	[Serializable]
	public class LanguageSupported
	{
		/// <summary>
		/// the language code, for example "en"
		/// </summary>
		public String language = "";
		public FileSsids fileSsids = new FileSsids();
		public FileBranding fileBranding = new FileBranding();
		public FileLocation fileLocation = new FileLocation();
		public FileHelp fileHelp = new FileHelp();
		public FileConnection fileConnection = new FileConnection();
		public FileWizard fileWizard = new FileWizard();

		public LanguageSupported()
		{
		}

		public LanguageSupported(String language)
		{
			this.language = language;
		}
	}

	/// <summary>
	/// The workspace's list of languages. XmlSerializer saves it as an array of its items, through
	/// the indexer and Add.
	/// </summary>
	[Serializable]
	public class SupportedLanguages : CollectionBase
	{
		/// <summary>
		/// The workspace's panels, which every wizard file of a new language is joined to. Not
		/// serialized; Workspace.FinishDeserialize sets it again after Open.
		/// </summary>
		[XmlIgnore]
		public PanelColl panelCollection;

		public SupportedLanguages()
		{
		}

		public SupportedLanguages(PanelColl panelCollection)
		{
			this.panelCollection = panelCollection;
		}

		public LanguageSupported this[int index]
		{
			get { return (LanguageSupported)List[index]; }
		}

		public void Add(LanguageSupported languageSupported)
		{
			List.Add(languageSupported);
		}

		/// <summary>
		/// Creates the language and joins its wizard files to the panels and to this list, as
		/// Workspace.FinishDeserialize joins a loaded language.
		/// </summary>
		public LanguageSupported AddNew(String language)
		{
			LanguageSupported languageSupported = new LanguageSupported(language);
			languageSupported.fileWizard.fileSignup.panelCollection = panelCollection;
			languageSupported.fileWizard.fileRenewal.panelCollection = panelCollection;
			languageSupported.fileWizard.filePasswordChange.panelCollection = panelCollection;
			languageSupported.fileWizard.languagesSupported = this;
			Add(languageSupported);
			return languageSupported;
		}

		/// <returns>null if not found, else the language</returns>
		public LanguageSupported Get(String language)
		{
			foreach (LanguageSupported languageSupported in List)
			{
				if (languageSupported.language == language)
					return languageSupported;
			}
			return null;
		}

		public void Remove(LanguageSupported languageSupported)
		{
			List.Remove(languageSupported);
		}

		/// <summary>
		/// publish the files of every language
		/// </summary>
		/// <returns>empty string if no error, else each language's errors under its header</returns>
		public String Publish()
		{
			String error = "";
			foreach (LanguageSupported language in List)
			{
				String languageError = language.fileSsids.Publish();
				languageError += language.fileBranding.Publish();
				languageError += language.fileLocation.Publish();
				languageError += language.fileHelp.Publish();
				languageError += language.fileConnection.Publish();
				languageError += language.fileWizard.Publish();
				if (languageError.Length > 0)
					error += SR.ErrorLanguageHeader(language.language, languageError);
			}
			return error;
		}

		/// <summary>
		/// validate the files of every language; files marked same as English are left out, as
		/// Publish leaves them out
		/// </summary>
		/// <returns>empty string if all are valid, else each language's messages under its header</returns>
		public String ValidateAll()
		{
			String error = "";
			foreach (LanguageSupported language in List)
			{
				String languageError = Validate(language.fileSsids);
				languageError += Validate(language.fileBranding);
				languageError += Validate(language.fileLocation);
				languageError += Validate(language.fileHelp);
				languageError += Validate(language.fileConnection);
				if (!language.fileWizard.sameAsEnglish)
					languageError += language.fileWizard.ValidateAll();
				if (languageError.Length > 0)
					error += SR.ErrorLanguageHeader(language.language, languageError);
			}
			return error;
		}

		private static String Validate(SubFiles file)
		{
			return file.sameAsEnglish ? "" : file.Validate();
		}
	}
}
