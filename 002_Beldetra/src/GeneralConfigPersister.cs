/*
 * Base for XML config persisters over a class type T, kept in TheObject. Load reads a text asset
 * from Resources by file name and deserializes it; on an empty asset it creates a default instance
 * and writes it back through Save. Save overwrites the first file with the same name found
 * anywhere under the data folder, or else creates one at the given path.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using Calratec.Extensions;
using UnityEngine;
#pragma warning disable 219


	
	[Serializable]
	public class GeneralConfigPersister<T> where T:class
	{
		
		
		
		public const string CONFIG_PATH = @"\Beldetra\Main\Mono\Identifiers\Persistence\Resources\";
		public T TheObject;
		
		public virtual void Save() {}
		
		public virtual T Load() {return null;}
		
		/// <summary>
		/// T0 is separate from T, so any object the XML extension can serialize may be written.
		/// </summary>
		public void Save<T0>(T0 theObject, string dataPath, string  fileNameWithExtension)
		{
			FileInfo fileInfo = new DirectoryInfo(Application.dataPath).GetFiles(fileNameWithExtension, SearchOption.AllDirectories).FirstOrDefault();
			
			if (fileInfo != null)
			{
				fileInfo.Delete ();
				
				// The file is deleted and then recreated from the same FileInfo, replacing its
				// contents.
				StreamWriter nowFile = fileInfo.CreateText();
				nowFile.Write(theObject.SerializeToXml());
				nowFile.Close();
				
			}else
			{
				// Only this branch makes a default for null input; the branch above serializes
				// whatever it receives.
				if(theObject == null)
				{
					theObject = Activator.CreateInstance<T0>();
				}
				
				StreamWriter nowFile = new StreamWriter(dataPath + fileNameWithExtension);
				nowFile.Write(theObject.SerializeToXml());
				nowFile.Close();
				
			}
			
		}
		
		public T Load(string dataPath, string  fileNameWithExtension)
		{
			// Resources keys omit the extension, so StoredPrefConfig.xml is looked up as
			// StoredPrefConfig; dataPath is used only when writing.
			TextAsset textAsset = Resources.Load<TextAsset>(Path.GetFileNameWithoutExtension(fileNameWithExtension));
			TheObject = null;
			
			
			if(textAsset == null)
			{
				Debug.LogError("<" + fileNameWithExtension + "> needs to be added to a resource folder");
				return TheObject;
			}
			
			
			String data = textAsset.text;
			
			if(!string.IsNullOrEmpty(data))
			{
				try
				{
					TheObject = data.DeserializeXmlToObject<T>();
				}
				catch (XmlException e){
					// Malformed XML leaves TheObject null, and that null is returned.
					Debug.LogWarning (data + Environment.NewLine + e);
				}
			}else
			{
				TheObject = Activator.CreateInstance<T>();
				
				Save(TheObject, dataPath, fileNameWithExtension);
			}
			
			return TheObject;
		}
		
	}
