/*
 * Ties a model property to a column of the property definition table: the constructor stores an
 * enum value, and Field turns it into the matching static field of ShopPropertyDefinitionFields,
 * with one case for each of the four columns.
 */
using System;
using QuaraNo.Orm.Entities;

namespace QuaraNo.Shop.Entities;

/// <summary>
/// AllowMultiple lets one property name several property definition fields.
/// </summary>
[AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
public class ShopPropertyDefinitionFieldAttribute : EntityFieldReferenceAttribute
{
    /// <summary>
    /// Public setter, so Field follows any change made after construction.
    /// </summary>
    public ShopPropertyDefinitionFieldIndex FieldIndex { get; set; }

    public ShopPropertyDefinitionFieldAttribute(ShopPropertyDefinitionFieldIndex field) => FieldIndex = field;

    public override iEntityField Field
    {
        get
        {
            switch (FieldIndex)
            {
                case ShopPropertyDefinitionFieldIndex.Id: return ShopPropertyDefinitionFields.Id;
                case ShopPropertyDefinitionFieldIndex.Label: return ShopPropertyDefinitionFields.Label;
                case ShopPropertyDefinitionFieldIndex.Public: return ShopPropertyDefinitionFields.Public;
                case ShopPropertyDefinitionFieldIndex.DateModified: return ShopPropertyDefinitionFields.DateModified;
            }
            // Any value without a case above gives null rather than an exception.
            return null;
        }
    }
}
