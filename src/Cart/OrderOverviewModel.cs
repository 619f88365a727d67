/*
 * Wraps a stored order and its shop for display, building the order number and two address blocks
 * from the order entity. Order must be set before any computed property is read. OrderNumber also
 * reads DateCreated.Value directly. Both address blocks skip empty parts and add a country line
 * only for a country other than the cache's Nederland entry.
 */
using System.Collections.Generic;
using System.Linq;
using QuaraNo.Cms.Iso3166;
using QuaraNo.Common.Convert;
using QuaraNo.Shop.Entities;

namespace QuaraNo.Shop.Cart;

public class OrderOverviewModel
{
    public string OrderPrefix { get; set; }

    public string OrderNumber
    {
        // For example, prefix "A", a creation year and Id 57 give "A<year>.57", with "[TEST]"
        // added when TestMode is true. A null TestMode counts as not a test.
        get { return $"{OrderPrefix}{Order.DateCreated.Value.Year}.{Order.Id}{(Order.TestMode == true ? "[TEST]" : "")}"; }
    }
    public ShopEntity Shop { get; set; }
    public ShopOrderEntity Order { get; set; }

    public List<string> Aanhef
    {
        get
        {
            List<string> aanhef = [];

            // A null Legal falls back to Company, giving the company name and then the contact
            // name combined with "T.a.v. " when that name is non-empty. Private orders list the
            // plain name.
            switch (Order.Legal ?? Legal.Company)
            {
                case Legal.Company:
                    aanhef.AddNotNullOrEmpty(Order.Company);
                    aanhef.AddNotNullOrEmpty(new List<string>() { Order.Firstname, Order.Prefix, Order.Surname }.Combine(" ").AppendIfNotEmpty("T.a.v. "));
                    break;
                case Legal.Private:
                    aanhef.AddNotNullOrEmpty(new List<string>() { Order.Firstname, Order.Prefix, Order.Surname }.Combine(" "));
                    break;
            }
            aanhef.AddNotNullOrEmpty(Order.Address);
            aanhef.AddNotNullOrEmpty(new List<string>() { Order.Postalcode, Order.City }.Combine(" "));

            Iso3166CacheHelper cacheHelper = Iso3166CacheHelper.Instance;

            // Orders with no country or the Nederland id get no country line, and an id missing
            // from the cache is skipped too.
            if (Order.FkCountry != null && Order.FkCountry != cacheHelper.Nederland.Id)
            {
                Iso3166Model country =
                    cacheHelper.Current.FirstOrDefault(c => c.Id == Order.FkCountry);

                if (country != null)
                {
                    aanhef.AddNotNullOrEmpty(country.Name);
                }
            }

            return aanhef;
        }
    }

    public List<string> AddressLines
    {
        get
        {
            List<string> lines = [];

            // Unlike Aanhef, this block adds Company whatever Legal is, uses no "T.a.v." text, and
            // ends with phone and email.
            lines.AddNotNullOrEmpty(Order.Company);
            lines.AddNotNullOrEmpty(new List<string>() { Order.Firstname, Order.Prefix, Order.Surname }.Combine(" "));
            lines.AddNotNullOrEmpty(Order.Address);
            lines.AddNotNullOrEmpty(new List<string>() { Order.Postalcode, Order.City }.Combine(" "));
            
            Iso3166CacheHelper cacheHelper = Iso3166CacheHelper.Instance;

            if (Order.FkCountry != null && Order.FkCountry != cacheHelper.Nederland.Id)
            {
                Iso3166Model country =
                    cacheHelper.Current.FirstOrDefault(c => c.Id == Order.FkCountry);

                if (country != null)
                {
                    lines.AddNotNullOrEmpty(country.Name);
                }
            }

            lines.AddNotNullOrEmpty(Order.Phone);
            lines.AddNotNullOrEmpty(Order.Email);

            return lines;
        }
    }

    public string OrderTemplatePath { get; set; }

    public List<ShopOrderArticlesEntity> Articles { get; set; }
}
