// Stand-in for QuaraNo.Orm (ORM): a column, and the predicates its operators build.
using System.Runtime.CompilerServices;
using QuaraNo.Orm.Core;

namespace QuaraNo.Orm.Entities;

public interface iEntityField
{
}

public interface iMetaDataField
{
}

public class EntityField : iEntityField, iMetaDataField
{
    internal EntityField(EntityTable table, string name, EntityFieldDescriptionAttribute description)
    {
        Table = table;
        Name = name;
        FieldType = description.FieldType;
        Description = description;
    }

    public EntityTable Table { get; }
    public string Name { get; }
    public Type FieldType { get; }
    public EntityFieldDescriptionAttribute Description { get; }
    public int Length => Description.Length;
    public bool PrimaryKey => Description.PrimaryKey;
    public FieldAggregation? Aggregated { get; private init; }

    /// <summary>The key under which an entity keeps this column's value.</summary>
    public iMetaDataField Field => this;

    public OrderItem Asc => new(this, OrderByDirection.ASC);

    public EntityField Aggregation(FieldAggregation aggregation) => new(Table, Name, Description) { Aggregated = aggregation };

    internal string ToSql(SqlContext context)
    {
        context.Tables.Add(Table);
        var column = $"\"{Table.Name}\".\"{Name}\"";
        return Aggregated is { } aggregation ? $"{aggregation.ToString().ToUpperInvariant()}({column})" : column;
    }

    public static EntityPredicate operator ==(EntityField field, object value) => EntityPredicate.Compare(field, "=", value);
    public static EntityPredicate operator !=(EntityField field, object value) => EntityPredicate.Compare(field, "<>", value);
    public static EntityPredicate operator <(EntityField field, object value) => EntityPredicate.Compare(field, "<", value);
    public static EntityPredicate operator <=(EntityField field, object value) => EntityPredicate.Compare(field, "<=", value);
    public static EntityPredicate operator >(EntityField field, object value) => EntityPredicate.Compare(field, ">", value);
    public static EntityPredicate operator >=(EntityField field, object value) => EntityPredicate.Compare(field, ">=", value);

    public override bool Equals(object obj) => ReferenceEquals(this, obj);
    public override int GetHashCode() => RuntimeHelpers.GetHashCode(this);
    public override string ToString() => $"{Table.Name}.{Name}";
}

/// <summary>A condition in SQL; every value becomes a parameter.</summary>
public class EntityPredicate
{
    private readonly Func<SqlContext, string> render;

    private EntityPredicate(Func<SqlContext, string> render) => this.render = render;

    internal string ToSql(SqlContext context) => render(context);

    public static EntityPredicate operator &(EntityPredicate left, EntityPredicate right) =>
        new(c => $"({left.ToSql(c)} AND {right.ToSql(c)})");

    public static EntityPredicate operator |(EntityPredicate left, EntityPredicate right) =>
        new(c => $"({left.ToSql(c)} OR {right.ToSql(c)})");

    internal static EntityPredicate Compare(EntityField field, string op, object value) => new(c =>
    {
        var column = field.ToSql(c);
        return value switch
        {
            null or DBNull when op == "=" => $"{column} IS NULL",
            null or DBNull when op == "<>" => $"{column} IS NOT NULL",
            EntityField other => $"{column} {op} {other.ToSql(c)}",
            SqlExpression expression => $"{column} {op} {expression.ToSql(c)}",
            _ => $"{column} {op} {c.Add(value)}",
        };
    });
}

/// <summary>Collects the parameters and the tables of one SQL statement.</summary>
public class SqlContext
{
    public List<object> Parameters { get; } = new();
    public HashSet<EntityTable> Tables { get; } = new();

    public string Add(object value)
    {
        Parameters.Add(DataTranslation.ValueConverter.ToDb(value));
        return "@p" + (Parameters.Count - 1);
    }
}
