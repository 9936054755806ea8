/*
 * Saves and loads the dialogue tree as XML under one fixed file name through XmlResourceLoader.
 * Load casts the untyped result to IDialogueTree.
 */
using Calratec.Data;

namespace Calratec.Dialog
{
    public class DialogTreeLoader
    {
        const string filename = "DialogTree.xml";

        public static void Save(IDialogueTree dialogTree)
        {
            XmlResourceLoader.Save(dialogTree, filename);
        }

        public static IDialogueTree Load()
        {
            return (IDialogueTree)XmlResourceLoader.Load(filename, typeof(IDialogueTree));
        }
    }
}
