using System;
using System.Collections;
using System.Xml;
using System.Xml.Serialization;

namespace WispBuilder
{
	/// -------------------------------------------------------------------------------------
	/// A plan panel: the plans a user chooses from, each naming the panels that it includes
	/// -------------------------------------------------------------------------------------
	[Serializable]
	public class PanelPlan : WizardSubPanel
	{
		/// <summary>
		/// the plans, kept sorted by name
		/// </summary>
		[XmlArrayItem("WizardPlan", typeof(WizardPlan))]
		[XmlArray("plans")]
		public ArrayList plans = new ArrayList();

		/// <summary>
		/// the name of the plan whose tab is selected in the wizard file's editor
		/// </summary>
		public String selectedPlan = "";

		public PanelPlan()
		{
			panelOrder = 2;
		}

		/// <summary>
		/// give a new plan panel its default plan
		/// </summary>
		public void CreateNew()
		{
			plans.Add(new WizardPlan());
		}

		/// <summary>
		/// add a plan of that name, unless one already has it
		/// </summary>
		public void Add(String planName)
		{
			if(Get(planName) != null)
				return;
			WizardPlan plan = new WizardPlan();
			plan.planName = planName;
			plans.Add(plan);
			plans.Sort();
		}

		/// <returns>null if not found, else the plan</returns>
		public WizardPlan Get(String planName)
		{
			foreach(WizardPlan plan in plans)
			{
				if(plan.planName == planName)
					return plan;
			}
			return null;
		}

		/// <summary>
		/// publish this panel and its plans, then once each panel that the plans include
		/// </summary>
		/// <param name="xmlDoc">where to publish to</param>
		/// <param name="panelCollection">where the included panels are looked up</param>
		/// <returns>empty string if no error, else error message</returns>
		public String Publish(XmlTextWriter xmlDoc, PanelColl panelCollection)
		{
			ArrayList wizardSubPanelsToPublish = new ArrayList();
			xmlDoc.WriteStartElement("panel-plan");
			PublishGeneral(xmlDoc);
			foreach(WizardPlan plan in plans)
				plan.Publish(xmlDoc, panelCollection, wizardSubPanelsToPublish);
			xmlDoc.WriteEndElement();

			foreach(WizardSubPanel panel in wizardSubPanelsToPublish)
				panel.Publish(xmlDoc);
			return "";
		}

		public override void Import(XmlNode panelNode)
		{
			ImportGeneral(panelNode);
			foreach(XmlNode node in panelNode.ChildNodes)
			{
				WizardPlan plan = Importer.ImportPlan(node);
				if(plan != null)
					plans.Add(plan);
			}
		}
	}

	/// -------------------------------------------------------------------------------------
	/// A promotion panel: the promotion code
	/// -------------------------------------------------------------------------------------
	[Serializable]
	public class PanelPromo : WizardSubPanel
	{
		public editField_t promoCode;

		public PanelPromo()
		{
			panelOrder = 3;
			promoCode = new editField_t("promoCode");
		}

		/// <summary>
		/// publish this panel to the passed writer
		/// </summary>
		/// <param name="xmlDoc">where to publish to</param>
		/// <returns>empty string if no error, else error message</returns>
		public override String Publish(XmlTextWriter xmlDoc)
		{
			xmlDoc.WriteStartElement("panel-promotion");
			xmlDoc.WriteAttributeString("id", panelName);
			PublishGeneral(xmlDoc);
			promoCode.Publish(xmlDoc);
			xmlDoc.WriteEndElement();
			return "";
		}

		public override void Import(XmlNode panelNode)
		{
			ImportGeneral(panelNode);
			Importer.ImportEditField(panelNode, promoCode);
		}
	}

	/// -------------------------------------------------------------------------------------
	/// A personal information panel
	/// -------------------------------------------------------------------------------------
	[Serializable]
	public class PanelPersonal : WizardSubPanel
	{
		public comboBox_t salutation;
		public editField_t firstName;
		public editField_t middleInitial;
		public editField_t lastName;
		public editField_t suffix;
		public editField_t company;
		public editField_t jobTitle;
		public comboBox_t languagePreference;

		public PanelPersonal()
		{
			panelOrder = 4;
			salutation = new comboBox_t("salutation");
			firstName = new editField_t("firstName");
			middleInitial = new editField_t("middleInitial");
			lastName = new editField_t("lastName");
			suffix = new editField_t("suffix");
			company = new editField_t("company");
			jobTitle = new editField_t("jobTitle");
			languagePreference = new comboBox_t("languagePreference");
		}

		/// <summary>
		/// publish this panel to the passed writer
		/// </summary>
		/// <param name="xmlDoc">where to publish to</param>
		/// <returns>empty string if no error, else error message</returns>
		public override String Publish(XmlTextWriter xmlDoc)
		{
			xmlDoc.WriteStartElement("panel-personal");
			xmlDoc.WriteAttributeString("id", panelName);
			PublishGeneral(xmlDoc);
			salutation.Publish(xmlDoc);
			firstName.Publish(xmlDoc);
			middleInitial.Publish(xmlDoc);
			lastName.Publish(xmlDoc);
			suffix.Publish(xmlDoc);
			company.Publish(xmlDoc);
			jobTitle.Publish(xmlDoc);
			languagePreference.Publish(xmlDoc);
			xmlDoc.WriteEndElement();
			return "";
		}

		public override void Import(XmlNode panelNode)
		{
			ImportGeneral(panelNode);
			Importer.ImportComboBox(panelNode, salutation);
			Importer.ImportEditField(panelNode, firstName);
			Importer.ImportEditField(panelNode, middleInitial);
			Importer.ImportEditField(panelNode, lastName);
			Importer.ImportEditField(panelNode, suffix);
			Importer.ImportEditField(panelNode, company);
			Importer.ImportEditField(panelNode, jobTitle);
			Importer.ImportComboBox(panelNode, languagePreference);
		}
	}

	/// -------------------------------------------------------------------------------------
	/// A contact panel: address, telephones and e-mail
	/// -------------------------------------------------------------------------------------
	[Serializable]
	public class PanelContact : WizardSubPanel
	{
		public editField_t address1;
		public editField_t address2;
		public editField_t city;
		public comboBox_t state;
		public editField_t zipcode;
		public comboBox_t country;
		public editField_t telephone1;
		public editField_t telephone2;
		public editField_t email;

		public PanelContact()
		{
			panelOrder = 5;
			address1 = new editField_t("address1");
			address2 = new editField_t("address2");
			city = new editField_t("city");
			state = new comboBox_t("state");
			zipcode = new editField_t("zipcode");
			country = new comboBox_t("country");
			telephone1 = new editField_t("telephone1");
			telephone2 = new editField_t("telephone2");
			email = new editField_t("email");
		}

		/// <summary>
		/// publish this panel to the passed writer
		/// </summary>
		/// <param name="xmlDoc">where to publish to</param>
		/// <returns>empty string if no error, else error message</returns>
		public override String Publish(XmlTextWriter xmlDoc)
		{
			xmlDoc.WriteStartElement("panel-contact");
			xmlDoc.WriteAttributeString("id", panelName);
			PublishGeneral(xmlDoc);
			address1.Publish(xmlDoc);
			address2.Publish(xmlDoc);
			city.Publish(xmlDoc);
			state.Publish(xmlDoc);
			zipcode.Publish(xmlDoc);
			country.Publish(xmlDoc);
			telephone1.Publish(xmlDoc);
			telephone2.Publish(xmlDoc);
			email.Publish(xmlDoc);
			xmlDoc.WriteEndElement();
			return "";
		}

		public override void Import(XmlNode panelNode)
		{
			ImportGeneral(panelNode);
			Importer.ImportEditField(panelNode, address1);
			Importer.ImportEditField(panelNode, address2);
			Importer.ImportEditField(panelNode, city);
			Importer.ImportComboBox(panelNode, state);
			Importer.ImportEditField(panelNode, zipcode);
			Importer.ImportComboBox(panelNode, country);
			Importer.ImportEditField(panelNode, telephone1);
			Importer.ImportEditField(panelNode, telephone2);
			Importer.ImportEditField(panelNode, email);
		}
	}

	/// -------------------------------------------------------------------------------------
	/// A privacy panel: three check boxes
	/// -------------------------------------------------------------------------------------
	[Serializable]
	public class PanelPrivacy : WizardSubPanel
	{
		public checkBox_t check1;
		public checkBox_t check2;
		public checkBox_t check3;

		public PanelPrivacy()
		{
			panelOrder = 6;
			check1 = new checkBox_t("check1");
			check2 = new checkBox_t("check2");
			check3 = new checkBox_t("check3");
		}

		/// <summary>
		/// publish this panel to the passed writer
		/// </summary>
		/// <param name="xmlDoc">where to publish to</param>
		/// <returns>empty string if no error, else error message</returns>
		public override String Publish(XmlTextWriter xmlDoc)
		{
			xmlDoc.WriteStartElement("panel-privacy");
			xmlDoc.WriteAttributeString("id", panelName);
			PublishGeneral(xmlDoc);
			check1.Publish(xmlDoc);
			check2.Publish(xmlDoc);
			check3.Publish(xmlDoc);
			xmlDoc.WriteEndElement();
			return "";
		}

		public override void Import(XmlNode panelNode)
		{
			ImportGeneral(panelNode);
			Importer.ImportCheckBox(panelNode, check1);
			Importer.ImportCheckBox(panelNode, check2);
			Importer.ImportCheckBox(panelNode, check3);
		}
	}

	/// -------------------------------------------------------------------------------------
	/// A credit card panel
	/// -------------------------------------------------------------------------------------
	[Serializable]
	public class PanelCreditCard : WizardSubPanel
	{
		public comboBox_t cardName;
		public nonReadOnlyEditField_t cardNumber;
		public nonReadOnlyEditField_t cardExpDate;
		public nonReadOnlyEditField_t cardSecurityCode;

		public PanelCreditCard()
		{
			panelOrder = 7;
			cardName = new comboBox_t("cardName");
			cardNumber = new nonReadOnlyEditField_t("cardNumber");
			cardExpDate = new nonReadOnlyEditField_t("cardExpDate");
			cardSecurityCode = new nonReadOnlyEditField_t("cardSecurityCode");
		}

		/// <summary>
		/// publish this panel to the passed writer
		/// </summary>
		/// <param name="xmlDoc">where to publish to</param>
		/// <returns>empty string if no error, else error message</returns>
		public override String Publish(XmlTextWriter xmlDoc)
		{
			xmlDoc.WriteStartElement("panel-creditcard");
			xmlDoc.WriteAttributeString("id", panelName);
			PublishGeneral(xmlDoc);
			cardName.Publish(xmlDoc);
			cardNumber.Publish(xmlDoc);
			cardExpDate.Publish(xmlDoc);
			cardSecurityCode.Publish(xmlDoc);
			xmlDoc.WriteEndElement();
			return "";
		}

		public override void Import(XmlNode panelNode)
		{
			ImportGeneral(panelNode);
			Importer.ImportComboBox(panelNode, cardName);
			Importer.ImportNonReadOnlyEditField(panelNode, cardNumber);
			Importer.ImportNonReadOnlyEditField(panelNode, cardExpDate);
			Importer.ImportNonReadOnlyEditField(panelNode, cardSecurityCode);
		}
	}

	/// -------------------------------------------------------------------------------------
	/// A panel of the general fields alone (title, subtitle and body), published under the
	/// element name that its subclass gives, with its name as the id
	/// -------------------------------------------------------------------------------------
	[Serializable]
	public abstract class PanelGeneral : WizardSubPanel
	{
		private String elementName;

		protected PanelGeneral(int order, String elementName)
		{
			panelOrder = order;
			this.elementName = elementName;
		}

		/// <summary>
		/// publish this panel to the passed writer
		/// </summary>
		/// <param name="xmlDoc">where to publish to</param>
		/// <returns>empty string if no error, else error message</returns>
		public override String Publish(XmlTextWriter xmlDoc)
		{
			xmlDoc.WriteStartElement(elementName);
			xmlDoc.WriteAttributeString("id", panelName);
			PublishGeneral(xmlDoc);
			xmlDoc.WriteEndElement();
			return "";
		}
	}

	/// -------------------------------------------------------------------------------------
	/// A billing panel
	/// -------------------------------------------------------------------------------------
	[Serializable]
	public class PanelBilling : PanelGeneral
	{
		public PanelBilling() : base(8, "panel-billing")
		{
		}
	}

	/// -------------------------------------------------------------------------------------
	/// A coupon panel
	/// -------------------------------------------------------------------------------------
	[Serializable]
	public class PanelCoupon : PanelGeneral
	{
		public PanelCoupon() : base(9, "panel-coupon")
		{
		}
	}

	/// -------------------------------------------------------------------------------------
	/// A credentials panel
	/// -------------------------------------------------------------------------------------
	[Serializable]
	public class PanelCredentials : PanelGeneral
	{
		public PanelCredentials() : base(10, "panel-credentials")
		{
		}
	}

	/// -------------------------------------------------------------------------------------
	/// A terms panel
	/// -------------------------------------------------------------------------------------
	[Serializable]
	public class PanelTerms : PanelGeneral
	{
		public PanelTerms() : base(11, "panel-terms")
		{
		}
	}

	/// -------------------------------------------------------------------------------------
	/// A post panel
	/// -------------------------------------------------------------------------------------
	[Serializable]
	public class PanelPost : PanelGeneral
	{
		public PanelPost() : base(12, "panel-post")
		{
		}
	}

	/// -------------------------------------------------------------------------------------
	/// A finish panel
	/// -------------------------------------------------------------------------------------
	[Serializable]
	public class PanelFinish : PanelGeneral
	{
		public PanelFinish() : base(13, "panel-finish")
		{
		}
	}
}
