using System;
using System.Xml;
using System.Collections;
using System.IO;
using System.Windows.Forms;


namespace WispBuilder
{
	/// <summary>
	/// Serializable workspace item holding the hotspot location list for one language; entries are
	/// written out in list order.
	/// </summary>
	[Serializable]
	public class FileLocation : SubFiles
	{
		public FileLocation()
		{
			// Start with an empty list so Publish never has to deal with a null collection; an
			// empty list publishes a root element with no entries.
			locations = new ArrayList();
		}

		/// <summary>
		/// Each entry serializes as a Location element inside a locations array, so renaming either
		/// string changes the saved workspace format.
		/// </summary>
		[System.Xml.Serialization.XmlArrayItem("Location", typeof(Location))]
		[System.Xml.Serialization.XmlArray("locations")]
		public ArrayList locations;

		public override String Validate()
		{
			return DoValidation("http://www.microsoft.com/provisioning/Locations", Workspace.PathToSchemas + @"\" + SR.SchemaPathLocation);
		}

		/// <summary>
		/// publish this mobile connect manifest
		/// </summary>
		/// <returns>empty string if no error, else error message</returns>
		public override String Publish()
		{
			if(sameAsEnglish)
				return "";			// this file is not used, don't publish it

			// A blank file name is reported as an error rather than thrown, and the version is
			// left untouched.
			if(FileName.Length <= 0)
				return SR.ErrorTabLanguage + SR.ErrorXmlFileNameBlank(SR.FriendlyLocation);
			// The version is bumped before writing, so it still advances even if the write below
			// fails.
			IncrementVersionIfNeeded();

			String path;
			XmlTextWriter xmlDoc;
			String errorMessage;
			try
			{
				// The target folder may not exist yet for a new language, so it is created before
				// the writer opens the file.
				path = Path.GetDirectoryName(FullFileName);
				if(!Directory.Exists(path))
					Directory.CreateDirectory(path);
				using(xmlDoc = new XmlTextWriter(FullFileName, Workspace.xmlEncoding))
				{
					xmlDoc.Formatting = Formatting.Indented;
					xmlDoc.WriteStartDocument();
					xmlDoc.WriteStartElement("hotspotfinder", "http://www.microsoft.com/provisioning/Locations");
					foreach(Location loc in locations)
						loc.Publish(xmlDoc);
					xmlDoc.WriteEndElement();
					xmlDoc.WriteEndDocument();
					xmlDoc.Close();
				}
			}
			catch(System.Exception ex)
			{
				// Any failure (folder, file or write) is turned into a message; the writer is
				// already closed by then.
				errorMessage = SR.ErrorTabLanguage + SR.ErrorXmlFile(SR.FriendlyLocation) + SR.ErrorTabLanguage + SR.ErrorTabFile;
				errorMessage += ex.Message + "\n";
				return errorMessage;
			}
			return "";
		}


		//////////////////////////////
		public class Location
		{
			public Location()
			{
			}

			/// <summary>
			/// constructor
			/// </summary>
			/// <param name="locationLocation"></param>
			/// <param name="locationOperator"></param>
			/// <param name="locationAddress"></param>
			/// <param name="locationCity"></param>
			/// <param name="locationState"></param>
			/// <param name="locationZipcode"></param>
			/// <param name="locationCountry"></param>
			public Location(String locationLocation, String locationOperator, String locationAddress, String locationCity, String locationState, String locationZipcode, String locationCountry)
			{
				this.locationLocation = locationLocation;
				this.locationOperator = locationOperator;
				this.locationAddress = locationAddress;
				this.locationCity = locationCity;
				this.locationState = locationState;
				this.locationZipcode = locationZipcode;
				this.locationCountry = locationCountry;
			}

			public String locationLocation		= "";
			public String locationOperator		= "";
			public String locationAddress		= "";
			public String locationCity			= "";
			public String locationState			= "";
			public String locationZipcode		= "";
			public String locationCountry		= "";

			/// <summary>
			/// write out this Location to an xmltext writer
			/// </summary>
			/// <param name="xmlDoc">the place to write to</param>
			public String Publish(XmlTextWriter xmlDoc)
			{
				xmlDoc.WriteStartElement("entry");
				// Empty fields are omitted entirely rather than written as empty elements, and
				// children are emitted in this fixed order: city, state, country, zipcode,
				// operator, location, address.
				if(locationCity.Length > 0)
					xmlDoc.WriteElementString("city",		locationCity);
				if(locationState.Length > 0)
					xmlDoc.WriteElementString("state",		locationState);
				if(locationCountry.Length > 0)
					xmlDoc.WriteElementString("country",	locationCountry);
				if(locationZipcode.Length > 0)
					xmlDoc.WriteElementString("zipcode",	locationZipcode);
				if(locationOperator.Length > 0)
					xmlDoc.WriteElementString("operator",	locationOperator);
				if(locationLocation.Length > 0)
					xmlDoc.WriteElementString("location",	locationLocation);
				if(locationAddress.Length > 0)
					xmlDoc.WriteElementString("address",	locationAddress);
				xmlDoc.WriteEndElement();
				return "";
			}
		}							// end of class Location
	}
}
