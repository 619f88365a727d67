/*
 * Maps a property definition's id, label and public flag to their fields, all nullable.
 */
using QuaraNo.Shop.Entities;

namespace QuaraNo.Shop.Model
{
    public class ShopPropertyDefinitionModel
    {
        [ShopPropertyDefinitionField(ShopPropertyDefinitionFieldIndex.Id)]
        public uint? Id { get; set; }
        [ShopPropertyDefinitionField(ShopPropertyDefinitionFieldIndex.Label)]
        public string Label { get; set; }
        /// <summary>
        /// Nullable, so an unset flag stays apart from false.
        /// </summary>
        [ShopPropertyDefinitionField(ShopPropertyDefinitionFieldIndex.Public)]
        public bool? Public { get; set; }
    }
}
