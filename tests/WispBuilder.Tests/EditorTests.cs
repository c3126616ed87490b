/*
 * Drives the workspace editor forms as a user would and then checks the published XML, the panel
 * collections, the tree and the tab strips. Controls are typed into directly, while private
 * methods and click handlers are reached by name through TestWorkspace. StartMain gives each test
 * a FormMain holding a fresh workspace. Because the static Workspace.modified flag is shared by
 * every test, tests clear it after setup so that later asserts see only the edits. Publish,
 * EditEveryControl, TreeTexts and TabTexts flatten XML, controls, tree nodes and tabs into strings
 * for the asserts to search.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace WispBuilder.Tests
{
	public class EditorTests
	{
		/// <summary>
		/// Publishes one panel alone, as the sign-up file does.
		/// </summary>
		static string Publish(WizardSubPanel panel, PanelColl panels)
		{
			StringWriter text = new StringWriter();
			XmlTextWriter writer = new XmlTextWriter(text);
			writer.WriteStartElement("wizard");
			// PanelPlan's Publish also takes the panel collection, so plan panels are published
			// with it; every other panel publishes from itself alone.
			if (panel is PanelPlan)
				((PanelPlan)panel).Publish(writer, panels);
			else
				panel.Publish(writer);
			writer.WriteEndElement();
			return text.ToString();
		}

		/// <summary>
		/// Types a distinct text into every editing box under the control, ticks its Required,
		/// Read Only and check boxes and sets its maximum lengths; returns the texts typed.
		/// </summary>
		static List<string> EditEveryControl(Control parent, List<string> typed)
		{
			// Recurses depth-first, so boxes nested in group boxes and user controls are reached
			// too. The visit order sets the numbering.
			foreach (Control control in parent.Controls)
			{
				// These two boxes only name what Add adds.
				if (control is TextBox && control.Name != "textBoxEntry" && control.Name != "textBoxPlanName")
				{
					// The number is how many entries typed already holds, in two digits.
					// NumericUpDown entries count as well, so after typed00 and one maxlen entry
					// the next box gets typed02.
					string text = "typed" + typed.Count.ToString("00");
					control.Text = text;
					typed.Add(text);
				}
				else if (control is CheckBox && control.Name != "checkBoxDisplayed")
					((CheckBox)control).Checked = true;
				else if (control is NumericUpDown)
				{
					((NumericUpDown)control).Value = 42;
					// The numeric box is expected as the attribute text maxlen="42". The continue
					// keeps the recursion out of the NumericUpDown's own inner TextBox, which
					// would otherwise be typed over as an ordinary box.
					typed.Add("maxlen=\"42\"");
					continue;
				}
				EditEveryControl(control, typed);
			}
			return typed;
		}

		[Fact]
		public void EveryPanelEditorWritesEachControlIntoThePublishedPanel()
		{
			Workspace workspace;
			StartMain(out workspace);
			// The first personal, contact and credit card panels get one selected entry in each
			// combo list below, so those lists publish something.
			PanelColl panels = workspace.panelCollection;
			((PanelPersonal)panels.panelPersonal[0]).salutation.Add("Mr.", true);
			((PanelPersonal)panels.panelPersonal[0]).languagePreference.Add("English", true);
			((PanelContact)panels.panelContact[0]).state.Add("WA", true);
			((PanelContact)panels.panelContact[0]).country.Add("USA", true);
			((PanelCreditCard)panels.panelCreditCard[0]).cardName.Add("Visa", true);
			// Editors and lists pair by index: the i-th form edits the first panel of the i-th
			// list, so both arrays must keep the same order.
			Form[] editors = { new FormPanelWelcome(), new FormPanelPlan(), new FormPanelPromo(), new FormPanelPersonal(),
				new FormPanelContact(), new FormPanelPrivacy(), new FormPanelCreditCard(), new FormPanelBilling(),
				new FormPanelCoupon(), new FormPanelCredentials(), new FormPanelTerms(), new FormPanelPost(), new FormPanelFinish() };
			ArrayList[] lists = { panels.panelWelcome, panels.panelPlan, panels.panelPromo, panels.panelPersonal,
				panels.panelContact, panels.panelPrivacy, panels.panelCreditCard, panels.panelBilling,
				panels.panelCoupon, panels.panelCredentials, panels.panelTerms, panels.panelPost, panels.panelFinish };

			for (int i = 0; i < editors.Length; i++)
			{
				WizardSubPanel panel = (WizardSubPanel)lists[i][0];
				// A form that isn't top level can be used as a child control, so no window of its
				// own is needed.
				editors[i].TopLevel = false;
				TestWorkspace.Call(editors[i], "Init", workspace, panel);
				// Cleared after Init so that only the edits made below can set the flag.
				Workspace.modified = false;

				List<string> typed = EditEveryControl(editors[i], new List<string>());

				string published = Publish(panel, panels);
				Assert.True(Workspace.modified, editors[i].Name);
				// Requiring at least three edits means an editor whose controls were not reached
				// fails the test.
				Assert.True(typed.Count >= 3, editors[i].Name);
				foreach (string text in typed)
					Assert.True(published.Contains(text), text + " in " + published);
				Assert.DoesNotContain("\"false\"", published);
			}
		}

		[Fact]
		public void TheMaximumLengthBoxTakesATypedNumberAndALongValueWithinItsRange()
		{
			Workspace workspace = TestWorkspace.New();
			// The array initializer shows that editField_t is a nonReadOnlyEditField_t, so both
			// editors are checked against the same field type.
			nonReadOnlyEditField_t[] fields = { new editField_t("firstName"), new nonReadOnlyEditField_t("cardNumber") };
			UserControl[] editors = { new editField_Control(), new nonReadOnlyEditField_Control() };
			for (int i = 0; i < editors.Length; i++)
			{
				// Starting at 5 makes every later change visible.
				fields[i].maxlen = 5;
				TestWorkspace.Call(editors[i], "Init", workspace, fields[i]);
				NumericUpDown box = (NumericUpDown)TestWorkspace.Field(editors[i], "numBoxMaxLen");
				TextBox typing = null;
				// The box's typing area is its inner TextBox; the last TextBox child found is
				// kept.
				foreach (Control part in box.Controls)
					typing = part as TextBox ?? typing;

				// Emptying the typed text leaves the box empty rather than putting a number back.
				typing.Text = "";
				Assert.Equal("", box.Text);
				// "1" then "12" mimics keystrokes; the field follows the text, ending at 12 in
				// both the field and the box.
				typing.Text = "1";
				typing.Text = "12";
				Assert.Equal(12, fields[i].maxlen);
				Assert.Equal(12, box.Value);

				((TextBox)TestWorkspace.Field(editors[i], "textBoxValue")).Text = new string('x', 10000);
				Assert.Equal(9999, fields[i].maxlen);
				Assert.Equal(9999, box.Value);
			}
		}

		[Fact]
		public void ComboEntriesAddedSelectedAndRemovedShowInThePublishedPanel()
		{
			Workspace workspace = TestWorkspace.New();
			PanelPersonal panel = (PanelPersonal)workspace.panelCollection.panelPersonal[0];
			comboBox_Control combo = new comboBox_Control();
			combo.Init(workspace, panel.salutation);
			TextBox entry = (TextBox)TestWorkspace.Field(combo, "textBoxEntry");
			ListBox entries = (ListBox)TestWorkspace.Field(combo, "listBoxEntries");

			entry.Text = "Mr.";
			TestWorkspace.Click(combo, "buttonAdd_Click");
			entry.Text = "Ms.";
			TestWorkspace.Click(combo, "buttonAdd_Click");
			// Index 1 is "Ms.", so after Change Selected only it is marked selected, with both
			// entries published in the order they were added.
			entries.SelectedIndex = 1;
			TestWorkspace.Click(combo, "buttonChangeSelected_Click");
			Assert.Contains("<entry selected=\"false\">Mr.</entry><entry selected=\"true\">Ms.</entry>", Publish(panel, workspace.panelCollection));

			entries.SelectedIndex = 0;
			// Removing index 0 drops "Mr." from both the published panel and the list box, leaving
			// one item.
			TestWorkspace.Click(combo, "buttonRemove_Click");
			Assert.DoesNotContain("Mr.", Publish(panel, workspace.panelCollection));
			Assert.Single(entries.Items);
		}

		/// <summary>
		/// A FormMain as it starts, with its own workspace.
		/// </summary>
		internal static FormMain StartMain(out Workspace workspace)
		{
			// Cleared before the form is built so a value left by an earlier test doesn't carry
			// over.
			Workspace.modified = false;
			FormMain main = new FormMain();
			// Disposing the main form exits the application, which would end a later test's dialogs.
			GC.SuppressFinalize(main);
			// The workspace is read after ResetFile, so the caller gets the one the form holds
			// from then on.
			TestWorkspace.Call(main, "ResetFile");
			workspace = (Workspace)TestWorkspace.Field(main, "workspace");
			return main;
		}

		[Fact]
		public void PanelsAddedRenamedAndRemovedInACategoryCarryOverToPlansAndTree()
		{
			string folder = TestWorkspace.NewFolder();
			Workspace workspace;
			FormMain main = StartMain(out workspace);
			// publishPath is static, so each test that publishes points it at its own temporary
			// folder.
			FormMain.publishPath = folder;
			TestWorkspace.FillPanels(workspace.panelCollection, folder);
			TestWorkspace.FillLanguage(workspace.GetLanguageSupported("en"), folder);
			FormWizardPanels form = new FormWizardPanels();
			form.TopLevel = false;
			form.Init(workspace, workspace.panelCollection.panelTerms);
			TextBox name = (TextBox)TestWorkspace.Field(form, "textBoxName");
			ListBox names = (ListBox)TestWorkspace.Field(form, "listBoxNames");

			name.Text = "Long terms";
			TestWorkspace.Click(form, "buttonAdd_Click");
			// The terms category starts with one panel, so Add makes it two.
			Assert.Equal(2, workspace.panelCollection.panelTerms.Count);
			WizardPlan premium = ((PanelPlan)workspace.panelCollection.panelPlan[0]).Get("Premium");
			premium.selectedTerms = "Long terms";

			// What Rename Selected does once the InputBox has given the new name.
			TestWorkspace.Call(form, "RenamePanel", "Long terms", "Full terms");
			TestWorkspace.Call(form, "RefreshList");
			main.TreeViewLoad(false);
			// The plan that chose the renamed panel follows the rename, while the default plan
			// keeps the default panel name.
			Assert.Equal("Full terms", premium.selectedTerms);
			Assert.Equal(SR.DefaultPanelName, ((PanelPlan)workspace.panelCollection.panelPlan[0]).Get(SR.DefaultPlanName).selectedTerms);
			// Publish returns an empty string on success; the published signup file must hold
			// exactly one panel with the new id.
			Assert.Equal("", workspace.GetLanguageSupported("en").fileWizard.fileSignup.Publish());
			Assert.Equal(1, TestWorkspace.Load(folder, "en/signup.xml").SelectNodes("/*/*[@id='Full terms']").Count);
			Assert.Contains("Full terms", TreeTexts(main.treeView.Nodes));

			names.SetSelected(names.Items.IndexOf("Full terms"), true);
			TestWorkspace.Click(form, "buttonDelete_Click");
			// Deleting brings the category back to one panel, removes the node from the tree and
			// clears the plan's choice to "".
			Assert.Single(workspace.panelCollection.panelTerms);
			Assert.DoesNotContain("Full terms", TreeTexts(main.treeView.Nodes));
			Assert.Equal("", premium.selectedTerms);
			Assert.Equal("", workspace.GetLanguageSupported("en").fileWizard.fileSignup.Publish());
		}

		/// <summary>
		/// Pre-order walk: each text is followed by "|" and then by its children's texts, so node A
		/// with child B and sibling C gives "A|B|C|". Contains on this string can also match part
		/// of a longer text.
		/// </summary>
		internal static string TreeTexts(TreeNodeCollection nodes)
		{
			string texts = "";
			foreach (TreeNode node in nodes)
				texts += node.Text + "|" + TreeTexts(node.Nodes);
			return texts;
		}

		[Fact]
		public void PlansAddedAndRemovedInAPlanPanelAreTheWizardFilesTabs()
		{
			Workspace workspace;
			FormMain main = StartMain(out workspace);
			PanelPlan panel = (PanelPlan)workspace.panelCollection.panelPlan[0];
			FormPanelPlan form = new FormPanelPlan();
			form.TopLevel = false;
			form.Init(workspace, panel);
			TextBox name = (TextBox)TestWorkspace.Field(form, "textBoxPlanName");

			name.Text = "Gold";
			TestWorkspace.Click(form, "buttonAdd_Click");
			name.Text = "Silver";
			TestWorkspace.Click(form, "buttonAdd_Click");
			((ListBox)TestWorkspace.Field(form, "listBoxPlans")).SetSelected(1, true);
			// Index 1 is Gold, the first added plan after the default one, so Silver is the plan
			// left.
			TestWorkspace.Click(form, "buttonRemove_Click");

			FileWizardN signup = workspace.GetLanguageSupported("en").fileWizard.fileSignup;
			// The plan choice and the file being edited are set before Init, as selecting the tree
			// node would set them.
			signup.selectedPlan = SR.DefaultPanelName;
			main.subFileBeingEdited = signup;
			FormWizardN wizard = new FormWizardN();
			wizard.TopLevel = false;
			wizard.Init(workspace, signup);
			// One tab per plan in list order, with the add-plan tab last.
			Assert.Equal(SR.DefaultPlanName + "|Silver|" + SR.WizardNAddTab + "|", TabTexts((TabControl)TestWorkspace.Field(wizard, "tabControl1")));
		}

		/// <summary>
		/// Concatenates tab texts, each followed by "|", e.g. "A|B|".
		/// </summary>
		internal static string TabTexts(TabControl tabControl)
		{
			string tabs = "";
			foreach (TabPage tab in tabControl.TabPages)
				tabs += tab.Text + "|";
			return tabs;
		}
	}
}
