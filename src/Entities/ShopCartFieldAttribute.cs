/*
 * Lets a model property refer to a cart column by ShopCartFieldIndex rather than by the static
 * field itself, which a C# attribute argument cannot hold, though an enum value can. The
 * constructor stores the enum value, and the Field override turns it into the matching
 * ShopCartFields member through a switch. That switch runs on each read, so the result always
 * follows the current FieldIndex.
 */
using System;
using QuaraNo.Orm.Entities;

namespace QuaraNo.Shop.Entities;

/// <summary>
/// AllowMultiple lets one property name several cart fields.
/// </summary>
[AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
public class ShopCartFieldAttribute : EntityFieldReferenceAttribute
{
    /// <summary>
    /// The setter is public, so the column can also be given or changed through a named argument,
    /// and Field follows that change on its next read.
    /// </summary>
    public ShopCartFieldIndex FieldIndex { get; set; }

    public ShopCartFieldAttribute(ShopCartFieldIndex field) => FieldIndex = field;

    /// <summary>
    /// Maps the enum value to its static field definition; Prefix is the SurnamePrefix column.
    /// </summary>
    public override iEntityField Field
    {
        get
        {
            switch (FieldIndex)
            {
                // Each ShopCartEntity property has one case here. For example, Legal returns
                // ShopCartFields.Legal, the same field that the entity's Legal property is keyed
                // by.
                case ShopCartFieldIndex.Id: return ShopCartFields.Id;
                case ShopCartFieldIndex.FkSession: return ShopCartFields.FkSession;
                case ShopCartFieldIndex.Legal: return ShopCartFields.Legal;
                case ShopCartFieldIndex.Company: return ShopCartFields.Company;
                case ShopCartFieldIndex.Department: return ShopCartFields.Department;
                case ShopCartFieldIndex.Function: return ShopCartFields.Function;
                case ShopCartFieldIndex.Gender: return ShopCartFields.Gender;
                case ShopCartFieldIndex.Firstname: return ShopCartFields.Firstname;
                case ShopCartFieldIndex.Prefix: return ShopCartFields.SurnamePrefix;
                case ShopCartFieldIndex.Surname: return ShopCartFields.Surname;
                case ShopCartFieldIndex.Address: return ShopCartFields.Address;
                case ShopCartFieldIndex.Postalcode: return ShopCartFields.Postalcode;
                case ShopCartFieldIndex.City: return ShopCartFields.City;
                case ShopCartFieldIndex.FkCountry: return ShopCartFields.FkCountry;
                case ShopCartFieldIndex.Phone: return ShopCartFields.Phone;
                case ShopCartFieldIndex.Mobile: return ShopCartFields.Mobile;
                case ShopCartFieldIndex.Fax: return ShopCartFields.Fax;
                case ShopCartFieldIndex.Email: return ShopCartFields.Email;
                case ShopCartFieldIndex.EmailInvoice: return ShopCartFields.EmailInvoice;
                case ShopCartFieldIndex.Reference: return ShopCartFields.Reference;
                case ShopCartFieldIndex.Comment: return ShopCartFields.Comment;
                case ShopCartFieldIndex.TaxNumber: return ShopCartFields.TaxNumber;
                case ShopCartFieldIndex.DeliveryAlternateAddress: return ShopCartFields.DeliveryAlternateAddress;
                case ShopCartFieldIndex.DeliverySurname: return ShopCartFields.DeliverySurname;
                case ShopCartFieldIndex.DeliveryPrefix: return ShopCartFields.DeliveryPrefix;
                case ShopCartFieldIndex.DeliveryFirstname: return ShopCartFields.DeliveryFirstname;
                case ShopCartFieldIndex.DeliveryAddress: return ShopCartFields.DeliveryAddress;
                case ShopCartFieldIndex.DeliveryPostalcode: return ShopCartFields.DeliveryPostalcode;
                case ShopCartFieldIndex.DeliveryCity: return ShopCartFields.DeliveryCity;
                case ShopCartFieldIndex.DateCreated: return ShopCartFields.DateCreated;
                case ShopCartFieldIndex.DateModified: return ShopCartFields.DateModified;
            }
            // Reached only by a FieldIndex that no case matches, such as an integer cast to
            // ShopCartFieldIndex outside its named members; the caller then gets null rather than
            // an exception.
            return null;
        }
    }
}
