/*
 * Display-name attribute for properties and fields that fixes the resource type to
 * ShopTranslation, so only a key name needs passing.
 */
using System;
using QuaraNo.Common.Localization;

namespace QuaraNo.Shop.Resources
{
    /// <summary>
    /// Translation attribute
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class ShopTranslationAttribute : CommonDisplayNameAttribute
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public ShopTranslationAttribute() :base()
        {
            this.ResourceType = typeof(ShopTranslation);
        }
        /// <summary>
        /// Constructor 2
        /// </summary>
        public ShopTranslationAttribute(string Name) : this()
        {
            // Runs after the parameterless constructor via this(), so ResourceType is already set.
            this.Name = Name;
        }
    }
}
