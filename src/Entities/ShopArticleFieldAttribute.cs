/*
 * Lets a property declare, by an enum value, which article field it stands for, and turns that
 * value back into the matching field descriptor held on ShopArticleFields. The constructor only
 * stores the index, and the lookup runs each time Field is read, so changing FieldIndex afterwards
 * changes what Field returns. AllowMultiple lets one property carry several of these attributes.
 */
using System;
using System.Linq.Expressions;
using QuaraNo.Orm;
using QuaraNo.Orm.Core;
using QuaraNo.Orm.Relations;
using QuaraNo.Orm.Exceptions;
using QuaraNo.Orm.DataTranslation;
using QuaraNo.Orm.Entities;

namespace QuaraNo.Shop.Entities
{
	/// <summary>Field declarator attribute for Article </summary>
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
	public class ShopArticleFieldAttribute : EntityFieldReferenceAttribute
	{
		/// <summary>
		/// References the given ArticleFieldIndex field enum value
		/// </summary>
		public ShopArticleFieldIndex FieldIndex { get; set; }

		/// <summary>
		/// ctor
		/// </summary>
		/// <param name="field">The referenced field.</param>
		public ShopArticleFieldAttribute(ShopArticleFieldIndex field)
		{
			// Stores the enum value only and does no check, so an index with no matching case is
			// accepted here and only shows up later as a null Field.
			FieldIndex = field;
		}
		/// <summary>
		/// Returns the reference
		/// </summary>
		public override iEntityField Field
		{
			get
			{
				// Each case returns the static descriptor with the same name; for example,
				// ShopArticleFieldIndex.CachePrice gives ShopArticleFields.CachePrice. A new enum
				// value needs its own case here, or it falls through to default.
				switch (FieldIndex)
				{
					case ShopArticleFieldIndex.Id:
						return ShopArticleFields.Id;
					case ShopArticleFieldIndex.FkStore:
						return ShopArticleFields.FkStore;
					case ShopArticleFieldIndex.Description:
						return ShopArticleFields.Description;
					case ShopArticleFieldIndex.LabelShort:
						return ShopArticleFields.LabelShort;
					case ShopArticleFieldIndex.FkArticleType:
						return ShopArticleFields.FkArticleType;
					case ShopArticleFieldIndex.FkArticleGroup:
						return ShopArticleFields.FkArticleGroup;
					case ShopArticleFieldIndex.Price:
						return ShopArticleFields.Price;
					case ShopArticleFieldIndex.CachePrice:
						return ShopArticleFields.CachePrice;
					case ShopArticleFieldIndex.TaxRate:
						return ShopArticleFields.TaxRate;
					case ShopArticleFieldIndex.DateCreated:
						return ShopArticleFields.DateCreated;
					case ShopArticleFieldIndex.DateModified:
						return ShopArticleFields.DateModified;
					case ShopArticleFieldIndex.DateStart:
						return ShopArticleFields.DateStart;
					case ShopArticleFieldIndex.DateEnd:
						return ShopArticleFields.DateEnd;
					case ShopArticleFieldIndex.Inactive:
						return ShopArticleFields.Inactive;
					case ShopArticleFieldIndex.FkManufacturer:
						return ShopArticleFields.FkManufacturer;
					case ShopArticleFieldIndex.ArticleNumber:
						return ShopArticleFields.ArticleNumber;
					case ShopArticleFieldIndex.PerUnit:
						return ShopArticleFields.PerUnit;
					case ShopArticleFieldIndex.StockMinimum:
						return ShopArticleFields.StockMinimum;
					case ShopArticleFieldIndex.CacheStockQuantity:
						return ShopArticleFields.CacheStockQuantity;
					case ShopArticleFieldIndex.CacheFkArticleState:
						return ShopArticleFields.CacheFkArticleState;

					// Unmatched values yield null rather than throwing, so callers reading Field
					// must handle null.
					default:
						return null;
				}
			}
		}
		}
	//// END GENERATED ////
	}
