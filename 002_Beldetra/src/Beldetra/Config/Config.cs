/*
 * Serializable config base; subclasses set the filename that Filename exposes read-only.
 */
namespace Beldetra.Config
{
    [System.Serializable]
    public class Config
    {
        protected string _filename;

        public string Filename
        {
            get
            {
                return _filename;
            }
        }
    }
}
