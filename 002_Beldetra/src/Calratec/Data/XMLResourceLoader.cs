/*
 * Reads and writes objects as XML through XmlSerializer. Load deserializes the text of a TextAsset
 * found through Unity's Resources. Save writes a .xml file under the project's Assets/Resources
 * folder, so a saved file can later be loaded by the same name.
 */
using System.IO;
using System;
using System.Xml.Serialization;
using UnityEngine;

namespace Calratec.Data
{
	public class XmlResourceLoader
	{
		private const string RESOURCE_FOLDER = "Assets/Resources/";
		
		public static object Load(string filename, Type type)
		{
			Environment.SetEnvironmentVariable("MONO_REFLECTION_SERIALIZER", "yes");
			// filename is a Resources path without extension, as Resources.Load expects.
			TextAsset data = Resources.Load(filename, typeof(TextAsset)) as TextAsset;

			StringReader fs = new StringReader(data.text);
			XmlSerializer serializer = new XmlSerializer(type);
			return serializer.Deserialize(fs);
		}

		public static void Save(object obj, string filename)
		{
			Environment.SetEnvironmentVariable("MONO_REFLECTION_SERIALIZER", "yes");

			// The path is relative to the process working directory and gets ".xml" appended.
			TextWriter tw = new StreamWriter(RESOURCE_FOLDER + filename + ".xml");
			XmlSerializer serializer = new XmlSerializer(obj.GetType());

			serializer.Serialize(tw, obj);
			tw.Close();
		}
	}
}
