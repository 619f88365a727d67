using System;
using System.Linq;
using System.Text.Json;
using Microsoft.AspNetCore.Mvc;
using QuaraNo.Orm;
using QuaraNo.Orm.Entities;
using QuaraNo.Shop.Common;
using QuaraNo.Shop.Entities;
using QuaraNo.Shop.Services;

namespace QuaraNo.Shop.Controller
{
    /// <summary>
    /// The article admin screens: the overview with its rows, and the details form with its save.
    /// </summary>
    public class ShopArticleAdminController : Microsoft.AspNetCore.Mvc.Controller
    {
        /// <summary>
        /// Default options keep the property names as declared (PascalCase), which the views read.
        /// </summary>
        private static readonly JsonSerializerOptions JsonOptions = new JsonSerializerOptions();

        private readonly IShopDataService shopDataService;

        public ShopArticleAdminController(IShopDataService shopDataService)
        {
            this.shopDataService = shopDataService;
        }

        public IActionResult Overview()
        {
            return View("Forms/ArticleOverview");
        }

        /// <summary>
        /// The form for the article with this id, or for a new article when id is null.
        /// </summary>
        public IActionResult Details(uint? id)
        {
            if (id is not { } fkArticle)
                return View("Forms/ArticleDetails", new ArticleModel());

            using var entityHelper = EntityHelper.Create();
            var model = ArticleDetails(entityHelper, fkArticle);
            if (model == null)
                return NotFound();

            return View("Forms/ArticleDetails", model);
        }

        /// <summary>
        /// One page of the overview plus the lists for the filter's and the form's drop-downs.
        /// </summary>
        [HttpPost]
        public IActionResult ArticleOverview(ArticleAutoloadModel pager)
        {
            return Json(new
            {
                Data = shopDataService.ArticleOverview(pager),
                FormData = new
                {
                    FkDomain = shopDataService.CacheDomains(),
                    FkArticleGroup = shopDataService.CacheArticleGroups(),
                    FkArticleType = shopDataService.CacheArticleTypes(),
                },
            }, JsonOptions);
        }

        /// <summary>
        /// Saves the article of the details form; an invalid form stores nothing and answers the
        /// validation messages.
        /// </summary>
        [HttpPost]
        public IActionResult ArticleDetailsSave(ArticleModel model)
        {
            if (model == null || !ModelState.IsValid)
            {
                return Json(new
                {
                    Succes = false,
                    Error = string.Join(", ", ModelState.Values.SelectMany(v => v.Errors).Select(e => e.ErrorMessage)),
                }, JsonOptions);
            }

            using var entityHelper = EntityHelper.Create();
            var article = entityHelper.FetchEntity<ShopArticleEntity>(ShopArticleFields.Id == model.Id);
            // An id that names no stored article saves nothing; without an id the article is new.
            if (article == null && model.Id != null)
            {
                return Json(new { Succes = false }, JsonOptions);
            }
            article ??= new ShopArticleEntity()
            {
                DateCreated = DateTime.Now
            };
            article.FkStore = model.FkStore;
            article.ArticleNumber = model.ArticleNumber;
            article.Description = model.Description;
            article.LabelShort = model.LabelShort;
            article.FkArticleGroup = model.FkArticleGroup;
            article.FkArticleType = model.FkArticleType;
            article.PerUnit = model.PerUnit;
            article.Inactive = model.Inactive;

            // Only a changed article is written, so DateModified reflects real edits.
            if (article.IsDirty)
            {
                article.DateModified = DateTime.Now;
                if (!article.Save(entityHelper))
                {
                    return Json(new { Succes = false }, JsonOptions);
                }
            }

            return Json(new
            {
                Succes = true,
                Data = ArticleDetails(entityHelper, article.Id),
            }, JsonOptions);
        }

        /// <summary>
        /// The article as ArticleModel, with the price of its cached current state as in the
        /// overview; null when there is no such article.
        /// </summary>
        protected virtual ArticleModel ArticleDetails(EntityHelper entityHelper, uint fkArticle)
        {
            var projector = EntityProjector<ArticleModel>.CreateFromModel();
            var query = new Query()
                .SetTable(ShopArticleFields.Table)
                .AddJoin(ShopArticleStateFields.Table, JoinType.LeftJoin, ShopArticleFields.CacheFkArticleState == ShopArticleStateFields.Id)
                .AddCondition(ShopArticleFields.Id == fkArticle);

            return projector.Merge(entityHelper, query).FirstOrDefault();
        }
    }
}
