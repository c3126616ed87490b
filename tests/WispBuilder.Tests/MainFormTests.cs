/*
 * Tests FormMain as a whole: selecting every tree node to open its editor, rebuilding the tree
 * with collapsed nodes, publishing from the location, help and SSID editors, previews that start
 * outside programs, and the New, Open, Save and Close prompts. Private handlers and fields are
 * reached by name through TestWorkspace. Modal dialogs are answered by Answer, whose timer ticks
 * inside the dialog's own message loop while the action blocks. Preview tests swap in a shell
 * script as the viewer; it copies the file it is given to seen.xml, which Seen polls for. Static
 * state (Workspace.modified, FormMain.publishPath, Workspace.xmlEncoding) is shared by all tests,
 * so each test sets what it relies on.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace WispBuilder.Tests
{
	public class MainFormTests
	{
		static void Select(FormMain main, TreeNode node)
		{
			// Calls the AfterSelect handler directly, as a click on the node would, with main as
			// the sender.
			TestWorkspace.Call(main, "treeView_AfterSelect", main, new TreeViewEventArgs(node));
		}

		/// <summary>
		/// Depth-first over every node: each node must show exactly one editor in panelMain and
		/// must leave the modified flag clear. The sorted set collects editor type names
		/// alphabetically without repeats.
		/// </summary>
		static void SelectEveryNode(FormMain main, TreeNodeCollection nodes, SortedSet<string> editors)
		{
			foreach (TreeNode node in nodes)
			{
				Select(main, node);
				Control.ControlCollection shown = ((Panel)TestWorkspace.Field(main, "panelMain")).Controls;
				Assert.True(shown.Count == 1, node.FullPath);
				Assert.False(Workspace.modified, node.FullPath);
				editors.Add(shown[0].GetType().Name);
				SelectEveryNode(main, node.Nodes, editors);
			}
		}

		/// <summary>
		/// Follows a slash-separated path one tree level per segment, keeping the last node on each
		/// level whose text matches. Node texts used in paths must therefore not contain "/".
		/// </summary>
		static TreeNode Node(TreeNodeCollection nodes, string path)
		{
			TreeNode found = null;
			foreach (string text in path.Split('/'))
			{
				foreach (TreeNode node in nodes)
				{
					if (node.Text == text)
						found = node;
				}
				nodes = found.Nodes;
			}
			return found;
		}

		[Fact]
		public void EveryTreeNodeOpensItsEditorAndOpeningOneChangesNothing()
		{
			string folder = TestWorkspace.NewFolder();
			Workspace workspace;
			FormMain main = EditorTests.StartMain(out workspace);
			TestWorkspace.FillPanels(workspace.panelCollection, folder);
			// A second promotion panel and a French language make the tree hold more than one
			// panel in a category and more than one language.
			workspace.panelCollection.Add(workspace.panelCollection.panelPromo, "Summer");
			workspace.languagesSupported.AddNew("fr");
			foreach (LanguageSupported language in workspace.languagesSupported)
				TestWorkspace.FillLanguage(language, folder);
			main.TreeViewLoad(true);
			// Cleared after building the tree, so any change seen later comes from merely opening
			// editors.
			Workspace.modified = false;
			SortedSet<string> editors = new SortedSet<string>();

			SelectEveryNode(main, main.treeView.Nodes, editors);

			// Opening the French connection and branding editors must not mark those files
			// modified.
			Assert.False(workspace.GetLanguageSupported("fr").fileConnection.Modified);
			Assert.False(workspace.GetLanguageSupported("fr").fileBranding.Modified);
			// A category left with no panels, as a workspace file may hold, still opens as itself.
			workspace.panelCollection.panelFinish.Clear();
			main.TreeViewLoad(false);
			Select(main, Node(main.treeView.Nodes, SR.FriendlyWizardPanels + "/" + SR.FriendlyFinish));
			// The category editor must hold the very list object, not a copy, so its edits reach
			// the workspace.
			Assert.Same(workspace.panelCollection.panelFinish, TestWorkspace.Field(TestWorkspace.Field(main, "formWizardPanels"), "panelList"));

			// The full, alphabetical set of editor types that the tree can open.
			Assert.Equal("FormAllPanels FormBranding FormConnection FormHelp FormLanguage FormLocation FormMaster FormPanelBilling FormPanelContact FormPanelCoupon FormPanelCredentials FormPanelCreditCard FormPanelFinish FormPanelPersonal FormPanelPlan FormPanelPost FormPanelPrivacy FormPanelPromo FormPanelTerms FormPanelWelcome FormSsid FormWizard FormWizardN FormWizardPanels",
				string.Join(" ", editors));
		}

		[Fact]
		public void RebuildingTheTreeKeepsOnlyTheNodesTheUserCollapsed()
		{
			Workspace workspace;
			FormMain main = EditorTests.StartMain(out workspace);
			// Collapses one second-level node under the second root node before the rebuild.
			main.treeView.Nodes[1].Nodes[0].Collapse();

			main.TreeViewLoad(false);

			// After the rebuild, collapsedTreeNodes holds only one text, SR.FriendlyWelcome, as
			// the test expects; the root stays expanded and the collapsed node stays collapsed.
			Assert.Equal(new string[] { SR.FriendlyWelcome }, new System.Collections.ArrayList(workspace.collapsedTreeNodes).ToArray());
			Assert.True(main.treeView.Nodes[0].IsExpanded);
			Assert.False(main.treeView.Nodes[1].Nodes[0].IsExpanded);
		}

		[Fact]
		public void LocationsAddedEditedAndRemovedArePublished()
		{
			string folder = TestWorkspace.NewFolder();
			Workspace workspace;
			FormMain main = EditorTests.StartMain(out workspace);
			FormMain.publishPath = folder;
			FileLocation file = workspace.GetLanguageSupported("en").fileLocation;
			file.FileName = "locations.xml";
			main.subFileBeingEdited = file;
			FormLocation form = new FormLocation();
			form.TopLevel = false;
			form.Init(workspace, file);
			Workspace.modified = false;

			// As the asserts show, the location and country boxes edit the selected entry as they
			// are typed. Deleting index 0 therefore leaves Station, with country USA, as the only
			// entry.
			TestWorkspace.Click(form, "buttonAdd_Click");
			((TextBox)TestWorkspace.Field(form, "textBoxLocation")).Text = "Airport";
			TestWorkspace.Click(form, "buttonAdd_Click");
			((TextBox)TestWorkspace.Field(form, "textBoxLocation")).Text = "Station";
			((TextBox)TestWorkspace.Field(form, "textBoxCountry")).Text = "USA";
			ListBox list = (ListBox)TestWorkspace.Field(form, "listBoxLocations");
			list.SelectedIndex = 0;
			TestWorkspace.Click(form, "buttonDelete_Click");

			Assert.True(Workspace.modified);
			Assert.Equal("Station", list.Items[0]);
			Assert.Equal("", file.Publish());
			Assert.Equal("<entry><country>USA</country><location>Station</location></entry>",
				TestWorkspace.Load(folder, "locations.xml").DocumentElement.InnerXml.Replace(" xmlns=\"http://www.microsoft.com/provisioning/Locations\"", ""));
		}

		[Fact]
		public void FileSameAsEnglishShowsTheEnglishFileReadOnly()
		{
			Workspace workspace;
			FormMain main = EditorTests.StartMain(out workspace);
			workspace.GetLanguageSupported("en").fileLocation.locations.Add(new FileLocation.Location("Airport", "", "", "", "", "", ""));
			workspace.GetLanguageSupported("en").fileConnection.enableServerValidation = true;
			LanguageSupported french = workspace.languagesSupported.AddNew("fr");
			// Both French files are marked as the same as English, so their editors should show
			// the English data without allowing edits.
			french.fileLocation.sameAsEnglish = french.fileConnection.sameAsEnglish = true;
			main.TreeViewLoad(false);

			Select(main, Node(main.treeView.Nodes, SR.FriendlyMaster + "/" + SR.FriendlyLanguage + "(fr)/" + SR.FriendlyLocation));

			FormLocation form = (FormLocation)TestWorkspace.Field(main, "formLocation");
			Assert.Equal("Airport", ((ListBox)TestWorkspace.Field(form, "listBoxLocations")).Items[0]);
			Assert.False(((TextBox)TestWorkspace.Field(form, "textBoxLocation")).Enabled);
			Assert.False(((Button)TestWorkspace.Field(form, "buttonAdd")).Enabled);

			Select(main, Node(main.treeView.Nodes, SR.FriendlyMaster + "/" + SR.FriendlyLanguage + "(fr)/" + SR.FriendlyConnection));
			FormConnection connection = (FormConnection)TestWorkspace.Field(main, "formConnection");
			Assert.True(((CheckBox)TestWorkspace.Field(connection, "checkBoxServerValidation")).Checked);
			Assert.False(((TextBox)TestWorkspace.Field(connection, "textBoxCert")).Enabled);
			Assert.False(((Button)TestWorkspace.Field(connection, "buttonAdd")).Enabled);
		}

		[Fact]
		public void HelpFileChosenIsPublished()
		{
			string folder = TestWorkspace.NewFolder();
			Workspace workspace;
			FormMain main = EditorTests.StartMain(out workspace);
			FormMain.publishPath = folder;
			FileHelp file = workspace.GetLanguageSupported("en").fileHelp;
			file.FileName = "help.xml";
			main.subFileBeingEdited = file;
			FormHelp form = new FormHelp();
			form.TopLevel = false;
			form.Init(workspace, file);

			((TextBox)TestWorkspace.Field(form, "textBoxMhtml")).Text = TestWorkspace.WriteFile(folder, "help.mht", "Help page");

			// Setting the path alone marks the file modified; publishing stores the MHTML bytes as
			// base64 text.
			Assert.True(file.Modified);
			Assert.Equal("", file.Publish());
			Assert.Equal(Convert.ToBase64String(Encoding.ASCII.GetBytes("Help page")), TestWorkspace.Load(folder, "help.xml").DocumentElement.InnerText);
			// Encoding released the MHTML file.
			File.Open(Path.Combine(folder, "help.mht"), FileMode.Open, FileAccess.ReadWrite, FileShare.None).Close();

			File.Delete(Path.Combine(folder, "help.mht"));
			// Once the source file is gone, Publish returns text containing SR.ErrorBase64 instead
			// of an empty string.
			Assert.Contains(SR.ErrorBase64, file.Publish());
		}

		/// <summary>
		/// Writes a program into folder that copies the file it is started with to seen.xml there.
		/// </summary>
		static string Viewer(string folder, string name)
		{
			// The script copies to a temporary name and then moves the file into place, so
			// seen.xml appears whole and Seen never reads a partial copy. It needs a POSIX shell.
			string path = TestWorkspace.WriteFile(folder, name, "#!/bin/sh\ncp \"$1\" \"$0.tmp\" && mv \"$0.tmp\" " + folder + "/seen.xml\n");
			// Waits for chmod so the script is executable before anything starts it.
			System.Diagnostics.Process.Start("chmod", "+x " + path).WaitForExit();
			return path;
		}

		static string Seen(string folder)
		{
			string seen = Path.Combine(folder, "seen.xml");
			// Polls every 100 ms, up to 100 times (about ten seconds); if the file still doesn't
			// exist, ReadAllText throws.
			for (int wait = 0; wait < 100 && !File.Exists(seen); wait++)
				System.Threading.Thread.Sleep(100);
			return File.ReadAllText(seen);
		}

		static FormMain StartFilled(string folder, out LanguageSupported english)
		{
			Workspace workspace;
			FormMain main = EditorTests.StartMain(out workspace);
			// Shown, as in the program: a tab control with no window raises no selection change.
			main.Show();
			FormMain.publishPath = folder;
			TestWorkspace.FillPanels(workspace.panelCollection, folder);
			english = workspace.GetLanguageSupported("en");
			TestWorkspace.FillLanguage(english, folder);
			main.TreeViewLoad(false);
			return main;
		}

		[Fact]
		public void PreviewXmlShowsThePublishedFileInTheBrowserAndTheFileKeepsItsName()
		{
			string folder = TestWorkspace.NewFolder();
			LanguageSupported english;
			FormMain main = StartFilled(folder, out english);
			Select(main, Node(main.treeView.Nodes, SR.FriendlyMaster + "/" + SR.FriendlyLanguage + "(en)/" + SR.FriendlySsids));
			// The script takes the browser's file name and its folder is put first on PATH, so
			// starting the browser by name runs the script. The finally block puts PATH back even
			// if the click throws.
			Viewer(folder, "IExplore.exe");
			string path = Environment.GetEnvironmentVariable("PATH");
			Environment.SetEnvironmentVariable("PATH", folder + ":" + path);
			try
			{
				TestWorkspace.Click(main, "menuItemPreviewXml_Click");
			}
			finally
			{
				Environment.SetEnvironmentVariable("PATH", path);
			}

			string seen = Seen(folder);
			Assert.Contains("Cafe-en", seen);
			Assert.Equal("", english.fileSsids.Publish());
			// The viewer received the published ssids file itself, text for text, and the file
			// kept its name.
			Assert.Equal(seen, File.ReadAllText(Path.Combine(folder, "en/ssids.xml")));
		}

		[Fact]
		public void PreviewWizardShowsTheSignupFileWithItsPanelsInTheSignupWizard()
		{
			string folder = TestWorkspace.NewFolder();
			LanguageSupported english;
			FormMain main = StartFilled(folder, out english);
			Select(main, Node(main.treeView.Nodes, SR.FriendlyMaster + "/" + SR.FriendlyLanguage + "(en)/" + SR.FriendlyWizard + "/" + SR.FriendlySignup));
			TestWorkspace.SetField(main, "wizardLocation", Viewer(folder, "SignupWizard.exe"));

			TestWorkspace.Click(main, "menuItemPreviewWizard_Click");

			XmlDocument seen = new XmlDocument();
			seen.LoadXml(Seen(folder));
			// The child element names of the file handed to the wizard, in order.
			Assert.Equal("purpose postToUrl panel-welcome panel-plan panel-promotion panel-personal panel-contact panel-privacy panel-creditcard panel-billing panel-coupon panel-credentials panel-terms panel-post panel-finish",
				TestWorkspace.Children(seen));
			Assert.Equal("en/signup.xml", english.fileWizard.fileSignup.FileName);

			// A wizard that cannot be started is reported.
			TestWorkspace.SetField(main, "wizardLocation", TestWorkspace.WriteFile(folder, "NotAProgram.exe", "text"));
			Answer(() => TestWorkspace.Click(main, "menuItemPreviewWizard_Click"), DialogResult.OK);
			Assert.Equal("en/signup.xml", english.fileWizard.fileSignup.FileName);
		}

		/// <summary>
		/// Runs action and answers the modal dialogs it shows in turn, as a user would.
		/// </summary>
		static void Answer(Action action, params DialogResult[] answers)
		{
			Queue<DialogResult> queue = new Queue<DialogResult>(answers);
			// A Windows Forms timer ticks on the UI thread, and a modal dialog keeps pumping that
			// thread's messages, so ticks arrive while action is blocked in the dialog.
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				foreach (Form form in Application.OpenForms)
				{
					// Only a visible modal form without a result yet is answered, and only one
					// answer is given per tick, so dialogs shown one after another each get the
					// next answer.
					if (form.Modal && form.Visible && form.DialogResult == DialogResult.None && queue.Count > 0)
					{
						DialogResult answer = queue.Dequeue();
						// A file dialog takes its file name only through its own OK button.
						if (answer == DialogResult.OK)
							form.AcceptButton.PerformClick();
						else
							form.DialogResult = answer;
						return;
					}
				}
			};
			timer.Start();
			action();
			// Disposed so it cannot answer dialogs shown by a later test. An answer left in the
			// queue means fewer dialogs appeared than expected.
			timer.Dispose();
			Assert.Empty(queue);
		}

		static string SaveAsFile(FormMain main, string folder)
		{
			string saved = Path.Combine(folder, "saved.wisp");
			// With a current file name set, Save writes there without asking for a name.
			TestWorkspace.SetField(main, "fileNameCurrentWispFile", saved);
			TestWorkspace.Call(main, "Save");
			return saved;
		}

		[Fact]
		public void OpenCancelledAtTheSavePromptKeepsTheWorkspaceAndItsTitle()
		{
			Workspace workspace;
			FormMain main = EditorTests.StartMain(out workspace);
			string saved = SaveAsFile(main, TestWorkspace.NewFolder());
			TestWorkspace.SetField(main, "fileNameCurrentWispFile", "");
			workspace.fileMaster.masterDomainName = "typed.example";
			Workspace.modified = true;
			((OpenFileDialog)TestWorkspace.Field(main, "openFileDialog")).FileName = saved;

			// OK accepts the open dialog with the saved file; Cancel then answers the prompt to
			// save the modified workspace, so nothing may change: same workspace, typed value,
			// untitled title, flag still set.
			Answer(() => TestWorkspace.Call(main, "Open"), DialogResult.OK, DialogResult.Cancel);

			Assert.Same(workspace, TestWorkspace.Field(main, "workspace"));
			Assert.Equal("typed.example", workspace.fileMaster.masterDomainName);
			Assert.Equal(SR.WispBuilder, main.Text);
			Assert.True(Workspace.modified);
		}

		[Fact]
		public void AFileThatIsNoWorkspaceOpensAsAnUntitledWorkspace()
		{
			Workspace workspace;
			FormMain main = EditorTests.StartMain(out workspace);
			string notAWorkspace = TestWorkspace.WriteFile(TestWorkspace.NewFolder(), "notes.wisp", "not a workspace");
			((OpenFileDialog)TestWorkspace.Field(main, "openFileDialog")).FileName = notAWorkspace;

			// OK picks the file in the open dialog, and a second OK answers the dialog that
			// follows. The title then stays untitled.
			Answer(() => TestWorkspace.Call(main, "Open"), DialogResult.OK, DialogResult.OK);

			Assert.Equal(SR.WispBuilder, main.Text);
			// Save asks for a name rather than writing over the file.
			Answer(() => TestWorkspace.Call(main, "Save"), DialogResult.Cancel);
			// Save asked for a name, was cancelled, and the file's text was not written over.
			Assert.Equal("not a workspace", File.ReadAllText(notAWorkspace));
		}

		[Fact]
		public void ASaveAsCancelledAfterYesKeepsTheWorkspaceOnNewAndOnClose()
		{
			Workspace workspace;
			FormMain main = EditorTests.StartMain(out workspace);
			workspace.fileMaster.masterDomainName = "typed.example";
			Workspace.modified = true;

			// Yes chooses to save the modified workspace; cancelling the save-as that follows
			// keeps the typed value and the modified flag.
			Answer(() => TestWorkspace.Call(main, "ResetFile"), DialogResult.Yes, DialogResult.Cancel);
			Assert.Equal("typed.example", workspace.fileMaster.masterDomainName);
			Assert.True(Workspace.modified);

			// A new main form, since a file dialog answered once keeps its answer in these tests.
			main = EditorTests.StartMain(out workspace);
			Workspace.modified = true;
			System.ComponentModel.CancelEventArgs closing = new System.ComponentModel.CancelEventArgs();
			Answer(() => TestWorkspace.Call(main, "FormMain_Closing", main, closing), DialogResult.Yes, DialogResult.Cancel);
			// The same Yes and Cancel on closing cancel the close.
			Assert.True(closing.Cancel);
		}

		[Fact]
		public void NewAnsweredNoAndOpenLeaveAnUnchangedWorkspace()
		{
			Workspace workspace;
			FormMain main = EditorTests.StartMain(out workspace);
			// A file saved as modified sets the flag again as it is read back.
			workspace.fileMaster.Modified = true;
			string saved = SaveAsFile(main, TestWorkspace.NewFolder());
			Workspace.modified = true;

			// No discards the changes, and the new workspace is unmodified.
			Answer(() => TestWorkspace.Call(main, "ResetFile"), DialogResult.No);
			Assert.False(Workspace.modified);

			((OpenFileDialog)TestWorkspace.Field(main, "openFileDialog")).FileName = saved;
			Answer(() => TestWorkspace.Call(main, "Open"), DialogResult.OK);
			// Opening the saved file names it in the title and leaves the flag clear, despite the
			// modified file inside it.
			Assert.Equal(SR.WispBuilder + " - " + saved, main.Text);
			Assert.False(Workspace.modified);
		}

		[Fact]
		public void APlanStepChosenOnItsTabIsOfferedForSavingAndSaved()
		{
			string folder = TestWorkspace.NewFolder();
			LanguageSupported english;
			FormMain main = StartFilled(folder, out english);
			PanelColl panels = ((Workspace)TestWorkspace.Field(main, "workspace")).panelCollection;
			panels.Add(panels.panelCoupon, "Free hour");
			// Cleared so that only the coupon chosen on the plan tab marks the workspace modified.
			Workspace.modified = false;
			Select(main, Node(main.treeView.Nodes, SR.FriendlyMaster + "/" + SR.FriendlyLanguage + "(en)/" + SR.FriendlyWizard + "/" + SR.FriendlySignup));
			FormWizardPlan tab = (FormWizardPlan)TestWorkspace.Field(TestWorkspace.Field(main, "formWizardN"), "formWizardPlan");
			ComboBox coupon = (ComboBox)TestWorkspace.Field(tab, "comboBoxCoupon");
			coupon.SelectedIndex = coupon.FindStringExact("Free hour");
			string saved = Path.Combine(folder, "saved.wisp");
			TestWorkspace.SetField(main, "fileNameCurrentWispFile", saved);

			// Yes saves to the name set just above, without a dialog.
			Answer(() => TestWorkspace.Call(main, "ResetFile"), DialogResult.Yes);

			Assert.Contains("<selectedCoupon>Free hour</selectedCoupon>", File.ReadAllText(saved));
		}

		[Fact]
		public void TheChosenPlanTabIsShownAgainAfterAnotherNodeAndAnAddedPlan()
		{
			LanguageSupported english;
			FormMain main = StartFilled(TestWorkspace.NewFolder(), out english);
			TreeNode signup = Node(main.treeView.Nodes, SR.FriendlyMaster + "/" + SR.FriendlyLanguage + "(en)/" + SR.FriendlyWizard + "/" + SR.FriendlySignup);
			Workspace.modified = false;
			Select(main, signup);
			object wizard = TestWorkspace.Field(main, "formWizardN");
			TabControl tabs = (TabControl)TestWorkspace.Field(wizard, "tabControl1");
			// Tab 1 is the Premium plan's tab; the test expects it to be selected again after
			// another node is opened and the signup node is reopened, with nothing modified.
			tabs.SelectedIndex = 1;
			Select(main, main.treeView.Nodes[0]);
			Select(main, signup);
			Assert.Equal("Premium", tabs.SelectedTab.Text);
			Assert.False(Workspace.modified);

			tabs.SelectedTab = (TabPage)TestWorkspace.Field(wizard, "tabPageAddPlan");
			((TextBox)TestWorkspace.Field(wizard, "textBoxPlanName")).Text = "Bronze";
			TestWorkspace.Click(wizard, "buttonAdd_Click");
			// The new plan's tab comes first, while the selection and the plan form's title stay
			// on Premium.
			Assert.Equal("Bronze|" + SR.DefaultPlanName + "|Premium|" + SR.WizardNAddTab + "|", EditorTests.TabTexts(tabs));
			Assert.Equal("Premium", tabs.SelectedTab.Text);
			Assert.Equal("Premium", ((TextBox)TestWorkspace.Field(TestWorkspace.Field(wizard, "formWizardPlan"), "textBoxTitle")).Text);
		}

		[Fact]
		public void EachLanguagesSsidEditorShowsItsOwnSsidsAndChangesNoneOfThem()
		{
			string folder = TestWorkspace.NewFolder();
			Workspace workspace;
			FormMain main = EditorTests.StartMain(out workspace);
			// Shown, as in the program, so that the editor keeps its grid's window between files.
			main.Show();
			foreach (string language in new string[] { "fr", "de" })
				workspace.languagesSupported.AddNew(language);
			TestWorkspace.FillLanguage(workspace.GetLanguageSupported("en"), folder);
			TestWorkspace.FillLanguage(workspace.GetLanguageSupported("fr"), folder);
			main.TreeViewLoad(false);

			// The mixed and repeated order checks that each visit loads that language's own SSIDs
			// rather than the previous file's.
			foreach (string language in new string[] { "en", "fr", "de", "en", "fr" })
			{
				Select(main, Node(main.treeView.Nodes, SR.FriendlyMaster + "/" + SR.FriendlyLanguage + "(" + language + ")/" + SR.FriendlySsids));
				FormSsid form = (FormSsid)TestWorkspace.Field(main, "formSsid");
				// The grid's Enter handler, a repaint and DoEvents let pending messages run so
				// that the table is filled before it is read.
				TestWorkspace.Call(form, "dataGrid_Enter", form, EventArgs.Empty);
				form.Refresh();
				Application.DoEvents();
				System.Data.DataTable table = (System.Data.DataTable)TestWorkspace.Field(form, "dataTable");
				// German was never filled, so its first cell is empty.
				Assert.Equal(language == "de" ? "" : "Cafe-" + language, table.Rows[0][0]);
			}

			foreach (string language in new string[] { "en", "fr", "de" })
			{
				ArrayList ssids = workspace.GetLanguageSupported(language).fileSsids.ssids;
				// Browsing left each file's SSID list as it was: two entries for filled languages
				// and none for German.
				Assert.Equal(language == "de" ? 0 : 2, ssids.Count);
				if (language != "de")
					Assert.Equal("Open-" + language, ((FileSsids.Ssid)ssids[1]).name);
			}
		}

		[Fact]
		public void WithoutAnEncodingTheTitleNamesNoneAndFilesHaveNoEncodingAttribute()
		{
			string folder = TestWorkspace.NewFolder();
			Workspace.modified = false;
			// The "none" argument changes the static Workspace.xmlEncoding; the finally block puts
			// it back to UTF-8 for later tests. SuppressFinalize is used here for the same reason
			// as in StartMain.
			FormMain main = new FormMain(new string[] { "none" });
			GC.SuppressFinalize(main);
			try
			{
				main.SetTitle("a.wisp");
				FormMain.publishPath = folder;
				FileSsids file = new FileSsids();
				file.FileName = "ssids.xml";

				Assert.Equal(SR.WispBuilder + " - a.wisp", main.Text);
				Assert.Equal("", file.Publish());
				// The published declaration carries no encoding attribute.
				Assert.StartsWith("<?xml version=\"1.0\"?>", File.ReadAllText(Path.Combine(folder, "ssids.xml")));
			}
			finally
			{
				Workspace.xmlEncoding = Encoding.UTF8;
			}
		}
	}
}
