/*
 * Turns a flat list of cart lines into a tree and recomputes each parent from its children. Lines
 * with a PkCartArticle become children, and only lines without one are returned.
 */
using System.Collections.Generic;
using System.Linq;
using QuaraNo.Shop.Entities;

namespace QuaraNo.Shop.Cart;

public static class CartArticleModelExtensions
{
    public static List<T> Bundle<T>(this List<T> cartLines) where T : CartArticleModel, new()
    {
        if (cartLines == null)
        {
            throw new System.NullReferenceException(); 
        }

        foreach (T line in cartLines.Where(l => l.PkCartArticle != null))
        {
            // A line joins only the first line whose FkCartArticle equals its PkCartArticle.
            // Without a match it still leaves the result, since every line with a PkCartArticle is
            // filtered out below.
            T parent = cartLines.FirstOrDefault(p => p.FkCartArticle == line.PkCartArticle);

            if (parent != null)
            {
                (parent.Children ??= new List<CartArticleModel>()).Add(line);
            }
        }

        return cartLines
            .Where(l => l.PkCartArticle == null)
            .UpdateParent()
            .ToList();
    }

    public static IEnumerable<T> UpdateParent<T>(this IEnumerable<T> cartArticles) where T : CartArticleModel, new()
    {
        foreach (T article in cartArticles)
        {
            if (article.Children.IsEmpty())
            {
                continue;
            }

            // A missing price counts as 0 and a missing quantity as 1. For example, children at
            // 2.5 × 3 and null × 2 give 7.5.
            article.PricePerUnit = article.Children
                .Select(c => (c.PricePerUnit ?? 0) * (c.Quantity ?? 1u))
                .Sum();

            // The child VAT type with the lowest numeric value wins, and a missing one counts as
            // TaxRate.High.
            article.VatType = article.Children
                .Select(c => c.VatType ?? TaxRate.High)
                .OrderBy(m => (int) m)
                .FirstOrDefault();

            article.Quantity = 1;
        }

        return cartArticles;
    }
}
