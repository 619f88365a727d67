using System;
using System.Linq;
using QuaraNo.Orm;
using QuaraNo.Orm.Entities;

namespace QuaraNo.Shop.Common;

/// <summary>
/// Pager of the article overview: the page to load, its sorting and its filter.
/// </summary>
public class ArticleAutoloadModel : iPagerModel
{
    /// <summary>
    /// 1-based.
    /// </summary>
    public int Page { get; set; } = 1;
    public int PageSize { get; set; } = 25;

    public string SortField { get; set; }
    public OrderByDirection? SortDirection { get; set; }

    public ArticleAutoloadFilter Filter { get; set; }

    /// <summary>
    /// SortField as a member of the enum T (or of the enum T is a nullable of), matched by name
    /// ignoring case; default(T) when SortField is empty or names no member.
    /// </summary>
    public T SortFieldAs<T>()
    {
        var enumType = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
        if (string.IsNullOrEmpty(SortField) || !enumType.IsEnum)
            return default;

        var name = Enum.GetNames(enumType).FirstOrDefault(n => string.Equals(n, SortField, StringComparison.OrdinalIgnoreCase));
        return name == null ? default : (T)Enum.Parse(enumType, name);
    }
}

/// <summary>
/// Filter of the article overview; null values do not restrict.
/// </summary>
public class ArticleAutoloadFilter
{
    /// <summary>
    /// When true, inactive articles are listed too.
    /// </summary>
    public bool? ShowAll { get; set; }
    public uint? FkArticleGroup { get; set; }
    public uint? FkArticleType { get; set; }
}
