/*
 * Exposes one shop order record as typed properties over the field storage that EntityBase
 * provides, tied to the table named by ShopOrderFields.Table. Each property getter calls
 * GetValue<T> with the Field of its matching ShopOrderFields entry, and each setter writes through
 * the base indexer with that same Field, so a property always reads the slot it writes. The class
 * keeps no state of its own and adds no checks, defaults or conversions between properties. Every
 * property except Id has a nullable type, so null can be assigned to any of them.
 */
namespace QuaraNo.Shop.Entities;

using System;
using System.ComponentModel.DataAnnotations;

using QuaraNo.Orm.Entities;


/// <summary>
/// Pure mapping layer: the base class holds the values, and this class only pairs each
/// ShopOrderFields entry with a CLR type.
/// </summary>
public class ShopOrderEntity : EntityBase {
  /// <summary>
  /// The only constructor, so every instance is bound to ShopOrderFields.Table through the base
  /// class.
  /// </summary>
  public ShopOrderEntity() : base(ShopOrderFields.Table) {}

  #region Properties

  /// <summary>
  /// The DataAnnotations Display attribute gives "OrderID" as the name that attribute-aware code,
  /// such as labels or grid headers, shows in place of "Id".
  /// </summary>
  [Display(Name = "OrderID")]
  public uint Id {
    // Unlike every other getter here, this one asks GetValue for a non-nullable uint.
    get { return GetValue<uint>(ShopOrderFields.Id.Field); }
    // Setter and getter must use the same Field key; with different keys, a value written here
    // would not be read back by the getter.
    set { this[ShopOrderFields.Id.Field] = value; }
  }

  /// <summary>
  /// This and the other uint? Fk properties accept null, which writes null into the slot instead of
  /// a number.
  /// </summary>
  public uint?               FkStore { get { return GetValue<uint?>              (ShopOrderFields.FkStore.Field);         } set { this[ShopOrderFields.FkStore.Field]         = value; } }

  public uint?               FkShopOrderInvoice { get { return GetValue<uint?>              (ShopOrderFields.FkShopOrderInvoice.Field);         } set { this[ShopOrderFields.FkShopOrderInvoice.Field]         = value; } }

  public uint?               FkSession { get { return GetValue<uint?>              (ShopOrderFields.FkSession.Field);         } set { this[ShopOrderFields.FkSession.Field]         = value; } }

  public uint?               FkAccount { get { return GetValue<uint?>              (ShopOrderFields.FkAccount.Field);         } set { this[ShopOrderFields.FkAccount.Field]         = value; } }

  public uint?               FkCoupon { get { return GetValue<uint?>              (ShopOrderFields.FkCoupon.Field);         } set { this[ShopOrderFields.FkCoupon.Field]         = value; } }

  public uint?               FkActivity { get { return GetValue<uint?>              (ShopOrderFields.FkActivity.Field);         } set { this[ShopOrderFields.FkActivity.Field]         = value; } }

  public uint?               FkCart { get { return GetValue<uint?>              (ShopOrderFields.FkCart.Field);         } set { this[ShopOrderFields.FkCart.Field]         = value; } }

  /// <summary>
  /// State and PaymentState are stored separately, and nothing here ties a change in one to the
  /// other.
  /// </summary>
  public ShopOrderState?     State { get { return GetValue<ShopOrderState?>    (ShopOrderFields.State.Field);       } set { this[ShopOrderFields.State.Field]       = value; } }

  public ShopOrderPaymentState?     PaymentState { get { return GetValue<ShopOrderPaymentState?>    (ShopOrderFields.PaymentState.Field);       } set { this[ShopOrderFields.PaymentState.Field]       = value; } }

  public DateTime?           AgreementTerms { get { return GetValue<DateTime?>          (ShopOrderFields.AgreementTerms.Field);     } set { this[ShopOrderFields.AgreementTerms.Field]     = value; } }

  /// <summary>
  /// VatPrices and VatPercentage are plain stored values; the entity never uses them to compute any
  /// total.
  /// </summary>
  public VatPrices?          VatPrices { get { return GetValue<VatPrices?>         (ShopOrderFields.VatPrices.Field);    } set { this[ShopOrderFields.VatPrices.Field]    = value; } }

  public double?             VatPercentage { get { return GetValue<double?>            (ShopOrderFields.VatPercentage.Field);   } set { this[ShopOrderFields.VatPercentage.Field]   = value; } }

  /// <summary>
  /// TotalIncl, TotalTax, TotalExcl, TotalCostSending and TotalDiscount are set independently. For
  /// example, setting TotalExcl to 100 and TotalTax to 21 leaves TotalIncl unchanged until a caller
  /// assigns it.
  /// </summary>
  public double?             TotalIncl { get { return GetValue<double?>            (ShopOrderFields.TotalIncl.Field);   } set { this[ShopOrderFields.TotalIncl.Field]   = value; } }

  public double?             TotalTax { get { return GetValue<double?>            (ShopOrderFields.TotalTax.Field);   } set { this[ShopOrderFields.TotalTax.Field]   = value; } }

  public double?             TotalExcl { get { return GetValue<double?>            (ShopOrderFields.TotalExcl.Field);   } set { this[ShopOrderFields.TotalExcl.Field]   = value; } }

  public double?             TotalCostSending { get { return GetValue<double?>            (ShopOrderFields.TotalCostSending.Field);   } set { this[ShopOrderFields.TotalCostSending.Field]   = value; } }

  public double?             TotalDiscount { get { return GetValue<double?>            (ShopOrderFields.TotalDiscount.Field);   } set { this[ShopOrderFields.TotalDiscount.Field]   = value; } }

  /// <summary>
  /// Legal, Gender and the name, address and contact strings below are read and written exactly as
  /// assigned, with no trimming or validation in this class.
  /// </summary>
  public Legal?              Legal { get { return GetValue<Legal?>             (ShopOrderFields.Legal.Field);      } set { this[ShopOrderFields.Legal.Field]      = value; } }

  public string?             Company { get { return GetValue<string?>            (ShopOrderFields.Company.Field);     } set { this[ShopOrderFields.Company.Field]     = value; } }

  public Gender?             Gender { get { return GetValue<Gender?>            (ShopOrderFields.Gender.Field);     } set { this[ShopOrderFields.Gender.Field]     = value; } }

  public string?             Surname { get { return GetValue<string?>            (ShopOrderFields.Surname.Field);     } set { this[ShopOrderFields.Surname.Field]     = value; } }

  public string?             Prefix { get { return GetValue<string?>            (ShopOrderFields.Prefix.Field);     } set { this[ShopOrderFields.Prefix.Field]     = value; } }

  public string?             Firstname { get { return GetValue<string?>            (ShopOrderFields.Firstname.Field);     } set { this[ShopOrderFields.Firstname.Field]     = value; } }

  public string?             Department { get { return GetValue<string?>            (ShopOrderFields.Department.Field);     } set { this[ShopOrderFields.Department.Field]     = value; } }

  public string?             Function { get { return GetValue<string?>            (ShopOrderFields.Function.Field);     } set { this[ShopOrderFields.Function.Field]     = value; } }

  public string?             Address { get { return GetValue<string?>            (ShopOrderFields.Address.Field);     } set { this[ShopOrderFields.Address.Field]     = value; } }

  public string?             Postalcode { get { return GetValue<string?>            (ShopOrderFields.Postalcode.Field);     } set { this[ShopOrderFields.Postalcode.Field]     = value; } }

  public string?             City { get { return GetValue<string?>            (ShopOrderFields.City.Field);     } set { this[ShopOrderFields.City.Field]     = value; } }

  /// <summary>
  /// The country is held as a uint? number, unlike the address parts above, which are strings.
  /// </summary>
  public uint?               FkCountry { get { return GetValue<uint?>              (ShopOrderFields.FkCountry.Field);         } set { this[ShopOrderFields.FkCountry.Field]         = value; } }

  public string?             Phone { get { return GetValue<string?>            (ShopOrderFields.Phone.Field);     } set { this[ShopOrderFields.Phone.Field]     = value; } }

  public string?             Mobile { get { return GetValue<string?>            (ShopOrderFields.Mobile.Field);     } set { this[ShopOrderFields.Mobile.Field]     = value; } }

  public string?             Fax { get { return GetValue<string?>            (ShopOrderFields.Fax.Field);     } set { this[ShopOrderFields.Fax.Field]     = value; } }

  public string?             Email { get { return GetValue<string?>            (ShopOrderFields.Email.Field);     } set { this[ShopOrderFields.Email.Field]     = value; } }

  /// <summary>
  /// Kept apart from Email. Nothing here copies Email into EmailInvoice when EmailInvoice is null.
  /// </summary>
  public string?             EmailInvoice { get { return GetValue<string?>            (ShopOrderFields.EmailInvoice.Field);     } set { this[ShopOrderFields.EmailInvoice.Field] = value; } }

  public string?             Reference { get { return GetValue<string?>            (ShopOrderFields.Reference.Field);     } set { this[ShopOrderFields.Reference.Field]     = value; } }

  public string?             Comment { get { return GetValue<string?>            (ShopOrderFields.Comment.Field);     } set { this[ShopOrderFields.Comment.Field]     = value; } }

  /// <summary>
  /// bool? has three states, so null is a separate value from false.
  /// </summary>
  public bool?               TestMode { get { return GetValue<bool?>              (ShopOrderFields.TestMode.Field);      } set { this[ShopOrderFields.TestMode.Field] = value; } }

  /// <summary>
  /// DateCreated and DateModified are only changed by explicit assignment; no code in this class
  /// stamps them.
  /// </summary>
  public DateTime?           DateCreated { get { return GetValue<DateTime?>          (ShopOrderFields.DateCreated.Field);     } set { this[ShopOrderFields.DateCreated.Field]     = value; } }

  public DateTime?           DateModified { get { return GetValue<DateTime?>          (ShopOrderFields.DateModified.Field);     } set { this[ShopOrderFields.DateModified.Field]     = value; } }

  /// <summary>
  /// Comes after the region's other properties but uses the same GetValue and indexer pattern with
  /// its own Field.
  /// </summary>
  public string?             TaxNumber { get { return GetValue<string?>            (ShopOrderFields.TaxNumber.Field);     } set { this[ShopOrderFields.TaxNumber.Field]     = value; } }
  #endregion
}
