/*
 * Keeps CameraConfig as XML through Calratec.Data.XmlResourceLoader and loads it in Awake, which
 * Unity runs before any Start. Save writes to the config's own Filename. Load reads that file back
 * as the config's runtime type. Both catch and log exceptions, so a failed read or write reaches
 * callers only as an error log.
 */
using UnityEngine;
using Calratec;

namespace Beldetra.Config
{
    public class XmlConfigIO : MonoBehaviour
    {
        public CameraManagerConfig CameraConfig = null;

        private void Awake()
        {
            Load();
        }

        public void Save()
        {
            SaveConfig(CameraConfig);
        }

        public void Load()
        {
            // If the load fails or yields another type, CameraConfig keeps its previous values.
            CameraConfig = (LoadConfig(CameraConfig) as CameraManagerConfig) ?? CameraConfig;
        }

        private void SaveConfig(Config config)
        {
            try
            {
                Calratec.Data.XmlResourceLoader.Save(config, config.Filename);
            }
            catch (System.Exception e)
            {
                Debug.LogError("Unable to save config file " + config.Filename + ". " + e.Message);
            }
        }

        private Config LoadConfig(Config config)
        {
            Config saveConfig = null;
            try
            {
                // Passing config.GetType() lets the loader build the concrete subclass rather than
                // the base Config.
                object o = Calratec.Data.XmlResourceLoader.Load(config.Filename, config.GetType());

                // The as cast yields null when the loaded object is not a Config, and Load then
                // treats that like a failure.
                saveConfig = o as Config;
            }
            catch (System.Exception e)
            {
                Debug.LogError("Unable to load config file " + config.Filename + ". " + e.Message);
            }
            
            return saveConfig;
        }


    }
}
