/*
 * Checks that Validate returns an empty string for every file kind of a complete workspace, that a
 * cleared selection or image name is named in the message, and that ValidateAll reports only the
 * faulty file, under its language's header.
 */
using Xunit;

namespace WispBuilder.Tests
{
	public class ValidationTests
	{
		[Fact]
		public void EveryCompleteFileKindValidates()
		{
			Workspace workspace = TestWorkspace.Complete(TestWorkspace.NewFolder());
			LanguageSupported en = workspace.GetLanguageSupported("en");

			Assert.Equal("", workspace.fileMaster.Validate());
			Assert.Equal("", en.fileSsids.Validate());
			Assert.Equal("", en.fileBranding.Validate());
			Assert.Equal("", en.fileLocation.Validate());
			Assert.Equal("", en.fileHelp.Validate());
			Assert.Equal("", en.fileConnection.Validate());
			Assert.Equal("", en.fileWizard.Validate());
			Assert.Equal("", en.fileWizard.fileSignup.Validate());
		}

		[Fact]
		public void MissingRequiredPartsAreReportedByTheSchema()
		{
			Workspace workspace = TestWorkspace.Complete(TestWorkspace.NewFolder());
			LanguageSupported en = workspace.GetLanguageSupported("en");

			// With selectedWelcome cleared, the signup's message names the missing panel-welcome
			// element.
			en.fileWizard.fileSignup.selectedWelcome = "";
			Assert.Contains("panel-welcome", en.fileWizard.fileSignup.Validate());

			en.fileWizard.fileSignup.selectedWelcome = SR.DefaultPanelName;
			((PanelPlan)workspace.panelCollection.panelPlan[0]).Get("Premium").selectedTerms = "";
			Assert.Contains("panel-terms", en.fileWizard.fileSignup.Validate());

			en.fileBranding.fileNameForImageLogo = "";
			Assert.Contains("Logo", en.fileBranding.Validate());
		}

		[Fact]
		public void ValidateAllReportsOnlyTheFaultyFileUnderItsLanguage()
		{
			Workspace workspace = TestWorkspace.Complete(TestWorkspace.NewFolder());
			LanguageSupported fr = workspace.GetLanguageSupported("fr");
			fr.fileWizard.fileRenewal.selectedPlan = "";
			// Files marked same as English are not checked: this one would fail.
			fr.fileBranding.sameAsEnglish = true;
			fr.fileBranding.friendlyName = "";

			string messages = workspace.fileMaster.Validate() + workspace.languagesSupported.ValidateAll();

			Assert.StartsWith(SR.ErrorLanguageHeader("fr", SR.ValidationEventProblem), messages);
			Assert.Contains("panel-plan", messages);
			// Splitting on the problem text gives two parts only when it occurs exactly once, so
			// only the renewal wizard is reported and the cleared friendlyName is not.
			Assert.Equal(2, messages.Split(new string[] { SR.ValidationEventProblem }, System.StringSplitOptions.None).Length);
		}
	}
}
