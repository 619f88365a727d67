/*
 * Models one order line for an article, carrying keys, description, quantity, prices, VAT data and
 * timestamps, with optional child lines. The generic base takes the child type as T. The
 * non-generic class closes T to itself, so child lines have the same shape and a line can hold a
 * tree of sub-lines. Each child also keeps a Parent back-reference. That reference is excluded
 * from projection, serialization and model binding, so walking the tree only goes downward through
 * ChildArticles.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ModelBinding;
using Microsoft.AspNetCore.Mvc.TagHelpers;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using QuaraNo.Orm.Entities;
using QuaraNo.Shop.Entities;
using QuaraNo.Shop.Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace QuaraNo.Shop.Model.Order
{
    /// <summary>
    /// Passing itself as T makes ChildArticles a List&lt;ShopOrderDetailArticleModel&gt;, which
    /// gives the recursive tree.
    /// </summary>
    public class ShopOrderDetailArticleModel: ShopOrderDetailArticleModel<ShopOrderDetailArticleModel>
    {
        /**
         * Warning EntityOrmMapper (and other mappers) uses reflection and will break when circular reference is encountered  
         */
        [EntityProjectorAttribute(Ignore = true)]
        [System.Runtime.Serialization.IgnoreDataMember]
        [BindNever]
        public ShopOrderDetailArticleModel Parent { get; set; }        
    }

    /// <summary>
    /// The new() constraint requires T to have a public parameterless constructor.
    /// </summary>
    public class ShopOrderDetailArticleModel<T> where T: new()
    {
        [EntityProjector(true)]
        [ShopOrderArticlesField(ShopOrderArticlesFieldIndex.Id)]
        virtual public uint? Id { get; set; }

        /// <summary>
        /// Mapped to a field separate from Id; this class does not show how the two relate.
        /// </summary>
        [ShopOrderArticlesField(ShopOrderArticlesFieldIndex.PkId)]
        virtual public uint? PkId { get; set; }


        [ShopOrderArticlesField(ShopOrderArticlesFieldIndex.FkOrder)]
        virtual public uint? FkOrder { get; set; }
        [ShopOrderArticlesField(ShopOrderArticlesFieldIndex.FkArticle)]
        virtual public uint? FkArticle { get; set; }
        [ShopOrderArticlesField(ShopOrderArticlesFieldIndex.FkArticleGroup)]
        virtual public uint? FkArticleGroup { get; set; }
        [ShopOrderArticlesField(ShopOrderArticlesFieldIndex.FkArticleType)]
        virtual public uint? FkArticleType { get; set; }
        [ShopTranslation("order_article_description")]
        [ShopOrderArticlesField(ShopOrderArticlesFieldIndex.Description)]
        virtual public string Description { get; set; }
        [ShopTranslation("order_article_description_info")]
        [ShopOrderArticlesField(ShopOrderArticlesFieldIndex.DescriptionInfo)]
        virtual public string DescriptionInfo { get; set; }

        [ShopTranslation("order_article_quantity")]
        [ShopOrderArticlesField(ShopOrderArticlesFieldIndex.Quantity)]
        virtual public uint? Quantity { get; set; }
        /// <summary>
        /// PricePerUnit and PriceTotal are stored separately; nothing here computes the total from
        /// quantity and unit price.
        /// </summary>
        [ShopTranslation("order_article_price_per_unit")]
        [ShopOrderArticlesField(ShopOrderArticlesFieldIndex.PricePerUnit)]
        virtual public double? PricePerUnit { get; set; }
        [ShopTranslation("order_article_price_total")]
        [ShopOrderArticlesField(ShopOrderArticlesFieldIndex.PriceTotal)]
        virtual public double? PriceTotal { get; set; }

        [ShopTranslation("order_article_per_unit")]
        [ShopOrderArticlesField(ShopOrderArticlesFieldIndex.PerUnit)]
        virtual public bool? PerUnit { get; set; }

        /// <summary>
        /// Mapped through the article state Vat field rather than an order article field.
        /// </summary>
        [ShopArticleStateField(ShopArticleStateFieldIndex.Vat)]
        virtual public TaxRate? TaxRate { get; set; }

        /// <summary>
        /// Mapped through the VAT table field instead of a field on the line itself.
        /// </summary>
        [ShopVatField(ShopVatFieldIndex.VatPercentage)]
        virtual public float? VatPercentage { get; set; }

        [ShopOrderArticlesField(ShopOrderArticlesFieldIndex.DateCreated)]
        virtual public DateTime? DateCreated { get; set; }
        [ShopOrderArticlesField(ShopOrderArticlesFieldIndex.DateModified)]
        virtual public DateTime? DateModified { get; set; }

        /// <summary>
        /// Starts as null rather than an empty list, so code that walks children must handle null;
        /// projection ignores it.
        /// </summary>
        [EntityProjectorAttribute(Ignore = true)]
        [ShopTranslation("order_article_children")]
        virtual public List<T> ChildArticles { get; set; } = null;
    }
}
