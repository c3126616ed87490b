namespace WispBuilder {
	using System;
	using System.IO; 
	using System.Reflection; 
	using System.Text; 
	using System.Xml.Serialization;
	using System.Collections.Specialized;
	

	// ================================
	[Serializable()]
	public partial class Workspace
	{ 
		// public member data
		// ----------------------------
		[XmlIgnoreAttribute()] 
			public FormMain formMain; 
		public FileMaster fileMaster; 
		[XmlArrayAttribute("SupportedLanguages"),
			XmlArrayItemAttribute("Language", typeof(LanguageSupported))]
		public SupportedLanguages languagesSupported; 
		public PanelColl panelCollection;
		public StringCollection collapsedTreeNodes;

				// static member data
				// ------------------
				public static bool modified = false; 
				public static Encoding xmlEncoding = Encoding.UTF8; 
				public static Encoding fileWizardNXmlEncoding = null;

                public static string PathToSchemas
                {
                    get
                    {
                        // Schemas are looked for beside the running assembly.
                        return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                    }
                }


		// ctor
		// ----
		public Workspace()
		{ 
			Reset();
		}

		public void Reset()
		{ 
			// The constructor calls Reset before formMain can be set, so each link in the chain is
			// checked for null.
			if (null != formMain
				 && null != formMain.formBranding
				 && null != formMain.formBranding.pictureBoxLogo
				 && null != formMain.formBranding.pictureBoxLogo.Image
				) { 
				formMain.formBranding.pictureBoxLogo.Image = 
					null; 
			}
			if (null != formMain
				 && null != formMain.formBranding
				 && null != formMain.formBranding.pictureBoxHeader
				 && null != formMain.formBranding.pictureBoxHeader.Image
				) { 
				formMain.formBranding.pictureBoxHeader.Image = 
					null; 
			}
			
			panelCollection     = new PanelColl(); 
			// The panel collection must be created first, because the language list is built
			// around it.
			languagesSupported  = new SupportedLanguages(panelCollection);
			collapsedTreeNodes  = new StringCollection();
			fileMaster          = new FileMaster();
			// The master file must use the same language list as the workspace, not its own copy.
			fileMaster.languagesSupported = languagesSupported;
			// The domain name is static, so a reset clears it for every workspace.
			SubFiles.domainName = "";
		}

		public void FinishDeserialize(FormMain formMain)
		{ 
			// Don't forget to assign us ourselves!
			this.formMain = formMain;

			// Go thru fileMaster's FileWizard
			fileMaster.languagesSupported = languagesSupported; 
			languagesSupported.panelCollection = panelCollection;

			// Go thru all of the engines in languageSupports
			foreach (LanguageSupported languageSupported in languagesSupported)
			{ 
				// Each wizard file of every language is pointed at the workspace's single panel
				// collection, so shared panels edited anywhere are seen by all of them.
				languageSupported.fileWizard.fileSignup.panelCollection     = panelCollection;
				languageSupported.fileWizard.fileRenewal.panelCollection    = panelCollection;
				languageSupported.fileWizard.filePasswordChange.panelCollection = panelCollection;
				languageSupported.fileWizard.languagesSupported     = languagesSupported;
			} // foreach
		}

		public string Publish()
		{ 
			// Errors from both parts are appended; the master file's come first.
			string errMsg = ""; 

			// Go thru all the files and their engines to publish their wisp files for push up 
			// to the server 
			errMsg += fileMaster.Publish();
			errMsg += languagesSupported.Publish(); 

			// return our error message 
			return errMsg; 
		}

		public void ValidateAll()
		{ 
			string errMsg = ""; 

			// Go thru all the files and their engines to validate them 
			errMsg += fileMaster.Validate();
			errMsg += languagesSupported.ValidateAll(); 

			// Display Validation error to the user 
			fileMaster.DisplayValidation(errMsg);
		}

		public LanguageSupported GetLanguageSupported(string languageKey)
		{ 
			return languagesSupported.Get(languageKey); 
		}
	}
}
