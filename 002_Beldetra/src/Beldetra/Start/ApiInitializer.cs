using UnityEngine;

namespace Beldetra.Start
{
	public class ApiInitializer
    {
        public static void Initialize()
        {
					#if !UNITY_EDITOR
                    nonEditor();
					#endif
        }

        private static void nonEditor()
        {
            initializeStandAlone ();
        }

        private static void initializeStandAlone()
        {
        }
    }
}
