/*
 * Shop enums for customer gender and legal form, payment direction, and field-index enums that
 * EnumEntityFieldReference ties to each entity's field class. Gender values carry alternative
 * names in several spellings and languages.
 */
using System.ComponentModel;
using QuaraNo.Common;
using QuaraNo.Orm.Entities;

namespace QuaraNo.Shop.Entities;

public enum Gender
{
    [EnumAlternativeNames("M", "Man", "Heer", "Male")]
    M = 1,
    [EnumAlternativeNames("F", "Female", "V", "Vrouw", "Woman")]
    F = 2,
    [EnumAlternativeNames("X", "O", "Overig", "Overige", "Other")]
    X = 3,
}

public enum Legal
{
    Company = 1,
    Private = 2
}

public enum PaymentDirection
{
    /// <summary>
    /// The two values are -1 and +1, so each can serve as a sign.
    /// </summary>
    Af = -1,
    Bij = 1
}

[EnumEntityFieldReference(typeof(ShopArticleFields))]
public enum ShopArticleFieldIndex
{
    /// <summary>
    /// This enum alone starts at 0, and the others start at 1, so Description is 1 here,
    /// FkArticleType 2, and so on.
    /// </summary>
    Id = 0,
    Description = 1,
    FkArticleType,
    FkArticleGroup,
    Price,
    TaxRate,
    DateCreated,
    DateModified,
    DateStart,
    DateEnd,
    Inactive,
    FkManufacturer,
    FkStore,
    ArticleNumber,
    PerUnit,
    StockMinimum,
    CacheStockQuantity,
    LabelShort,
    CachePrice,
    CacheFkArticleState,
}

[EnumEntityFieldReference(typeof(ShopArticleGroupFields))]
public enum ShopArticleGroupFieldIndex
{
    /// <summary>
    /// The explicit numbers do not follow declaration order: Label is 2, the dates 3 and 4, PkId 5
    /// and DateRemoved 6.
    /// </summary>
    Id = 1,
    PkId = 5,
    Label = 2,
    DateCreated = 3,
    DateModified = 4,
    DateRemoved = 6,
}

[EnumEntityFieldReference(typeof(ShopArticleMediaFields))]
public enum ShopArticleMediaFieldIndex
{
    Id = 1,
    FkArticle,
    FkMimetype,
    Prio, 
    Filename,
    PathThumbSmall,
    PathThumbBig,
    DateCreated,
    DateModified,
}

[EnumEntityFieldReference(typeof(ShopArticlePropertiesFields))]
public enum ShopArticlePropertiesFieldIndex
{
    Id = 1,
    FkShopArticle,
    Value,
    DateModified,
}

[EnumEntityFieldReference(typeof(ShopArticleStateFields))]
public enum ShopArticleStateFieldIndex
{
    Id = 1,
    FkShopArticle,
    Price,
    Vat,
    Inactive,
    DateFrom,
    DateTill,
    DateModified,
}

[EnumEntityFieldReference(typeof(ShopArticleStockFields))]
public enum ShopArticleStockFieldIndex
{
    Id = 1,
    FkShopArticle,
    FkAccount,
    FkNawSupplier,
    Items,
    DateCreated,
    DateModified,
    DateReceived,
    FkSession,
    PricePerUnit,
    DateOrder
}

[EnumEntityFieldReference(typeof(ShopArticleTagsFields))]
public enum ShopArticleTagsFieldIndex
{
    Id = 1,
    FkArticle,
    FkTag,
    DateCreated,
    DateModified,
}

[EnumEntityFieldReference(typeof(ShopArticleTypeFields))]
public enum ShopArticleTypeFieldIndex
{
    Id = 1,
    Label,
    DateCreated,
    DateModified,
    PerUnit,
    PkId,
    DateRemoved,
}

[EnumEntityFieldReference(typeof(ShopCartArticlesFields))]
public enum ShopCartArticlesFieldIndex
{
    Id = 1,
    FkCart,
    FkArticle,
    Quantity,
    DateCreated,
    DateModified,
    AdditionalJson,
    Description,
    DescriptionInfo,
    /// <summary>
    /// Counting on from Id = 1 makes PkId 10 and CartPricePerUnit 11, so new members belong at the
    /// end to keep the numbers stable.
    /// </summary>
    PkId,
    CartPricePerUnit
}
