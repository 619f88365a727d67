/*
 * Lets a model property refer to a shop column by ShopFieldIndex, an enum value that an attribute
 * argument can hold. Field switches that value to the ShopFields member of the same name.
 */
using System;
using QuaraNo.Orm.Entities;

namespace QuaraNo.Shop.Entities;

/// <summary>
/// AllowMultiple lets one property name several shop fields.
/// </summary>
[AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
public class ShopFieldAttribute : EntityFieldReferenceAttribute
{
    public ShopFieldIndex FieldIndex { get; set; }

    public ShopFieldAttribute(ShopFieldIndex field) => FieldIndex = field;

    public override iEntityField Field
    {
        get
        {
            switch (FieldIndex)
            {
                case ShopFieldIndex.Id: return ShopFields.Id;
                case ShopFieldIndex.FkDomain: return ShopFields.FkDomain;
                case ShopFieldIndex.OrderPrefix: return ShopFields.OrderPrefix;
                case ShopFieldIndex.Label: return ShopFields.Label;
                case ShopFieldIndex.DateModified: return ShopFields.DateModified;
            }
            // Any FieldIndex without a case gives null rather than an exception.
            return null;
        }
    }
}
