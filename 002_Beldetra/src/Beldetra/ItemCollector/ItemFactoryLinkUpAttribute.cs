/*
 * A repeatable attribute placed on an Id type. It names the item type and the factory type to use
 * for one level, and GenericItemIdInitializer reads it to choose a factory. The level constructor
 * stores the enum's description as LevelName. The other constructor stores DEFAULT_LEVEL_NAME,
 * which marks the fallback entry.
 */
using System;
using System.Linq;
using Calratec.Extensions;
using Beldetra.Loader;

namespace Beldetra.ItemCollector
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class ItemFactoryLinkUpAttribute : Attribute
    {
        /// <summary>
        /// Entries with this level name are used only when no entry matches the current scene name.
        /// </summary>
        public const string DEFAULT_LEVEL_NAME = "DEFAULT";

        public Type ItemType;
        public Type FactoryType;

        public string LevelName;

        public bool WithShadowInject;

        public ItemFactoryLinkUpAttribute(Levels level, Type itemType, Type factoryType, bool withShadowInject = false)
        {
            // LevelName is compared with scene names, so an entry matches only when the level's
            // description equals the loaded scene's name.
            LevelName = level.ToDescription();
            ItemType = itemType;
            FactoryType = factoryType;
            WithShadowInject = withShadowInject;
        }

        public ItemFactoryLinkUpAttribute(Type itemType, Type factoryType, bool withShadowInject = false)
        {
            LevelName = DEFAULT_LEVEL_NAME;
            ItemType = itemType;
            FactoryType = factoryType;
            WithShadowInject = withShadowInject;
        }
    }
}
