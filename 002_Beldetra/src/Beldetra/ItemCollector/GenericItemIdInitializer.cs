/*
 * Holds the item injected for an Id and chooses and drives that item's factory. theId must be set
 * before CreateGenericItem or CreateGenericFactory is called. CreateGenericFactory reads every
 * ItemFactoryLinkUpAttribute on the Id's type. It first creates a factory from each entry whose
 * level name equals the current scene name. If none matched, it falls back to entries marked
 * DEFAULT, and if those are missing too it logs an error. InitItem, InitPostItems and InitPostLoad
 * run the factory's three stages and do nothing when no factory exists.
 */
using System;
using System.Reflection;
using Beldetra.InteractiveItem;
using Beldetra.InteractiveItem.StandardItem;
using Beldetra.ItemCollector;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Beldetra.ItemCollector
{
    public class GenericItemIdInitializer<TItem> where TItem : IBeldetraItem
    {
        public Id theId;

        public TItem GenericItem { get; set; }
        public IItemFactory GenericFactory { get; set; }

        private string loadingSceneName = "LoadingScene";

        /// <summary>
        /// This is the constructor the injector uses, so the item comes from the container.
        /// </summary>
        [Construct]
        public GenericItemIdInitializer(TItem item)
        {
            GenericItem = item;
        }

        public void CreateGenericItem()
        {
            TItem item = GenericItem;
            // Writes the Id back onto the item so that factories can look up its components
            // through TheId.
            item.TheId = theId;
        }

        public void CreateGenericFactory()
        {
            ItemFactoryLinkUpAttribute[] attributes = (ItemFactoryLinkUpAttribute[])Attribute.GetCustomAttributes(theId.GetType(), typeof(ItemFactoryLinkUpAttribute));

            bool isLevelMade = false;

            // If more than one entry matches, a factory is created for each and the last one wins.
            // For example, TraytableItemId's InsideImperialise entry matches only in a scene with
            // that level's name. In any other scene, the DEFAULT entry is used.
            foreach (ItemFactoryLinkUpAttribute factoryLinkUp in attributes)
            {
                if (factoryLinkUp.LevelName == GetCurrentLevelName())
                {
                    createGenericFactory(factoryLinkUp);
                    isLevelMade = true;
                }
            }

            if (!isLevelMade)
            {
                foreach (ItemFactoryLinkUpAttribute factoryLinkUp in attributes)
                {
                    if (factoryLinkUp.LevelName == ItemFactoryLinkUpAttribute.DEFAULT_LEVEL_NAME)
                    {
                        createGenericFactory(factoryLinkUp);
                        isLevelMade = true;
                    }
                }
            }

            // Reached when the type has neither a matching entry nor a DEFAULT entry.
            // GenericFactory then stays null, so the three Init stages do nothing.
            if (!isLevelMade)
            {
                Debug.Log(attributes.Length);
                Debug.LogError(theId.GetType() + " has no default level setup");
            }
        }

        /// <summary>
        /// Returns the first loaded scene in SceneManager order that is not the loading scene. If
        /// only the loading scene is loaded, it returns the active scene's name.
        /// </summary>
        private string GetCurrentLevelName()
        {
            foreach (Scene scene in SceneManager.GetAllScenes())
            {
                if (!scene.name.Equals(loadingSceneName))
                {
                    return scene.name;
                }
            }

            return SceneManager.GetActiveScene().name;
        }

        private void createGenericFactory(ItemFactoryLinkUpAttribute factoryLinkUp)
        {
            // FactoryType needs a public constructor that takes the item as its single argument.
            // Otherwise Activator throws.
            GenericFactory = (IItemFactory)Activator.CreateInstance(factoryLinkUp.FactoryType, GenericItem);
        }

        public void InitItem()
        {
            if (GenericFactory != null)
            {
                GenericFactory.Make();
            }
        }

        public void InitPostItems()
        {
            if (GenericFactory != null)
            {
                GenericFactory.MakePostItems();
            }
        }

        public void InitPostLoad()
        {
            if (GenericFactory != null)
            {
                GenericFactory.MakePostLoad();
            }
        }
    }
}
