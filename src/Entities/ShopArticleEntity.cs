using System;
using QuaraNo.Orm.Exceptions;
using QuaraNo.Orm.Core;
using QuaraNo.Orm.DataTranslation;
using QuaraNo.Orm.Relations;
using QuaraNo.Orm.Entities;

namespace QuaraNo.Shop.Entities
{
/// <summary>
/// Row of the shop_article table; every property reads and writes the entity value store through
/// its column from ShopArticleFields.
/// </summary>
public class ShopArticleEntity : EntityBase
{
	// CONSTRUCTOR
	public ShopArticleEntity() : base(ShopArticleFields.Table)
	{}


	//// GENERATED PROPERTIES ////

	/// <summary>
	/// ShopArticleEntity property Id
	/// </summary>
	public uint Id
	{ 
		// Id is non-nullable, so reading it before it is set or loaded yields the default value
		// rather than null.
		get { return GetValue<uint>(ShopArticleFields.Id.Field); }
		set { this[ShopArticleFields.Id.Field] = value; }
	}

	/// <summary>
	/// ShopArticleEntity property FkStore
	/// </summary>
	public uint? FkStore
	{ 
		// Together with article_nr and fk_manufacturer this column forms the unique ux_article
		// index, so one store cannot hold two articles with the same number from the same
		// manufacturer.
		get { return GetValue<uint?>(ShopArticleFields.FkStore.Field); }
		set { this[ShopArticleFields.FkStore.Field] = value; }
	}

	/// <summary>
	/// ShopArticleEntity property Description
	/// </summary>
	public string Description
	{ 
		// Limited to 150 characters by the column definition; see ShopArticleFields.Maxlength.
		get { return GetValue<string>(ShopArticleFields.Description.Field); }
		set { this[ShopArticleFields.Description.Field] = value; }
	}

	/// <summary>
	/// ShopArticleEntity property LabelShort
	/// </summary>
	public string LabelShort
	{ 
		get { return GetValue<string>(ShopArticleFields.LabelShort.Field); }
		set { this[ShopArticleFields.LabelShort.Field] = value; }
	}

	/// <summary>
	/// ShopArticleEntity property FkArticleType
	/// </summary>
	public uint? FkArticleType
	{ 
		get { return GetValue<uint?>(ShopArticleFields.FkArticleType.Field); }
		set { this[ShopArticleFields.FkArticleType.Field] = value; }
	}

	/// <summary>
	/// ShopArticleEntity property FkArticleGroup
	/// </summary>
	public uint? FkArticleGroup
	{ 
		get { return GetValue<uint?>(ShopArticleFields.FkArticleGroup.Field); }
		set { this[ShopArticleFields.FkArticleGroup.Field] = value; }
	}

	/// <summary>
	/// ShopArticleEntity property FkManufacturer
	/// </summary>
	public uint? FkManufacturer
	{ 
		get { return GetValue<uint?>(ShopArticleFields.FkManufacturer.Field); }
		set { this[ShopArticleFields.FkManufacturer.Field] = value; }
	}

	/// <summary>
	/// ShopArticleEntity property ArticleNumber
	/// </summary>
	public string ArticleNumber
	{ 
		get { return GetValue<string>(ShopArticleFields.ArticleNumber.Field); }
		set { this[ShopArticleFields.ArticleNumber.Field] = value; }
	}

	/// <summary>
	/// ShopArticleEntity property Price
	/// </summary>
	[Obsolete("Use shop article state price, or CachePrice", true)]
	public float? Price
	{ 
		// Marked obsolete as an error, so any code that uses it fails to compile; prices come from
		// the article state price or CachePrice.
		get { return GetValue<float?>(ShopArticleFields.Price.Field); }
		set { this[ShopArticleFields.Price.Field] = value; }
	}

	/// <summary>
	/// ShopArticleEntity property CachePrice
	/// </summary>
	public double? CachePrice
	{ 
		// Copy of the current price kept on the article row; it has to be refreshed whenever the
		// price source changes, or listings show a stale price.
		get { return GetValue<double?>(ShopArticleFields.CachePrice.Field); }
		set { this[ShopArticleFields.CachePrice.Field] = value; }
	}

	/// <summary>
	/// ShopArticleEntity property TaxRate
	/// </summary>
	public TaxRate? TaxRate
	{ 
		// Stored in the fk_tax column as the TaxRate enum rather than as a separate tax row.
		get { return GetValue<TaxRate?>(ShopArticleFields.TaxRate.Field); }
		set { this[ShopArticleFields.TaxRate.Field] = value; }
	}

	/// <summary>
	/// ShopArticleEntity property DateCreated
	/// </summary>
	public DateTime? DateCreated
	{ 
		get { return GetValue<DateTime?>(ShopArticleFields.DateCreated.Field); }
		set { this[ShopArticleFields.DateCreated.Field] = value; }
	}

	/// <summary>
	/// ShopArticleEntity property DateModified
	/// </summary>
	public DateTime? DateModified
	{ 
		get { return GetValue<DateTime?>(ShopArticleFields.DateModified.Field); }
		set { this[ShopArticleFields.DateModified.Field] = value; }
	}

	/// <summary>
	/// ShopArticleEntity property DateStart
	/// </summary>
	public DateTime? DateStart
	{ 
		// DateStart and DateEnd are indexed, so queries can filter articles on their validity
		// window; null leaves that side of the window open.
		get { return GetValue<DateTime?>(ShopArticleFields.DateStart.Field); }
		set { this[ShopArticleFields.DateStart.Field] = value; }
	}

	/// <summary>
	/// ShopArticleEntity property DateEnd
	/// </summary>
	public DateTime? DateEnd
	{ 
		get { return GetValue<DateTime?>(ShopArticleFields.DateEnd.Field); }
		set { this[ShopArticleFields.DateEnd.Field] = value; }
	}

	/// <summary>
	/// ShopArticleEntity property Inactive
	/// </summary>
	public bool? Inactive
	{ 
		get { return GetValue<bool?>(ShopArticleFields.Inactive.Field); }
		set { this[ShopArticleFields.Inactive.Field] = value; }
	}

	/// <summary>
	/// ShopArticleEntity property PerUnit
	/// </summary>
	public bool? PerUnit
	{ 
		get { return GetValue<bool?>(ShopArticleFields.PerUnit.Field); }
		set { this[ShopArticleFields.PerUnit.Field] = value; }
	}

	/// <summary>
	/// ShopArticleEntity property StockMinimum
	/// </summary>
	public uint? StockMinimum
	{ 
		get { return GetValue<uint?>(ShopArticleFields.StockMinimum.Field); }
		set { this[ShopArticleFields.StockMinimum.Field] = value; }
	}

	/// <summary>
	/// ShopArticleEntity property CacheStockQuantity
	/// </summary>
	public int? CacheStockQuantity
	{ 
		// Signed, unlike StockMinimum, so the cached stock quantity can go below zero.
		get { return GetValue<int?>(ShopArticleFields.CacheStockQuantity.Field); }
		set { this[ShopArticleFields.CacheStockQuantity.Field] = value; }
	}

	/// <summary>
	/// ShopArticleEntity property CacheFkArticleState
	/// </summary>
	public uint? CacheFkArticleState
	{ 
		// Cached foreign key of the article state; it is indexed so articles can be filtered by
		// state without a join.
		get { return GetValue<uint?>(ShopArticleFields.CacheFkArticleState.Field); }
		set { this[ShopArticleFields.CacheFkArticleState.Field] = value; }
	}


}
}
