// Stand-in for QuaraNo.Orm (ORM): maps query rows onto models through the field attributes on their properties.
using System.Collections;
using System.Linq.Expressions;
using System.Reflection;
using QuaraNo.Orm.DataTranslation;

namespace QuaraNo.Orm.Entities;

/// <summary>How one model type is filled: columns per property (the first non-null wins), its unique key, nested lists.</summary>
public class ModelMap
{
    private readonly Type type;
    private readonly List<(PropertyInfo Property, EntityField[] Fields)> properties = new();
    private readonly List<(PropertyInfo Property, EntityField[] Fields)> valueLists = new();
    private readonly List<(PropertyInfo Property, ModelMap Map)> children = new();
    private PropertyInfo unique;

    private ModelMap(Type type) => this.type = type;

    internal static ModelMap FromType(Type type)
    {
        var map = new ModelMap(type);
        foreach (var property in type.GetProperties().Where(p => p.CanWrite))
        {
            var projector = property.GetCustomAttribute<EntityProjectorAttribute>();
            if (projector?.Ignore == true)
                continue;
            var fields = property.GetCustomAttributes<EntityFieldReferenceAttribute>().Select(a => a.Field).OfType<EntityField>().ToArray();
            var element = property.PropertyType.IsGenericType && property.PropertyType.GetGenericTypeDefinition() == typeof(List<>)
                ? property.PropertyType.GetGenericArguments()[0] : null;
            if (element is not null && fields.Length > 0)
                map.valueLists.Add((property, fields));
            else if (element is not null && element.IsClass && element != typeof(string) && element != type
                && (projector is not null || element.GetProperties().Any(p => p.IsDefined(typeof(EntityFieldReferenceAttribute)))))
                map.children.Add((property, FromType(element)));
            else if (fields.Length > 0)
            {
                map.properties.Add((property, fields));
                if (projector?.Unique == true)
                    map.unique = property;
            }
        }
        // Without a marked key, the first property on a primary key merges the rows.
        map.unique ??= map.properties.FirstOrDefault(p => p.Fields[0].PrimaryKey).Property;
        return map;
    }

    internal void Set(string propertyName, EntityField[] fields, bool isUnique)
    {
        var property = type.GetProperty(propertyName);
        properties.RemoveAll(p => p.Property.Name == propertyName);
        properties.Add((property, fields));
        if (isUnique)
            unique = property;
    }

    internal IEnumerable<EntityField> AllFields() =>
        properties.Concat(valueLists).SelectMany(p => p.Fields).Concat(children.SelectMany(c => c.Map.AllFields())).Distinct();

    private static object Value(Dictionary<EntityField, object> row, EntityField[] fields) =>
        fields.Select(f => row.GetValueOrDefault(f)).FirstOrDefault(v => v is not null);

    /// <summary>One model per unique key (rows without a key each give a model); nested lists from the same rows.</summary>
    internal List<object> Build(List<Dictionary<EntityField, object>> rows, bool skipEmpty = false)
    {
        var models = new List<(object Model, List<Dictionary<EntityField, object>> Rows)>();
        var byKey = new Dictionary<object, List<Dictionary<EntityField, object>>>();
        var uniqueFields = properties.FirstOrDefault(p => p.Property == unique).Fields;
        foreach (var row in rows)
        {
            var key = uniqueFields is null ? null : Value(row, uniqueFields);
            if (key is not null && byKey.TryGetValue(key, out var group))
            {
                group.Add(row);
                continue;
            }
            if (skipEmpty && (uniqueFields is null ? properties.All(p => Value(row, p.Fields) is null) : key is null))
                continue;
            var model = Activator.CreateInstance(type);
            foreach (var (property, fields) in properties)
                property.SetValue(model, ValueConverter.Convert(Value(row, fields), property.PropertyType));
            models.Add((model, [row]));
            if (key is not null)
                byKey[key] = models[^1].Rows;
        }
        foreach (var (model, group) in models)
        {
            foreach (var (property, fields) in valueLists)
                Fill(model, property, group.Select(r => Value(r, fields)).Where(v => v is not null).Distinct());
            foreach (var (property, map) in children)
                Fill(model, property, map.Build(group, true));
        }
        return models.Select(m => m.Model).ToList();
    }

    /// <summary>Sets a list property to the given values, leaving it null when there are none.</summary>
    private static void Fill(object model, PropertyInfo property, IEnumerable<object> values)
    {
        var list = (IList)Activator.CreateInstance(property.PropertyType);
        var element = property.PropertyType.GetGenericArguments()[0];
        foreach (var value in values)
            list.Add(ValueConverter.Convert(value, element));
        if (list.Count > 0)
            property.SetValue(model, list);
    }

    internal static string PropertyName(LambdaExpression expression) =>
        ((MemberExpression)(expression.Body is UnaryExpression unary ? unary.Operand : expression.Body)).Member.Name;
}

public class EntityProjector<T> where T : class, new()
{
    internal ModelMap Map { get; } = ModelMap.FromType(typeof(T));

    public static EntityProjector<T> CreateFromModel() => new();

    /// <summary>Maps the property to the fields; with several, the first non-null value wins.</summary>
    public EntityProjector<T> Set<TP>(Expression<Func<T, TP>> property, params EntityField[] fields)
    {
        Map.Set(ModelMap.PropertyName(property), fields, false);
        return this;
    }

    public EntityProjector<T> SetUnique<TP>(Expression<Func<T, TP>> property, EntityField field)
    {
        Map.Set(ModelMap.PropertyName(property), [field], true);
        return this;
    }

    /// <summary>Runs the query and merges its rows into models; the query's pager picks one page of models.</summary>
    public List<T> Merge(EntityHelper entityHelper, Query query)
    {
        var models = Map.Build(entityHelper.Read(query, query.Fields.Count > 0 ? query.Fields : Map.AllFields())).Cast<T>();
        if (query.Pager is { PageSize: > 0 } pager)
            models = models.Skip((Math.Max(pager.Page, 1) - 1) * pager.PageSize).Take(pager.PageSize);
        return models.ToList();
    }
}

public class EntityProjectorMapping<T> where T : class, new()
{
    internal ModelMap Map { get; } = ModelMap.FromType(typeof(T));

    public static EntityProjectorMapping<T> CreateFromModel() => new();

    public TM FromDictionary<TM>(Dictionary<iMetaDataField, object> values) =>
        (TM)Map.Build([values.ToDictionary(v => (EntityField)v.Key, v => v.Value)]).Single();
}

public static class EntityProjectorExtensions
{
    /// <summary>The value of the field in a row, converted; default when it is missing.</summary>
    public static T ByField<T>(this Dictionary<iMetaDataField, object> values, EntityField field) =>
        ValueConverter.Convert<T>(values.GetValueOrDefault(field));
}
