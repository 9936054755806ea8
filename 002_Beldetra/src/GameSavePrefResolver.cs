/*
 * Supplies save-preference names: resolvePersistPref returns the default save key on every call,
 * and the editor preference property reads as empty and discards writes.
 */
using Calratec;


	
	public class GameSavePrefResolver
	{
		
		public const string DEFAULT_PERSIST_PREF = "Beldetra Save";

		public const string STORED_PREF = "Stored Pref Xml";
		


		public static void SafeEditorSavePrefSet ()
		{
		}
		
		
		static string _editorSavePref = string.Empty;
		public static string EditorSavePref {
			get {
				return string.Empty;
			}
				
			set {
			}
		}
		
		
		
		public static string resolvePersistPref ()
		{
			return DEFAULT_PERSIST_PREF;
			
			
		}
		
		
	}
