namespace QuaraNo.Shop.Entities;
/// <summary>
/// Index equivalents for fields in entity class:<see cref="ShopCartEntity"/>
/// </summary>
[QuaraNo.Orm.Entities.EnumEntityFieldReference(typeof(ShopCartFields))]
public enum ShopCartFieldIndex
{
    /// <summary>
    /// Values start at 1 here while the order, order article, invoice, invoice line and payments
    /// enums start at 0; each enum must keep the numbering its fields class was generated with, so
    /// do not renumber one to match another.
    /// </summary>
    Id = 1,
    /// <summary>Field <see cref="ShopCartEntity.FkSession"/></summary>
    FkSession = 2,
    /// <summary>Field <see cref="ShopCartEntity.DateCreated"/></summary>
    DateCreated = 3,
    /// <summary>Field <see cref="ShopCartEntity.DateModified"/></summary>
    DateModified = 4,
    /// <summary>Field <see cref="ShopCartEntity.Company"/></summary>
    Company = 5,
    /// <summary>Field <see cref="ShopCartEntity.Surname"/></summary>
    Surname = 6,
    /// <summary>Field <see cref="ShopCartEntity.Firstname"/></summary>
    Firstname = 7,
    /// <summary>Field <see cref="ShopCartEntity.Function"/></summary>
    Function = 8,
    /// <summary>Field <see cref="ShopCartEntity.Address"/></summary>
    Address = 9,
    /// <summary>Field <see cref="ShopCartEntity.Postalcode"/></summary>
    Postalcode = 10,
    /// <summary>Field <see cref="ShopCartEntity.City"/></summary>
    City = 11,
    /// <summary>Field <see cref="ShopCartEntity.FkCountry"/></summary>
    FkCountry = 12,
    /// <summary>Field <see cref="ShopCartEntity.Phone"/></summary>
    Phone = 13,
    /// <summary>Field <see cref="ShopCartEntity.Mobile"/></summary>
    Mobile = 14,
    /// <summary>Field <see cref="ShopCartEntity.Fax"/></summary>
    Fax = 15,
    /// <summary>Field <see cref="ShopCartEntity.Email"/></summary>
    Email = 16,
    /// <summary>Field <see cref="ShopCartEntity.Reference"/></summary>
    Reference = 17,
    /// <summary>Field <see cref="ShopCartEntity.Comment"/></summary>
    Comment = 18,
    /// <summary>Field <see cref="ShopCartEntity.Prefix"/></summary>
    Prefix = 19,
    /// <summary>Field <see cref="ShopCartEntity.EmailInvoice"/></summary>
    EmailInvoice = 20,
    /// <summary>Field <see cref="ShopCartEntity.FkAccount"/></summary>
    FkAccount = 21,
    /// <summary>Field <see cref="ShopCartEntity.DeliveryAlternateAddress"/></summary>
    DeliveryAlternateAddress = 22,
    /// <summary>Field <see cref="ShopCartEntity.DeliverySurname"/></summary>
    DeliverySurname = 23,
    /// <summary>Field <see cref="ShopCartEntity.DeliveryPrefix"/></summary>
    DeliveryPrefix = 24,
    /// <summary>Field <see cref="ShopCartEntity.DeliveryFirstname"/></summary>
    DeliveryFirstname = 25,
    /// <summary>Field <see cref="ShopCartEntity.DeliveryAddress"/></summary>
    DeliveryAddress = 26,
    /// <summary>Field <see cref="ShopCartEntity.DeliveryPostalcode"/></summary>
    DeliveryPostalcode = 27,
    /// <summary>Field <see cref="ShopCartEntity.DeliveryCity"/></summary>
    DeliveryCity = 28,
    /// <summary>Field <see cref="ShopCartEntity.FkDeliveryCountry"/></summary>
    FkDeliveryCountry = 29,
    /// <summary>Field <see cref="ShopCartEntity.FkCoupon"/></summary>
    FkCoupon = 30,
    /// <summary>Field <see cref="ShopCartEntity.Legal"/></summary>
    Legal = 31,
    /// <summary>Field <see cref="ShopCartEntity.Gender"/></summary>
    Gender = 32,
    /// <summary>Field <see cref="ShopCartEntity.Department"/></summary>
    Department = 33,
    /// <summary>Field <see cref="ShopCartEntity.FkStore"/></summary>
    FkStore = 34,
    /// <summary>Field <see cref="ShopCartEntity.TaxNumber"/></summary>
    TaxNumber = 35
}

/// <summary>
/// Index equivalents for fields in entity class:<see cref="ShopCouponArticlesEntity"/>
/// </summary>
[QuaraNo.Orm.Entities.EnumEntityFieldReference(typeof(ShopCouponArticlesFields))]
public enum ShopCouponArticlesFieldIndex
{
    /// <summary>
    /// Field indexes follow the column order of the linked fields class; inserting or reordering a
    /// member shifts every later index and breaks lookups by index.
    /// </summary>
    Id = 1,
    /// <summary>Field <see cref="ShopCouponArticlesEntity.FkCoupon"/></summary>
    FkCoupon = 2,
    /// <summary>Field <see cref="ShopCouponArticlesEntity.FkArticle"/></summary>
    FkArticle = 3
}

/// <summary>
/// Index equivalents for fields in entity class:<see cref="ShopCouponEntity"/>
/// </summary>
[QuaraNo.Orm.Entities.EnumEntityFieldReference(typeof(ShopCouponFields))]
public enum ShopCouponFieldIndex
{
    /// <summary>
    /// Member values must stay aligned with ShopCouponFields, which the attribute above ties this
    /// enum to; add new fields at the end.
    /// </summary>
    Id = 1,
    /// <summary>Field <see cref="ShopCouponEntity.Description"/></summary>
    Description = 2,
    /// <summary>Field <see cref="ShopCouponEntity.Code"/></summary>
    Code = 3,
    /// <summary>Field <see cref="ShopCouponEntity.Discount"/></summary>
    Discount = 4,
    /// <summary>Field <see cref="ShopCouponEntity.NoShippingCosts"/></summary>
    NoShippingCosts = 5,
    /// <summary>Field <see cref="ShopCouponEntity.Inactive"/></summary>
    Inactive = 6,
    /// <summary>Field <see cref="ShopCouponEntity.Multiple"/></summary>
    Multiple = 7,
    /// <summary>Field <see cref="ShopCouponEntity.FkArticle"/></summary>
    FkArticle = 8,
    /// <summary>Field <see cref="ShopCouponEntity.DateStart"/></summary>
    DateStart = 9,
    /// <summary>Field <see cref="ShopCouponEntity.DateEnd"/></summary>
    DateEnd = 10
}

/// <summary>
/// Index equivalents for fields in entity class:<see cref="ShopEntity"/>
/// </summary>
[QuaraNo.Orm.Entities.EnumEntityFieldReference(typeof(ShopFields))]
public enum ShopFieldIndex
{
    /// <summary>
    /// Starts at 1 like the cart and coupon enums; the order enums start at 0, so an index from one
    /// family cannot be reused for the other.
    /// </summary>
    Id = 1,
    /// <summary>Field <see cref="ShopEntity.FkDomain"/></summary>
    FkDomain = 2,
    /// <summary>Field <see cref="ShopEntity.OrderPrefix"/></summary>
    OrderPrefix = 3,
    /// <summary>Field <see cref="ShopEntity.DateModified"/></summary>
    DateModified = 4,
    /// <summary>Field <see cref="ShopEntity.Label"/></summary>
    Label = 5
}

/// <summary>
/// Index equivalents for fields in entity class:<see cref="ShopOrderArticlesEntity"/>
/// </summary>
[QuaraNo.Orm.Entities.EnumEntityFieldReference(typeof(ShopOrderArticlesFields))]
public enum ShopOrderArticlesFieldIndex
{
    /// <summary>
    /// Id is 0 and PkId is 14, so this entity carries two key-like fields; keep both positions
    /// stable because they map to separate columns.
    /// </summary>
    Id = 0,
    /// <summary>Field <see cref="ShopOrderArticlesEntity.FkOrder"/></summary>
    FkOrder = 1,
    /// <summary>Field <see cref="ShopOrderArticlesEntity.FkArticle"/></summary>
    FkArticle = 2,
    /// <summary>Field <see cref="ShopOrderArticlesEntity.Description"/></summary>
    Description = 3,
    /// <summary>Field <see cref="ShopOrderArticlesEntity.Quantity"/></summary>
    Quantity = 4,
    /// <summary>Field <see cref="ShopOrderArticlesEntity.PricePerUnit"/></summary>
    PricePerUnit = 5,
    /// <summary>Field <see cref="ShopOrderArticlesEntity.PriceTotal"/></summary>
    PriceTotal = 6,
    /// <summary>Field <see cref="ShopOrderArticlesEntity.AdditionalJson"/></summary>
    AdditionalJson = 7,
    /// <summary>Field <see cref="ShopOrderArticlesEntity.PerUnit"/></summary>
    PerUnit = 8,
    /// <summary>Field <see cref="ShopOrderArticlesEntity.DateCreated"/></summary>
    DateCreated = 9,
    /// <summary>Field <see cref="ShopOrderArticlesEntity.DateModified"/></summary>
    DateModified = 10,
    /// <summary>Field <see cref="ShopOrderArticlesEntity.FkArticleGroup"/></summary>
    FkArticleGroup = 11,
    /// <summary>Field <see cref="ShopOrderArticlesEntity.FkArticleType"/></summary>
    FkArticleType = 12,
    /// <summary>Field <see cref="ShopOrderArticlesEntity.DescriptionInfo"/></summary>
    DescriptionInfo = 13,
    /// <summary>Field <see cref="ShopOrderArticlesEntity.PkId"/></summary>
    PkId = 14
}

/// <summary>
/// Index equivalents for fields in entity class:<see cref="ShopOrderEntity"/>
/// </summary>
[QuaraNo.Orm.Entities.EnumEntityFieldReference(typeof(ShopOrderFields))]
public enum ShopOrderFieldIndex
{
    /// <summary>
    /// Indexes are zero based; the customer and address block mirrors the cart fields, but the
    /// numbers differ from ShopCartFieldIndex, so copy values by field, never by index.
    /// </summary>
    Id = 0,
    /// <summary>Field <see cref="ShopOrderEntity.FkSession"/></summary>
    FkSession = 1,
    /// <summary>Field <see cref="ShopOrderEntity.FkAccount"/></summary>
    FkAccount = 2,
    /// <summary>Field <see cref="ShopOrderEntity.FkCoupon"/></summary>
    FkCoupon = 3,
    /// <summary>Field <see cref="ShopOrderEntity.FkActivity"/></summary>
    FkActivity = 4,
    /// <summary>Field <see cref="ShopOrderEntity.FkCart"/></summary>
    FkCart = 5,
    /// <summary>Field <see cref="ShopOrderEntity.PaymentState"/></summary>
    PaymentState = 6,
    /// <summary>Field <see cref="ShopOrderEntity.VatPrices"/></summary>
    VatPrices = 7,
    /// <summary>Field <see cref="ShopOrderEntity.VatPercentage"/></summary>
    VatPercentage = 8,
    /// <summary>Field <see cref="ShopOrderEntity.TotalIncl"/></summary>
    TotalIncl = 9,
    /// <summary>Field <see cref="ShopOrderEntity.TotalTax"/></summary>
    TotalTax = 10,
    /// <summary>Field <see cref="ShopOrderEntity.TotalExcl"/></summary>
    TotalExcl = 11,
    /// <summary>Field <see cref="ShopOrderEntity.TotalCostSending"/></summary>
    TotalCostSending = 12,
    /// <summary>Field <see cref="ShopOrderEntity.TotalDiscount"/></summary>
    TotalDiscount = 13,
    /// <summary>Field <see cref="ShopOrderEntity.Company"/></summary>
    Company = 14,
    /// <summary>Field <see cref="ShopOrderEntity.Surname"/></summary>
    Surname = 15,
    /// <summary>Field <see cref="ShopOrderEntity.Prefix"/></summary>
    Prefix = 16,
    /// <summary>Field <see cref="ShopOrderEntity.Firstname"/></summary>
    Firstname = 17,
    /// <summary>Field <see cref="ShopOrderEntity.Function"/></summary>
    Function = 18,
    /// <summary>Field <see cref="ShopOrderEntity.Address"/></summary>
    Address = 19,
    /// <summary>Field <see cref="ShopOrderEntity.Postalcode"/></summary>
    Postalcode = 20,
    /// <summary>Field <see cref="ShopOrderEntity.City"/></summary>
    City = 21,
    /// <summary>Field <see cref="ShopOrderEntity.FkCountry"/></summary>
    FkCountry = 22,
    /// <summary>Field <see cref="ShopOrderEntity.Phone"/></summary>
    Phone = 23,
    /// <summary>Field <see cref="ShopOrderEntity.Mobile"/></summary>
    Mobile = 24,
    /// <summary>Field <see cref="ShopOrderEntity.Fax"/></summary>
    Fax = 25,
    /// <summary>Field <see cref="ShopOrderEntity.Email"/></summary>
    Email = 26,
    /// <summary>Field <see cref="ShopOrderEntity.Reference"/></summary>
    Reference = 27,
    /// <summary>Field <see cref="ShopOrderEntity.Comment"/></summary>
    Comment = 28,
    /// <summary>Field <see cref="ShopOrderEntity.EmailInvoice"/></summary>
    EmailInvoice = 29,
    /// <summary>Field <see cref="ShopOrderEntity.State"/></summary>
    State = 30,
    /// <summary>Field <see cref="ShopOrderEntity.FkStore"/></summary>
    FkStore = 31,
    /// <summary>Field <see cref="ShopOrderEntity.Legal"/></summary>
    Legal = 32,
    /// <summary>Field <see cref="ShopOrderEntity.Gender"/></summary>
    Gender = 33,
    /// <summary>Field <see cref="ShopOrderEntity.Department"/></summary>
    Department = 34,
    /// <summary>Field <see cref="ShopOrderEntity.AgreementTerms"/></summary>
    AgreementTerms = 35,
    /// <summary>Field <see cref="ShopOrderEntity.FkShopOrderInvoice"/></summary>
    FkShopOrderInvoice = 36,
    /// <summary>Field <see cref="ShopOrderEntity.TaxNumber"/></summary>
    TaxNumber = 37,
    /// <summary>Field <see cref="ShopOrderEntity.TestMode"/></summary>
    TestMode = 38,
    /// <summary>Field <see cref="ShopOrderEntity.DateCreated"/></summary>
    DateCreated = 39,
    /// <summary>Field <see cref="ShopOrderEntity.DateModified"/></summary>
    DateModified = 40
}

/// <summary>
/// Index equivalents for fields in entity class:<see cref="ShopOrderInvoiceEntity"/>
/// </summary>
[QuaraNo.Orm.Entities.EnumEntityFieldReference(typeof(ShopOrderInvoiceFields))]
public enum ShopOrderInvoiceFieldIndex
{
    /// <summary>
    /// Zero based, with TotalIncl, TotalTax and TotalExcl at 11 to 13 versus 9 to 11 on the order
    /// enum; map totals by name when an invoice is built from an order.
    /// </summary>
    Id = 0,
    /// <summary>Field <see cref="ShopOrderInvoiceEntity.InvoiceNumber"/></summary>
    InvoiceNumber = 1,
    /// <summary>Field <see cref="ShopOrderInvoiceEntity.OrderReference"/></summary>
    OrderReference = 2,
    /// <summary>Field <see cref="ShopOrderInvoiceEntity.DateCreated"/></summary>
    DateCreated = 3,
    /// <summary>Field <see cref="ShopOrderInvoiceEntity.DateModified"/></summary>
    DateModified = 4,
    /// <summary>Field <see cref="ShopOrderInvoiceEntity.CreditNota"/></summary>
    CreditNota = 5,
    /// <summary>Field <see cref="ShopOrderInvoiceEntity.InvoiceDueDate"/></summary>
    InvoiceDueDate = 6,
    /// <summary>Field <see cref="ShopOrderInvoiceEntity.InvoiceDate"/></summary>
    InvoiceDate = 7,
    /// <summary>Field <see cref="ShopOrderInvoiceEntity.InvoicePaidDate"/></summary>
    InvoicePaidDate = 8,
    /// <summary>Field <see cref="ShopOrderInvoiceEntity.VatPercentage"/></summary>
    VatPercentage = 9,
    /// <summary>Field <see cref="ShopOrderInvoiceEntity.CompanyVatNumber"/></summary>
    CompanyVatNumber = 10,
    /// <summary>Field <see cref="ShopOrderInvoiceEntity.TotalIncl"/></summary>
    TotalIncl = 11,
    /// <summary>Field <see cref="ShopOrderInvoiceEntity.TotalTax"/></summary>
    TotalTax = 12,
    /// <summary>Field <see cref="ShopOrderInvoiceEntity.TotalExcl"/></summary>
    TotalExcl = 13,
    /// <summary>Field <see cref="ShopOrderInvoiceEntity.FkCompany"/></summary>
    FkCompany = 14,
    /// <summary>Field <see cref="ShopOrderInvoiceEntity.Company"/></summary>
    Company = 15,
    /// <summary>Field <see cref="ShopOrderInvoiceEntity.FkRecipient"/></summary>
    FkRecipient = 16,
    /// <summary>Field <see cref="ShopOrderInvoiceEntity.Recipient"/></summary>
    Recipient = 17,
    /// <summary>Field <see cref="ShopOrderInvoiceEntity.Address1"/></summary>
    Address1 = 18,
    /// <summary>Field <see cref="ShopOrderInvoiceEntity.Address2"/></summary>
    Address2 = 19,
    /// <summary>Field <see cref="ShopOrderInvoiceEntity.ZipCode"/></summary>
    ZipCode = 20,
    /// <summary>Field <see cref="ShopOrderInvoiceEntity.City"/></summary>
    City = 21,
    /// <summary>Field <see cref="ShopOrderInvoiceEntity.FkIso3166"/></summary>
    FkIso3166 = 22,
    /// <summary>Field <see cref="ShopOrderInvoiceEntity.CustomerNumber"/></summary>
    CustomerNumber = 23,
    /// <summary>Field <see cref="ShopOrderInvoiceEntity.TaxNumber"/></summary>
    TaxNumber = 24,
    /// <summary>Field <see cref="ShopOrderInvoiceEntity.VatDeferred"/></summary>
    VatDeferred = 25,
    /// <summary>Field <see cref="ShopOrderInvoiceEntity.CompanyChamberOfCommerceNumber"/></summary>
    CompanyChamberOfCommerceNumber = 26,
    /// <summary>Field <see cref="ShopOrderInvoiceEntity.VatMethod"/></summary>
    VatMethod = 27,
    /// <summary>Field <see cref="ShopOrderInvoiceEntity.NotifyOnPaid"/></summary>
    NotifyOnPaid = 28,
    /// <summary>Field <see cref="ShopOrderInvoiceEntity.InvoiceID"/></summary>
    InvoiceID = 29
}

/// <summary>
/// Index equivalents for fields in entity class:<see cref="ShopOrderInvoiceLineEntity"/>
/// </summary>
[QuaraNo.Orm.Entities.EnumEntityFieldReference(typeof(ShopOrderInvoiceLineFields))]
public enum ShopOrderInvoiceLineFieldIndex
{
    /// <summary>
    /// The DateModfied spelling matches the entity member it references, so renaming it here alone
    /// breaks the cref and the field lookup.
    /// </summary>
    Id = 0,
    /// <summary>Field <see cref="ShopOrderInvoiceLineEntity.FkShopOrderInvoice"/></summary>
    FkShopOrderInvoice = 1,
    /// <summary>Field <see cref="ShopOrderInvoiceLineEntity.Sorting"/></summary>
    Sorting = 2,
    /// <summary>Field <see cref="ShopOrderInvoiceLineEntity.Description"/></summary>
    Description = 3,
    /// <summary>Field <see cref="ShopOrderInvoiceLineEntity.DescriptionInfo"/></summary>
    DescriptionInfo = 4,
    /// <summary>Field <see cref="ShopOrderInvoiceLineEntity.Quantity"/></summary>
    Quantity = 5,
    /// <summary>Field <see cref="ShopOrderInvoiceLineEntity.PricePerUnit"/></summary>
    PricePerUnit = 6,
    /// <summary>Field <see cref="ShopOrderInvoiceLineEntity.PriceTotal"/></summary>
    PriceTotal = 7,
    /// <summary>Field <see cref="ShopOrderInvoiceLineEntity.TaxRate"/></summary>
    TaxRate = 8,
    /// <summary>Field <see cref="ShopOrderInvoiceLineEntity.VatPercentage"/></summary>
    VatPercentage = 9,
    /// <summary>Field <see cref="ShopOrderInvoiceLineEntity.VatValue"/></summary>
    VatValue = 10,
    /// <summary>Field <see cref="ShopOrderInvoiceLineEntity.Metadata"/></summary>
    Metadata = 11,
    /// <summary>Field <see cref="ShopOrderInvoiceLineEntity.GroupKey"/></summary>
    GroupKey = 12,
    /// <summary>Field <see cref="ShopOrderInvoiceLineEntity.DateModfied"/></summary>
    DateModfied = 13
}

/// <summary>
/// Index equivalents for fields in entity class:<see cref="ShopOrderInvoicePaidEntity"/>
/// </summary>
[QuaraNo.Orm.Entities.EnumEntityFieldReference(typeof(ShopOrderInvoicePaidFields))]
public enum ShopOrderInvoicePaidFieldIndex
{
    /// <summary>
    /// One row per payment received; several rows may point at the same FkShopInvoice, so an
    /// invoice can be settled in parts.
    /// </summary>
    Id = 0,
    /// <summary>Field <see cref="ShopOrderInvoicePaidEntity.FkShopInvoice"/></summary>
    FkShopInvoice = 1,
    /// <summary>Field <see cref="ShopOrderInvoicePaidEntity.DatePaid"/></summary>
    DatePaid = 2,
    /// <summary>Field <see cref="ShopOrderInvoicePaidEntity.Amount"/></summary>
    Amount = 3
}

/// <summary>
/// Values are stored as numbers, so keep 0 and 1 fixed; the Display descriptions are Dutch user
/// text shown for each VAT method.
/// </summary>
public enum ShopOrderInvoiceVatMethod
{
    /// <summary>
    /// Dutch VAT is charged whatever business is the customer, because the service is carried out
    /// in the Netherlands.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Display(Description = "Nederlandse BTW, dienst wordt in NL uitgevoerd, ongeacht onderneming die afneemt")]
    DefaultNL = 0,
    /// <summary>
    /// VAT is reverse charged, because the service is carried out outside the Netherlands.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Display(Description = "BTW verlegd, dienst wordt buiten NL uitgevoerd")]
    Deferred = 1
}

/// <summary>
/// Stored as an integer on the order, so existing rows depend on these exact numbers; append new
/// states rather than inserting them.
/// </summary>
public enum ShopOrderPaymentState
{
    /// <summary>
    /// Default for a new order, since 0 is the value an unset enum field holds.
    /// </summary>
    Pending = 0,
    InPayment = 1,
    TimeOut = 2,
    Failed = 3,
    Cancelled = 4,
    Paid = 5,
    /// <summary>
    /// Sits after Paid, so comparing against Paid with a greater-than check also includes Offline;
    /// test states by equality.
    /// </summary>
    Offline = 6
}

/// <summary>
/// Index equivalents for fields in entity class:<see cref="ShopOrderPaymentsEntity"/>
/// </summary>
[QuaraNo.Orm.Entities.EnumEntityFieldReference(typeof(ShopOrderPaymentsFields))]
public enum ShopOrderPaymentsFieldIndex
{
    /// <summary>
    /// Zero based like the order enums; Hash sits at 10 next to the bank mutation fields it belongs
    /// with.
    /// </summary>
    Id = 0,
    /// <summary>Field <see cref="ShopOrderPaymentsEntity.DatePayment"/></summary>
    DatePayment = 1,
    /// <summary>Field <see cref="ShopOrderPaymentsEntity.Name"/></summary>
    Name = 2,
    /// <summary>Field <see cref="ShopOrderPaymentsEntity.AccountNumber"/></summary>
    AccountNumber = 3,
    /// <summary>Field <see cref="ShopOrderPaymentsEntity.CounterAccountNumber"/></summary>
    CounterAccountNumber = 4,
    /// <summary>Field <see cref="ShopOrderPaymentsEntity.PaymentCode"/></summary>
    PaymentCode = 5,
    /// <summary>Field <see cref="ShopOrderPaymentsEntity.Direction"/></summary>
    Direction = 6,
    /// <summary>Field <see cref="ShopOrderPaymentsEntity.Amount"/></summary>
    Amount = 7,
    /// <summary>Field <see cref="ShopOrderPaymentsEntity.MutationType"/></summary>
    MutationType = 8,
    /// <summary>Field <see cref="ShopOrderPaymentsEntity.Comment"/></summary>
    Comment = 9,
    /// <summary>Field <see cref="ShopOrderPaymentsEntity.Hash"/></summary>
    Hash = 10,
    /// <summary>Field <see cref="ShopOrderPaymentsEntity.DateImport"/></summary>
    DateImport = 11,
    /// <summary>Field <see cref="ShopOrderPaymentsEntity.DateModified"/></summary>
    DateModified = 12
}

/// <summary>
/// Index equivalents for fields in entity class:<see cref="ShopOrderPaymentsInvoiceEntity"/>
/// </summary>
[QuaraNo.Orm.Entities.EnumEntityFieldReference(typeof(ShopOrderPaymentsInvoiceFields))]
public enum ShopOrderPaymentsInvoiceFieldIndex
{
    /// <summary>
    /// Link table between a payment and an invoice, so one payment can cover several invoices and
    /// one invoice several payments.
    /// </summary>
    Id = 0,
    /// <summary>Field <see cref="ShopOrderPaymentsInvoiceEntity.FkShopOrderPayment"/></summary>
    FkShopOrderPayment = 1,
    /// <summary>Field <see cref="ShopOrderPaymentsInvoiceEntity.FkShopOrderInvoice"/></summary>
    FkShopOrderInvoice = 2,
    /// <summary>Field <see cref="ShopOrderPaymentsInvoiceEntity.Validated"/></summary>
    Validated = 3,
    /// <summary>Field <see cref="ShopOrderPaymentsInvoiceEntity.DateModified"/></summary>
    DateModified = 4
}

/// <summary>
/// Stored numerically; Cancelled is 1, between Draft and Pending, so the numbers do not follow the
/// order life cycle and cannot be compared as a progression.
/// </summary>
public enum ShopOrderState
{
    /// <summary>
    /// Default value of an uninitialised order state.
    /// </summary>
    Draft = 0,
    Cancelled = 1,
    Pending = 2,
    Final = 3
}

/// <summary>
/// Index equivalents for fields in entity class:<see cref="ShopPaymentEntity"/>
/// </summary>
[QuaraNo.Orm.Entities.EnumEntityFieldReference(typeof(ShopPaymentFields))]
public enum ShopPaymentFieldIndex
{
    /// <summary>
    /// Starts at 1, unlike the zero-based invoice and order payment enums beside it.
    /// </summary>
    Id = 1,
    /// <summary>Field <see cref="ShopPaymentEntity.FkOrder"/></summary>
    FkOrder = 2,
    /// <summary>Field <see cref="ShopPaymentEntity.IdealTransactionId"/></summary>
    IdealTransactionId = 3,
    /// <summary>Field <see cref="ShopPaymentEntity.IdealUrl"/></summary>
    IdealUrl = 4,
    /// <summary>Field <see cref="ShopPaymentEntity.IdealTestmode"/></summary>
    IdealTestmode = 5,
    /// <summary>Field <see cref="ShopPaymentEntity.IdealErrormsg"/></summary>
    IdealErrormsg = 6,
    /// <summary>Field <see cref="ShopPaymentEntity.IdealConsumerAccount"/></summary>
    IdealConsumerAccount = 7,
    /// <summary>Field <see cref="ShopPaymentEntity.IdealConsumerName"/></summary>
    IdealConsumerName = 8,
    /// <summary>Field <see cref="ShopPaymentEntity.IdealConsumerCity"/></summary>
    IdealConsumerCity = 9,
    /// <summary>Field <see cref="ShopPaymentEntity.IdealTransactid"/></summary>
    IdealTransactid = 10,
    /// <summary>Field <see cref="ShopPaymentEntity.IdealConsumerBic"/></summary>
    IdealConsumerBic = 11,
    /// <summary>Field <see cref="ShopPaymentEntity.Status"/></summary>
    Status = 12,
    /// <summary>Field <see cref="ShopPaymentEntity.Description"/></summary>
    Description = 13,
    /// <summary>Field <see cref="ShopPaymentEntity.CreatedOn"/></summary>
    CreatedOn = 14,
    /// <summary>Field <see cref="ShopPaymentEntity.PaidOn"/></summary>
    PaidOn = 15,
    /// <summary>Field <see cref="ShopPaymentEntity.Amount"/></summary>
    Amount = 16,
    /// <summary>Field <see cref="ShopPaymentEntity.AmountRefunded"/></summary>
    AmountRefunded = 17,
    /// <summary>Field <see cref="ShopPaymentEntity.AmountRemained"/></summary>
    AmountRemained = 18
}

/// <summary>
/// Index equivalents for fields in entity class:<see cref="ShopPropertyDefinitionEntity"/>
/// </summary>
[QuaraNo.Orm.Entities.EnumEntityFieldReference(typeof(ShopPropertyDefinitionFields))]
public enum ShopPropertyDefinitionFieldIndex
{
    /// <summary>
    /// Starts at 1; keep aligned with ShopPropertyDefinitionFields.
    /// </summary>
    Id = 1,
    /// <summary>Field <see cref="ShopPropertyDefinitionEntity.Label"/></summary>
    Label = 2,
    /// <summary>Field <see cref="ShopPropertyDefinitionEntity.Public"/></summary>
    Public = 3,
    /// <summary>Field <see cref="ShopPropertyDefinitionEntity.DateModified"/></summary>
    DateModified = 4
}

/// <summary>
/// Index equivalents for fields in entity class:<see cref="ShopVatEntity"/>
/// </summary>
[QuaraNo.Orm.Entities.EnumEntityFieldReference(typeof(ShopVatFields))]
public enum ShopVatFieldIndex
{
    /// <summary>
    /// Starts at 1; DateStart and DateEnd give a rate a validity period, so the rate that applies
    /// depends on the date.
    /// </summary>
    Id = 1,
    /// <summary>Field <see cref="ShopVatEntity.Vat"/></summary>
    Vat = 2,
    /// <summary>Field <see cref="ShopVatEntity.VatPercentage"/></summary>
    VatPercentage = 3,
    /// <summary>Field <see cref="ShopVatEntity.DateStart"/></summary>
    DateStart = 4,
    /// <summary>Field <see cref="ShopVatEntity.DateEnd"/></summary>
    DateEnd = 5,
    /// <summary>Field <see cref="ShopVatEntity.DateCreated"/></summary>
    DateCreated = 6,
    /// <summary>Field <see cref="ShopVatEntity.FkDomain"/></summary>
    FkDomain = 7,
    /// <summary>Field <see cref="ShopVatEntity.DateModified"/></summary>
    DateModified = 8
}

/// <summary>
/// No member has 0, so a default TaxRate value matches neither High nor Low.
/// </summary>
public enum TaxRate
{
    /// <summary>
    /// Values are persisted; keep 1 and 2 fixed.
    /// </summary>
    High = 1,
    Low = 2
}

/// <summary>
/// Excluding is 0, so an unset value means prices are stored without VAT.
/// </summary>
public enum VatPrices
{
    Excluding = 0,
    Including = 1
}
