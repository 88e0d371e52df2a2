/*
 * Saves a list of update manifest items as an XML file in a per-product updates folder, and later
 * reads that file back into a list ready for installing. CreateUpdateFile builds a new document
 * through AddApplication, writes it with WriteToDisk, then clears the shared static document so
 * the next call starts fresh. MakeupdatelistFromFile loads the same file from the same folder and
 * fills the caller's list. Both methods take the product id from Program.MainForm's device to pick
 * the folder, so the main form and its device must exist before either is called.
 */
using System;
using System.Collections.Generic;

using Dorvodor.Iqws;
using System.Collections;
using System.Xml;
using System.IO;

namespace Dorvodor.Companion.Gui
{
	static class iQUpdateList
	{
		/// <summary>
		/// Only the file name; both public methods join it to the per-product updates folder.
		/// </summary>
		static string update_filename = "iQUpdates.xml";

		/// <summary>
		/// Shared by AddApplication and WriteToDisk; they hold content only during a
		/// CreateUpdateFile call, and AddApplication expects xmlDoc to be non-null already.
		/// </summary>
		static XmlDocument xmlDoc;
		static XmlElement applicationsElement;

		/// <summary>
		/// Adds an application entry to the list.
		/// With this we can create a list of updates so it can be properly installed.
		/// </summary>
		/// <param name="updateItem"></param>
		private static void AddApplication(IqWebConnection.UpdateManifestItemInfo updateItem)
		{
			// The root is created lazily with the first item, so an empty list writes a document
			// with no root element.
			if (applicationsElement == null)
			{
				applicationsElement = xmlDoc.CreateElement("Applications");
				xmlDoc.AppendChild(applicationsElement);
			}

			// Each item becomes one Application element with one child per field; the tag names
			// must match the case labels in MakeupdatelistFromFile, or the value is skipped when
			// the file is read back.
			XmlElement appElement = xmlDoc.CreateElement("Application");

			XmlElement name = xmlDoc.CreateElement("PRODUCT_ID");
			name.InnerText = updateItem.ProductID.ToString();
			appElement.AppendChild(name);

			XmlElement dateUpdated = xmlDoc.CreateElement("DATE_UPDATED");
			// The short date follows the current culture, and Convert.ToDateTime parses it back by
			// the current culture, so the round trip relies on the culture being the same at both
			// ends.
			dateUpdated.InnerText = updateItem.DateUpdated.ToShortDateString();
			appElement.AppendChild(dateUpdated);

			XmlElement updateType = xmlDoc.CreateElement("UPDATE_TYPE");
			updateType.InnerText = updateItem.UpdateType;
			appElement.AppendChild(updateType);

			XmlElement mandatoryUpdate = xmlDoc.CreateElement("MANDATORY_UPDATE");
			mandatoryUpdate.InnerText = updateItem.MandatoryUpdate.ToString();
			appElement.AppendChild(mandatoryUpdate);

			XmlElement minimumSystemBundleNumber = xmlDoc.CreateElement("SYSTEM_BUNDLE_NO");
			minimumSystemBundleNumber.InnerText = updateItem.MinSystemBundleNo.ToString();
			appElement.AppendChild(minimumSystemBundleNumber);

			XmlElement applicationID = xmlDoc.CreateElement("APPLICATION_ID");
			applicationID.InnerText = updateItem.ApplicationID.ToString();
			appElement.AppendChild(applicationID);

			XmlElement major = xmlDoc.CreateElement("MAJOR");
			major.InnerText = updateItem.Major.ToString();
			appElement.AppendChild(major);

			XmlElement minor = xmlDoc.CreateElement("MINOR");
			minor.InnerText = updateItem.Minor.ToString();
			appElement.AppendChild(minor);

			XmlElement build = xmlDoc.CreateElement("BUILD");
			build.InnerText = updateItem.Build.ToString();
			appElement.AppendChild(build);

			XmlElement revision = xmlDoc.CreateElement("REVISION");
			revision.InnerText = updateItem.Revision.ToString();
			appElement.AppendChild(revision);

			XmlElement description = xmlDoc.CreateElement("DESCRIPTION");
			description.InnerText = updateItem.Description;
			appElement.AppendChild(description);

			XmlElement installFileURL = xmlDoc.CreateElement("INSTALL_FILE_URL");
			installFileURL.InnerText = updateItem.InstallFileURL;
			appElement.AppendChild(installFileURL);

			applicationsElement.AppendChild(appElement);
		}

		/// <summary>
		/// Writes the Xml document for the list of updates to disk.
		/// </summary>
		/// <param name="path"></param>
		private static void WriteToDisk(string path)
		{

			using (StreamWriter streamWriter = new StreamWriter(path))
			{
				XmlTextWriter writer = new XmlTextWriter(streamWriter);
				writer.Formatting = Formatting.Indented;
				xmlDoc.WriteContentTo(writer);
				writer.Close();
				streamWriter.Close();
			}
		}
		/// <summary>
		/// Populates the List<IqWebConnection.UpdateManifestItemInfo> with the file contents
		/// making a list of updates to be installed
		/// </summary>
		/// <returns></returns>
		public static bool MakeupdatelistFromFile(ArrayList swList)
		{
			string filename = Shell.GetFolderPath(SpecialFolder.IQSystemUpdates, Program.MainForm.iQDevice.SystemInformation.ProductId);
			filename = Path.Combine(filename, iQUpdateList.update_filename);
			if (File.Exists(filename))
			{
				XmlDocument doc = new XmlDocument();
				// With no resolver, loading does not fetch any external resources the file refers
				// to.
				doc.XmlResolver = null;
				// One item object is reused and replaced only after it is added, so an Application
				// that is not kept carries its values into the next one, where any tag missing
				// from that one keeps the earlier value.
				IqWebConnection.UpdateManifestItemInfo manifestItem = new IqWebConnection.UpdateManifestItemInfo();
				doc.Load(filename);
				XmlNodeList applicationNodes = doc.GetElementsByTagName("Application");
				foreach (XmlNode node in applicationNodes)
				{
					if (node.HasChildNodes)
					{
						foreach (XmlNode nodeVals in node.ChildNodes)
						{
							// Unknown tags are ignored; a malformed number or date makes Convert
							// throw, and the exception leaves this method.
							switch (nodeVals.Name)
							{
								case "PRODUCT_ID":
									manifestItem.ProductID = Convert.ToInt32(nodeVals.InnerXml);
									break;
								case "DATE_UPDATED":
									manifestItem.DateUpdated = Convert.ToDateTime(nodeVals.InnerXml);
									break;
								case "UPDATE_TYPE":
									manifestItem.UpdateType = nodeVals.InnerXml;
									break;
								case "MANDATORY_UPDATE":
									manifestItem.MandatoryUpdate = Convert.ToBoolean(nodeVals.InnerXml);
									break;
								case "SYSTEM_BUNDLE_NO":
									manifestItem.MinSystemBundleNo = Convert.ToInt32(nodeVals.InnerXml);
									break;
								case "APPLICATION_ID":
									manifestItem.ApplicationID = Convert.ToInt16(nodeVals.InnerXml);
									break;
								case "MAJOR":
									manifestItem.Major = Convert.ToInt32(nodeVals.InnerXml);
									break;
								case "MINOR":
									manifestItem.Minor = Convert.ToInt32(nodeVals.InnerXml);
									break;
								case "BUILD":
									manifestItem.Build = Convert.ToInt32(nodeVals.InnerXml);
									break;
                                case "REVISION":
                                    manifestItem.Revision = Convert.ToInt32(nodeVals.InnerXml);
                                    break;                              
								case "DESCRIPTION":
									manifestItem.Description = nodeVals.InnerText;
									break;
								case "INSTALL_FILE_URL":
									manifestItem.InstallFileURL = nodeVals.InnerText;
									break;
							}
						}
						// An entry is kept if its update type is CA, in any case, or if its
						// product id matches the connected device.
						if( (manifestItem.UpdateType.ToUpper() == "CA") ||( manifestItem.ProductID == Program.MainForm.iQDevice.SystemInformation.ProductId))
						{
                            // Each SB or OS entry is inserted at index 0, so later ones land in
                            // front of earlier ones: a file ordered OS, SB, APP gives the list SB,
                            // OS, APP.
                            if (manifestItem.UpdateType.ToUpper().Equals("SB") || manifestItem.UpdateType.ToUpper().Equals("OS"))
                            {
                                // SB updates are critical
                                // OS update need to be installed before SB updates
                                swList.Insert(0, manifestItem);
                            }
                            else
							swList.Add(manifestItem);
	
							manifestItem = new IqWebConnection.UpdateManifestItemInfo();
						}
					}
				}
				// Returns true whenever the file exists, even if no entry was kept.
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Creates an Xml document of all updates prior to installing
		/// </summary>
		/// <param name="swUpdateList"></param>
		public static void CreateUpdateFile(ArrayList swUpdateList)
		{
            string filename = Shell.GetFolderPath(SpecialFolder.IQSystemUpdates, Program.MainForm.iQDevice.SystemInformation.ProductId);
			if( !Directory.Exists(filename) )
			{
				// need to create the updates directory
				Directory.CreateDirectory(filename);
			}
			// An existing file from an earlier run is deleted first; if the delete fails, the
			// exception is passed on to the caller.
			filename = Path.Combine(filename, iQUpdateList.update_filename);

			// clean up the last installation
			if (File.Exists(filename))
			{
				try
				{
					File.Delete(filename);
				}
				catch (Exception)
				{
					throw;
				}
				
			}
			 // A document left over from an earlier call is reused rather than replaced.
			 if (xmlDoc == null)
				 xmlDoc = new XmlDocument();

			foreach (IqWebConnection.UpdateManifestItemInfo updateItem in swUpdateList)
			{
				iQUpdateList.AddApplication(updateItem);
			}

			// write file to disk
			WriteToDisk(filename);
			// clean up
            xmlDoc = null;
            // Clearing both fields makes the next call build a new root, but this runs only after
            // the write succeeds.
            applicationsElement = null;
		}
	}
}
