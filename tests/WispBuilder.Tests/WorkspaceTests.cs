/*
 * Exercises a workspace end to end: saving and reopening, publishing every file into a temporary
 * folder, reading those files back through the Importer, and the rules for looking up languages
 * and naming plans. Each test builds its own folder through TestWorkspace.Complete, publishes with
 * Workspace.Publish, which returns an empty string when nothing failed, and then inspects the XML
 * that was written.
 */
using System.IO;
using System.Xml;
using Xunit;

namespace WispBuilder.Tests
{
	public class WorkspaceTests
	{
		[Fact]
		public void SavedWorkspaceReopensWithEveryValueAndTakesNewLanguages()
		{
			string folder = TestWorkspace.NewFolder();
			Workspace workspace = TestWorkspace.Complete(folder);
			string saved = TestWorkspace.Save(workspace);

			Workspace reopened = TestWorkspace.Open(saved);

			// Saving the reopened workspace must give exactly the same text, so any value lost or
			// changed in the round trip fails here.
			Assert.Equal(saved, TestWorkspace.Save(reopened));
			Assert.Equal("hotspot.example", reopened.fileMaster.masterDomainName);
			LanguageSupported fr = reopened.GetLanguageSupported("fr");
			Assert.Equal("Open-fr", ((FileSsids.Ssid)fr.fileSsids.ssids[1]).name);
			Assert.Equal("Airport fr", ((FileLocation.Location)fr.fileLocation.locations[0]).locationLocation);
			PanelPrivacy privacy = (PanelPrivacy)reopened.panelCollection.panelPrivacy[0];
			Assert.Equal("Share my address\nwith partners", privacy.check1.content);
			Assert.True(privacy.check1.check);
			PanelPersonal personal = (PanelPersonal)reopened.panelCollection.panelPersonal[0];
			Assert.Equal(2, personal.salutation.items.Count);
			Assert.Equal("Welcome\nto the hotspot", ((PanelWelcome)reopened.panelCollection.panelWelcome[0]).body);
			PanelPlan plans = (PanelPlan)reopened.panelCollection.panelPlan[0];
			Assert.Equal(SR.DefaultPanelName, plans.Get("Premium").selectedFinish);
			Assert.Equal(2, plans.plans.Count);

			// A language added after reopening gets its own files, and publishing its signup alone
			// still writes every panel element.
			LanguageSupported de = reopened.languagesSupported.AddNew("de");
			TestWorkspace.FillLanguage(de, folder);
			Assert.Equal("", de.fileWizard.fileSignup.Publish());
			// The expected child order is purpose, postToUrl, welcome and plan, then each panel
			// kind the plans include.
			Assert.Equal("purpose postToUrl panel-welcome panel-plan panel-promotion panel-personal panel-contact panel-privacy panel-creditcard panel-billing panel-coupon panel-credentials panel-terms panel-post panel-finish",
				TestWorkspace.Children(TestWorkspace.Load(folder, "de/signup.xml")));
		}

		[Fact]
		public void PublishAllWritesEveryFileAndEachIncludedPanelOnce()
		{
			string folder = TestWorkspace.NewFolder();
			Workspace workspace = TestWorkspace.Complete(folder);
			// A second plan including other panels of the same kinds: each panel is still
			// published once.
			workspace.panelCollection.Add(workspace.panelCollection.panelTerms, "Short terms");
			((PanelPlan)workspace.panelCollection.panelPlan[0]).Get("Premium").selectedTerms = "Short terms";

			// Premium now includes "Short terms" while the default plan keeps the default terms,
			// so two terms panels are due.
			Assert.Equal("", workspace.Publish());

			// One LangSet is written per language, here en and fr.
			Assert.Equal("TTL DomainName UpdateFrom LangSet LangSet", TestWorkspace.Children(TestWorkspace.Load(folder, "master.xml")));
			foreach (string language in new string[] { "en", "fr" })
			{
				foreach (string file in new string[] { "ssids", "branding", "locations", "help", "connection", "register", "signup", "renewal", "password" })
					Assert.True(File.Exists(Path.Combine(folder, language + "/" + file + ".xml")), language + "/" + file);
			}
			XmlDocument signup = TestWorkspace.Load(folder, "en/signup.xml");
			Assert.StartsWith("purpose postToUrl panel-welcome panel-plan panel-", TestWorkspace.Children(signup));
			// The two plans are the default one and Premium.
			Assert.Equal(2, signup.GetElementsByTagName("plan").Count);
			foreach (string panel in new string[] { "promotion", "personal", "contact", "privacy", "creditcard", "billing", "coupon", "credentials", "post", "finish" })
				Assert.Single(signup.SelectNodes("/*/*[local-name()='panel-" + panel + "']"));
			// Both terms panels are written, and their id attributes differ.
			XmlNodeList terms = signup.SelectNodes("/*/*[local-name()='panel-terms']/@id");
			Assert.Equal(2, terms.Count);
			Assert.NotEqual(terms[0].Value, terms[1].Value);
		}

		[Fact]
		public void PublishReportsBlankNamesUnderTheirLanguage()
		{
			string folder = TestWorkspace.NewFolder();
			Workspace workspace = TestWorkspace.Complete(folder);
			workspace.GetLanguageSupported("fr").fileLocation.FileName = "";

			string errors = workspace.Publish();

			// This error is the whole result, so nothing else failed; the locations file with the
			// blank name is skipped while the other fr files are still written.
			Assert.Equal(SR.ErrorLanguageHeader("fr", SR.ErrorTabLanguage + SR.ErrorXmlFileNameBlank(SR.FriendlyLocation)), errors);
			Assert.False(File.Exists(Path.Combine(folder, "fr/locations.xml")));
			Assert.True(File.Exists(Path.Combine(folder, "fr/help.xml")));
		}

		[Fact]
		public void FileSameAsEnglishWritesNothingAndMasterPointsAtEnglish()
		{
			string folder = TestWorkspace.NewFolder();
			Workspace workspace = TestWorkspace.Complete(folder);
			workspace.GetLanguageSupported("fr").fileSsids.sameAsEnglish = true;
			workspace.GetLanguageSupported("fr").fileWizard.fileSignup.sameAsEnglish = true;

			Assert.Equal("", workspace.Publish());

			Assert.False(File.Exists(Path.Combine(folder, "fr/ssids.xml")));
			Assert.False(File.Exists(Path.Combine(folder, "fr/signup.xml")));
			XmlDocument master = TestWorkspace.Load(folder, "master.xml");
			// The last LangSet is the fr one, and its first child is the SSIDs entry.
			XmlNode frSsids = master.DocumentElement.LastChild.FirstChild;
			Assert.Equal("fr", master.DocumentElement.LastChild.Attributes["xml:lang"].Value);
			// With sameAsEnglish set, the URL joins masterDomainName and the English FileUrl.
			Assert.Equal("https://hotspot.example/en/ssids.xml", frSsids["URL"].InnerText);
			XmlDocument register = TestWorkspace.Load(folder, "fr/register.xml");
			// fr/register.xml is still written, and it points its signup at the English file.
			Assert.Equal("https://hotspot.example/en/signup.xml", register.DocumentElement["signup"].InnerText);
		}

		[Fact]
		public void EveryPublishedKindImportsIntoTheChosenLanguage()
		{
			string folder = TestWorkspace.NewFolder();
			// The full workspace is published first; a fresh workspace with languages en and fr
			// then imports those files.
			Assert.Equal("", TestWorkspace.Complete(folder).Publish());
			Workspace workspace = TestWorkspace.New();
			workspace.languagesSupported.AddNew("fr");
			Importer importer = new Importer();
			importer.workspace = workspace;
			// language chooses which language receives the per-language files, so en must stay
			// empty afterwards.
			importer.language = "fr";

			foreach (string file in new string[] { "master", "fr/ssids", "fr/branding", "fr/locations", "fr/help", "fr/connection", "fr/register", "fr/signup" })
				Assert.True(importer.Import(Path.Combine(folder, file + ".xml")), file);

			Assert.Equal(24, workspace.fileMaster.masterTTL);
			Assert.Equal("fr/branding.xml", workspace.GetLanguageSupported("fr").fileBranding.FileUrl);
			LanguageSupported fr = workspace.GetLanguageSupported("fr");
			LanguageSupported en = workspace.GetLanguageSupported("en");
			Assert.Equal(2, fr.fileSsids.ssids.Count);
			Assert.Empty(en.fileSsids.ssids);
			Assert.Equal("Hotspot fr", fr.fileBranding.friendlyName);
			// The imported path leads to a file holding the content FillLanguage wrote.
			Assert.Equal("GIF89a-logo", File.ReadAllText(fr.fileBranding.fileNameForImageLogo));
			Assert.Equal("98402", ((FileLocation.Location)fr.fileLocation.locations[1]).locationZipcode);
			Assert.Equal("MIME-Version: 1.0\n\nHelp", File.ReadAllText(fr.fileHelp.fileNameOfMHTML));
			Assert.Equal(2, fr.fileConnection.certs.Count);
			Assert.Equal("fr/renewal.xml", fr.fileWizard.fileRenewal.FileUrl);
			Assert.Equal("post/signup", fr.fileWizard.fileSignup.postTo);
			PanelColl panels = workspace.panelCollection;
			// The imported signup's plan panel sits at index 1, after the default one, and the
			// signup selects it by that panel's name.
			Assert.Equal(fr.fileWizard.fileSignup.selectedPlan, ((WizardSubPanel)panels.panelPlan[1]).panelName);
			PanelPlan imported = (PanelPlan)panels.Get(panels.panelPlan, fr.fileWizard.fileSignup.selectedPlan);
			Assert.Equal(SR.DefaultPanelName, imported.Get("Premium").selectedCredentials);
			Assert.Equal("SPRING", ((PanelPromo)panels.panelPromo[0]).promoCode.content);
			Assert.Equal("Ada", ((PanelPersonal)panels.panelPersonal[0]).firstName.content);
			Assert.Equal("WA", ((comboBox_t.comboBoxItem_t)((PanelContact)panels.panelContact[0]).state.items[0]).entry);
			Assert.True(((PanelPrivacy)panels.panelPrivacy[0]).check1.check);
			Assert.True(((PanelCreditCard)panels.panelCreditCard[0]).cardSecurityCode.required);
		}

		[Fact]
		public void UnknownLanguageIsNotFound()
		{
			Workspace workspace = TestWorkspace.New();

			Assert.Null(workspace.GetLanguageSupported("xx"));
			workspace.languagesSupported.Remove(workspace.GetLanguageSupported(SR.DefaultLanguage));
			// Removing the only language leaves the list empty.
			Assert.Empty(workspace.languagesSupported);
		}

		[Fact]
		public void PlanNamesStayUniqueAndSorted()
		{
			PanelPlan panel = new PanelPlan();
			panel.CreateNew();

			panel.Add("Zeta");
			panel.Add("Alpha");
			// The second Zeta is not added; with the plan CreateNew makes, the count is three, and
			// Alpha sorts first.
			panel.Add("Zeta");

			Assert.Equal(3, panel.plans.Count);
			Assert.Equal("Alpha", ((WizardPlan)panel.plans[0]).planName);
			Assert.Null(panel.Get("Beta"));
		}

		[Fact]
		public void EachWizardImportGetsItsOwnPanelName()
		{
			string folder = TestWorkspace.NewFolder();
			Assert.Equal("", TestWorkspace.Complete(folder).Publish());
			Workspace workspace = TestWorkspace.New();
			((PanelPersonal)workspace.panelCollection.panelPersonal[0]).salutation.Add("Dr.", true);
			Importer importer = new Importer();
			importer.workspace = workspace;

			Assert.True(importer.Import(Path.Combine(folder, "en/signup.xml")));
			Assert.True(importer.Import(Path.Combine(folder, "en/renewal.xml")));

			FileWizard wizard = workspace.GetLanguageSupported("en").fileWizard;
			// Each import adds its own welcome panel under a new name, making three with the
			// default.
			Assert.NotEqual(wizard.fileSignup.selectedWelcome, wizard.fileRenewal.selectedWelcome);
			Assert.Equal(3, workspace.panelCollection.panelWelcome.Count);
			// A panel of the same name is replaced by the imported one.
			PanelPersonal personal = (PanelPersonal)Assert.Single(workspace.panelCollection.panelPersonal);
			// The count of two is the imported Mr. and Ms., not the three of the edited panel.
			Assert.Equal(2, personal.salutation.items.Count);
		}
	}
}
