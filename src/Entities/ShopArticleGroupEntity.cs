/*
 * Gives typed access to the values of an article group entity. The constructor hands
 * ShopArticleGroupFields.Table to EntityBase. Each property reads through GetValue and writes
 * through the base indexer, keyed by the matching field descriptor. The class declares no fields
 * of its own, so all state lives in the base entity.
 */
using System;
using QuaraNo.Orm.Exceptions;
using QuaraNo.Orm.Core;
using QuaraNo.Orm.DataTranslation;
using QuaraNo.Orm.Relations;
using QuaraNo.Orm.Entities;

namespace QuaraNo.Shop.Entities
{
public class ShopArticleGroupEntity : EntityBase
{
	// CONSTRUCTOR
	public ShopArticleGroupEntity() : base(ShopArticleGroupFields.Table)
	{}


	//// GENERATED PROPERTIES ////

	/// <summary>
	/// ShopArticleGroupEntity property Id
	/// </summary>
	public uint Id
	{ 
		// Read as a non-nullable uint, unlike every other property here, which reads a nullable or
		// reference type.
		get { return GetValue<uint>(ShopArticleGroupFields.Id.Field); }
		// The setter uses the same descriptor the getter reads, so a value written here is what
		// GetValue returns for Id.
		set { this[ShopArticleGroupFields.Id.Field] = value; }
	}

	/// <summary>
	/// ShopArticleGroupEntity property PkId
	/// </summary>
	public uint? PkId
	{ 
		get { return GetValue<uint?>(ShopArticleGroupFields.PkId.Field); }
		set { this[ShopArticleGroupFields.PkId.Field] = value; }
	}

	/// <summary>
	/// ShopArticleGroupEntity property Label
	/// </summary>
	public string Label
	{ 
		get { return GetValue<string>(ShopArticleGroupFields.Label.Field); }
		set { this[ShopArticleGroupFields.Label.Field] = value; }
	}

	/// <summary>
	/// ShopArticleGroupEntity property DateCreated
	/// </summary>
	public DateTime? DateCreated
	{ 
		get { return GetValue<DateTime?>(ShopArticleGroupFields.DateCreated.Field); }
		set { this[ShopArticleGroupFields.DateCreated.Field] = value; }
	}

	/// <summary>
	/// ShopArticleGroupEntity property DateRemoved
	/// </summary>
	public DateTime? DateRemoved
	{ 
		get { return GetValue<DateTime?>(ShopArticleGroupFields.DateRemoved.Field); }
		set { this[ShopArticleGroupFields.DateRemoved.Field] = value; }
	}

	/// <summary>
	/// ShopArticleGroupEntity property DateModified
	/// </summary>
	public DateTime? DateModified
	{ 
		get { return GetValue<DateTime?>(ShopArticleGroupFields.DateModified.Field); }
		set { this[ShopArticleGroupFields.DateModified.Field] = value; }
	}


}
}
