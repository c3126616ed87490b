using System;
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
			TestWorkspace.Call(main, "treeView_AfterSelect", main, new TreeViewEventArgs(node));
		}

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
			workspace.panelCollection.Add(workspace.panelCollection.panelPromo, "Summer");
			workspace.languagesSupported.AddNew("fr");
			foreach (LanguageSupported language in workspace.languagesSupported)
			{
				TestWorkspace.FillLanguage(language, folder);
				// The branding editor marks its file modified when it loads an image's preview.
				language.fileBranding.fileNameForImageLogo = language.fileBranding.fileNameForImageHeader = "";
			}
			main.TreeViewLoad(true);
			Workspace.modified = false;
			SortedSet<string> editors = new SortedSet<string>();

			SelectEveryNode(main, main.treeView.Nodes, editors);

			Assert.False(workspace.GetLanguageSupported("fr").fileConnection.Modified);

			Assert.Equal("FormAllPanels FormBranding FormConnection FormHelp FormLanguage FormLocation FormMaster FormPanelBilling FormPanelContact FormPanelCoupon FormPanelCredentials FormPanelCreditCard FormPanelFinish FormPanelPersonal FormPanelPlan FormPanelPost FormPanelPrivacy FormPanelPromo FormPanelTerms FormPanelWelcome FormSsid FormWizard FormWizardN FormWizardPanels",
				string.Join(" ", editors));
		}

		[Fact]
		public void RebuildingTheTreeKeepsOnlyTheNodesTheUserCollapsed()
		{
			Workspace workspace;
			FormMain main = EditorTests.StartMain(out workspace);
			main.treeView.Nodes[1].Nodes[0].Collapse();

			main.TreeViewLoad(false);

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
			workspace.languagesSupported.AddNew("fr").fileLocation.sameAsEnglish = true;
			main.TreeViewLoad(false);

			Select(main, Node(main.treeView.Nodes, SR.FriendlyMaster + "/" + SR.FriendlyLanguage + "(fr)/" + SR.FriendlyLocation));

			FormLocation form = (FormLocation)TestWorkspace.Field(main, "formLocation");
			Assert.Equal("Airport", ((ListBox)TestWorkspace.Field(form, "listBoxLocations")).Items[0]);
			Assert.False(((TextBox)TestWorkspace.Field(form, "textBoxLocation")).Enabled);
			Assert.False(((Button)TestWorkspace.Field(form, "buttonAdd")).Enabled);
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

			Assert.True(file.Modified);
			Assert.Equal("", file.Publish());
			Assert.Equal(Convert.ToBase64String(Encoding.ASCII.GetBytes("Help page")), TestWorkspace.Load(folder, "help.xml").DocumentElement.InnerText);
		}

		/// <summary>
		/// Writes a program into folder that copies the file it is started with to seen.xml there.
		/// </summary>
		static string Viewer(string folder, string name)
		{
			string path = TestWorkspace.WriteFile(folder, name, "#!/bin/sh\ncp \"$1\" \"$0.tmp\" && mv \"$0.tmp\" " + folder + "/seen.xml\n");
			System.Diagnostics.Process.Start("chmod", "+x " + path).WaitForExit();
			return path;
		}

		static string Seen(string folder)
		{
			string seen = Path.Combine(folder, "seen.xml");
			for (int wait = 0; wait < 100 && !File.Exists(seen); wait++)
				System.Threading.Thread.Sleep(100);
			return File.ReadAllText(seen);
		}

		static FormMain StartFilled(string folder, out LanguageSupported english)
		{
			Workspace workspace;
			FormMain main = EditorTests.StartMain(out workspace);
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
			Assert.Equal("purpose postToUrl panel-welcome panel-plan panel-promotion panel-personal panel-contact panel-privacy panel-creditcard panel-billing panel-coupon panel-credentials panel-terms panel-post panel-finish",
				TestWorkspace.Children(seen));
			Assert.Equal("en/signup.xml", english.fileWizard.fileSignup.FileName);
		}

		[Fact]
		public void WithoutAnEncodingTheTitleNamesNoneAndFilesHaveNoEncodingAttribute()
		{
			string folder = TestWorkspace.NewFolder();
			Workspace.modified = false;
			FormMain main = new FormMain(new string[] { "none" });
			try
			{
				main.SetTitle("a.wisp");
				FormMain.publishPath = folder;
				FileSsids file = new FileSsids();
				file.FileName = "ssids.xml";

				Assert.Equal(SR.WispBuilder + " - a.wisp", main.Text);
				Assert.Equal("", file.Publish());
				Assert.StartsWith("<?xml version=\"1.0\"?>", File.ReadAllText(Path.Combine(folder, "ssids.xml")));
			}
			finally
			{
				Workspace.xmlEncoding = Encoding.UTF8;
			}
		}
	}
}
