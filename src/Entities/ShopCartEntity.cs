/*
 * Maps one row of the ShopCartFields table onto typed properties for a visitor's cart. The
 * constructor hands that table to EntityBase. Each property then reads its column with GetValue,
 * typed as the property is, and writes it through the base indexer, both keyed by the .Field of
 * the matching ShopCartFields member. No property keeps a backing field of its own, so all state
 * passes through the base class and a property only converts on the way in and out. A column added
 * here also needs a ShopCartFields member, and a ShopCartFieldIndex case in ShopCartFieldAttribute
 * if attributes are to name it.
 */
using System;
using QuaraNo.Orm.Entities;

namespace QuaraNo.Shop.Entities;

/// <summary>
/// A visitor's cart, tied to the session by FkSession, with the buyer and delivery details typed in
/// at checkout.
/// </summary>
public class ShopCartEntity : EntityBase
{
    /// <summary>
    /// Passing ShopCartFields.Table binds this entity to that table, and every property below takes
    /// its column key from the same Fields class.
    /// </summary>
    public ShopCartEntity() : base(ShopCartFields.Table) { }

    /// <summary>
    /// Unlike every other column in this class, the key is read as a non-nullable uint.
    /// </summary>
    public uint Id
    {
        get { return GetValue<uint>(ShopCartFields.Id.Field); }
        set { this[ShopCartFields.Id.Field] = value; }
    }

    /// <summary>
    /// Read as uint?, so the getter's type leaves room for a cart row whose session key is unset.
    /// </summary>
    public uint? FkSession
    {
        get { return GetValue<uint?>(ShopCartFields.FkSession.Field); }
        set { this[ShopCartFields.FkSession.Field] = value; }
    }

    /// <summary>
    /// Read as the nullable enum Legal?, so the getter's type leaves room for an unset value;
    /// Gender below is read the same way.
    /// </summary>
    public Legal? Legal
    {
        get { return GetValue<Legal?>(ShopCartFields.Legal.Field); }
        set { this[ShopCartFields.Legal.Field] = value; }
    }

    public string Company
    {
        get { return GetValue<string>(ShopCartFields.Company.Field); }
        set { this[ShopCartFields.Company.Field] = value; }
    }

    public string Department
    {
        get { return GetValue<string>(ShopCartFields.Department.Field); }
        set { this[ShopCartFields.Department.Field] = value; }
    }

    public string Function
    {
        get { return GetValue<string>(ShopCartFields.Function.Field); }
        set { this[ShopCartFields.Function.Field] = value; }
    }

    public Gender? Gender
    {
        get { return GetValue<Gender?>(ShopCartFields.Gender.Field); }
        set { this[ShopCartFields.Gender.Field] = value; }
    }

    public string Firstname
    {
        get { return GetValue<string>(ShopCartFields.Firstname.Field); }
        set { this[ShopCartFields.Firstname.Field] = value; }
    }

    /// <summary>
    /// The buyer's name is kept in three columns; ShopCartFieldAttribute names this middle one
    /// Prefix rather than SurnamePrefix.
    /// </summary>
    public string SurnamePrefix
    {
        get { return GetValue<string>(ShopCartFields.SurnamePrefix.Field); }
        set { this[ShopCartFields.SurnamePrefix.Field] = value; }
    }

    public string Surname
    {
        get { return GetValue<string>(ShopCartFields.Surname.Field); }
        set { this[ShopCartFields.Surname.Field] = value; }
    }

    public string Address
    {
        get { return GetValue<string>(ShopCartFields.Address.Field); }
        set { this[ShopCartFields.Address.Field] = value; }
    }

    public string Postalcode
    {
        get { return GetValue<string>(ShopCartFields.Postalcode.Field); }
        set { this[ShopCartFields.Postalcode.Field] = value; }
    }

    public string City
    {
        get { return GetValue<string>(ShopCartFields.City.Field); }
        set { this[ShopCartFields.City.Field] = value; }
    }

    /// <summary>
    /// The country is stored as a uint? key, not as text like Address, Postalcode and City.
    /// </summary>
    public uint? FkCountry
    {
        get { return GetValue<uint?>(ShopCartFields.FkCountry.Field); }
        set { this[ShopCartFields.FkCountry.Field] = value; }
    }

    public string Phone
    {
        get { return GetValue<string>(ShopCartFields.Phone.Field); }
        set { this[ShopCartFields.Phone.Field] = value; }
    }

    public string Mobile
    {
        get { return GetValue<string>(ShopCartFields.Mobile.Field); }
        set { this[ShopCartFields.Mobile.Field] = value; }
    }

    public string Fax
    {
        get { return GetValue<string>(ShopCartFields.Fax.Field); }
        set { this[ShopCartFields.Fax.Field] = value; }
    }

    public string Email
    {
        get { return GetValue<string>(ShopCartFields.Email.Field); }
        set { this[ShopCartFields.Email.Field] = value; }
    }

    /// <summary>
    /// A column of its own beside Email; nothing in this class copies one into the other.
    /// </summary>
    public string EmailInvoice
    {
        get { return GetValue<string>(ShopCartFields.EmailInvoice.Field); }
        set { this[ShopCartFields.EmailInvoice.Field] = value; }
    }

    public string Reference
    {
        get { return GetValue<string>(ShopCartFields.Reference.Field); }
        set { this[ShopCartFields.Reference.Field] = value; }
    }

    public string Comment
    {
        get { return GetValue<string>(ShopCartFields.Comment.Field); }
        set { this[ShopCartFields.Comment.Field] = value; }
    }

    public string TaxNumber
    {
        get { return GetValue<string>(ShopCartFields.TaxNumber.Field); }
        set { this[ShopCartFields.TaxNumber.Field] = value; }
    }

    /// <summary>
    /// Read as bool?, so besides true and false the column can be unset; the Delivery columns below
    /// form a second name and address block.
    /// </summary>
    public bool? DeliveryAlternateAddress
    {
        get { return GetValue<bool?>(ShopCartFields.DeliveryAlternateAddress.Field); }
        set { this[ShopCartFields.DeliveryAlternateAddress.Field] = value; }
    }

    public string DeliverySurname
    {
        get { return GetValue<string>(ShopCartFields.DeliverySurname.Field); }
        set { this[ShopCartFields.DeliverySurname.Field] = value; }
    }

    /// <summary>
    /// Named DeliveryPrefix both here and in ShopCartFieldAttribute, while the buyer's matching
    /// column is SurnamePrefix here and Prefix there.
    /// </summary>
    public string DeliveryPrefix
    {
        get { return GetValue<string>(ShopCartFields.DeliveryPrefix.Field); }
        set { this[ShopCartFields.DeliveryPrefix.Field] = value; }
    }

    public string DeliveryFirstname
    {
        get { return GetValue<string>(ShopCartFields.DeliveryFirstname.Field); }
        set { this[ShopCartFields.DeliveryFirstname.Field] = value; }
    }

    public string DeliveryAddress
    {
        get { return GetValue<string>(ShopCartFields.DeliveryAddress.Field); }
        set { this[ShopCartFields.DeliveryAddress.Field] = value; }
    }

    public string DeliveryPostalcode
    {
        get { return GetValue<string>(ShopCartFields.DeliveryPostalcode.Field); }
        set { this[ShopCartFields.DeliveryPostalcode.Field] = value; }
    }

    public string DeliveryCity
    {
        get { return GetValue<string>(ShopCartFields.DeliveryCity.Field); }
        set { this[ShopCartFields.DeliveryCity.Field] = value; }
    }

    /// <summary>
    /// Neither date is filled by this class; a caller has to set them, as
    /// ShopArticleAdminController does for its own entity with DateTime.Now, which is local time.
    /// </summary>
    public DateTime? DateCreated
    {
        get { return GetValue<DateTime?>(ShopCartFields.DateCreated.Field); }
        set { this[ShopCartFields.DateCreated.Field] = value; }
    }

    public DateTime? DateModified
    {
        get { return GetValue<DateTime?>(ShopCartFields.DateModified.Field); }
        set { this[ShopCartFields.DateModified.Field] = value; }
    }
}
