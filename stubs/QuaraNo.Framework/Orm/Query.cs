// Stand-in for QuaraNo.Orm (ORM): a query over one table with joins, conditions, grouping, order and a pager.
using System.Text;
using QuaraNo.Orm;
using QuaraNo.Orm.Core;
using QuaraNo.Orm.Entities;
using QuaraNo.Orm.Relations;
using QuaraNo.Orm.Requests;

namespace QuaraNo.Orm
{
    public enum JoinType
    {
        Inner,
        Left,
        LeftOuter,
        LeftJoin,
    }

    public enum OrderByDirection
    {
        ASC,
        DESC,
    }

    public enum FieldAggregation
    {
        Sum,
    }

    /// <summary>A value computed by the database side of a comparison; Now() is the current time.</summary>
    public class SqlExpression
    {
        private Func<object> value;

        public SqlExpression Now()
        {
            value = () => DateTime.Now;
            return this;
        }

        internal string ToSql(SqlContext context) => context.Add(value());
    }

    /// <summary>One ORDER BY term: a field, or a list of fields and literals that counts as their COALESCE.</summary>
    public class OrderItem(object expression, OrderByDirection direction)
    {
        internal string ToSql(SqlContext context)
        {
            var sql = expression is List<object> items
                ? "COALESCE(" + string.Join(", ", items.Select(i => i is EntityField f ? f.ToSql(context) : context.Add(i))) + ")"
                : ((EntityField)expression).ToSql(context);
            return $"{sql} {direction}";
        }
    }

    public class Query
    {
        internal EntityTable Table { get; private set; }
        internal List<JoinClause> Joins { get; private set; } = new();
        internal List<EntityPredicate> Conditions { get; private set; } = new();
        internal List<EntityField> Groups { get; private set; } = new();
        internal List<OrderItem> Orders { get; private set; } = new();
        internal List<EntityField> Fields { get; private set; } = new();
        internal iPagerModel Pager { get; private set; }

        public static Query Create(QueryParameters parameters) => parameters.Query.Copy();

        /// <summary>A copy of this query to start other queries from.</summary>
        public QueryParameters Parameters => new(Copy());

        internal IEnumerable<EntityTable> Tables => Joins.Select(j => j.Table).Prepend(Table);

        public Query SetTable(EntityTable table)
        {
            Table = table;
            return this;
        }

        /// <summary>Joins the side of the relation that is not in the query yet; extraOn joins the ON clause.</summary>
        public Query AddJoin(EntityRelation relation, JoinType joinType = JoinType.Inner, EntityPredicate extraOn = null)
        {
            var table = Tables.Contains(relation.From.Table) ? relation.To.Table : relation.From.Table;
            var on = relation.From == relation.To;
            return AddJoin(table, joinType, extraOn is null ? on : on & extraOn);
        }

        public Query AddJoin(EntityTable table, JoinType joinType, EntityPredicate on)
        {
            Joins.Add(new JoinClause(table, joinType, on));
            return this;
        }

        public Query AddCondition(EntityPredicate condition)
        {
            Conditions.Add(condition);
            return this;
        }

        public Query AddOrder(EntityField field)
        {
            Orders.Add(field.Asc);
            return this;
        }

        public Query AddOrder(List<object> fields, OrderByDirection? direction = null)
        {
            Orders.Add(new OrderItem(fields, direction ?? OrderByDirection.ASC));
            return this;
        }

        public Query ClearOrder()
        {
            Orders.Clear();
            return this;
        }

        public Query AddGroup(EntityField field)
        {
            Groups.Add(field);
            return this;
        }

        /// <summary>Selects the fields the projector maps; its merge groups the rows per unique key.</summary>
        public Query AddGroupingAndFields<T>(EntityProjector<T> projector) where T : class, new()
        {
            Fields.AddRange(projector.Map.AllFields().Except(Fields));
            return this;
        }

        public Query UsePager(iPagerModel pager)
        {
            Pager = pager;
            return this;
        }

        internal Query Copy() => new()
        {
            Table = Table,
            Joins = new(Joins),
            Conditions = new(Conditions),
            Groups = new(Groups),
            Orders = new(Orders),
            Fields = new(Fields),
            Pager = Pager,
        };

        /// <summary>The SELECT statement for the given fields, those of tables outside the query left out.</summary>
        internal string ToSql(SqlContext context, List<EntityField> select, int? limit = null)
        {
            var sql = new StringBuilder("SELECT ");
            sql.Append(string.Join(", ", select.Select((f, i) => $"{f.ToSql(context)} AS c{i}")));
            sql.Append($" FROM \"{Table.Name}\"");
            context.Tables.Add(Table);
            foreach (var join in Joins)
            {
                var kind = join.JoinType == JoinType.Inner ? "INNER" : "LEFT";
                sql.Append($" {kind} JOIN \"{join.Table.Name}\" ON {join.On.ToSql(context)}");
            }
            if (Conditions.Count > 0)
                sql.Append(" WHERE ").Append(string.Join(" AND ", Conditions.Select(c => c.ToSql(context))));
            if (Groups.Count > 0)
                sql.Append(" GROUP BY ").Append(string.Join(", ", Groups.Select(g => g.ToSql(context))));
            if (Orders.Count > 0)
                sql.Append(" ORDER BY ").Append(string.Join(", ", Orders.Select(o => o.ToSql(context))));
            if (limit != null)
                sql.Append(" LIMIT ").Append(limit);
            return sql.ToString();
        }
    }
}

namespace QuaraNo.Orm.Requests
{
    /// <summary>A stored query that Query.Create copies.</summary>
    public class QueryParameters
    {
        internal QueryParameters(Query query) => Query = query;

        internal Query Query { get; }
    }
}

namespace QuaraNo.Orm.Relations
{
    public class JoinClause(EntityTable table, JoinType joinType, EntityPredicate on)
    {
        public EntityTable Table { get; } = table;
        public JoinType JoinType { get; } = joinType;
        public EntityPredicate On { get; } = on;
    }
}

namespace QuaraNo.Orm.Entities
{
    /// <summary>Paging of a list: Page counts from 1; a PageSize of 0 or less means no limit.</summary>
    public interface iPagerModel
    {
        int Page { get; }
        int PageSize { get; }
    }
}

namespace QuaraNo.Common.Collections
{
    public class OrderByCollection : List<OrderItem>
    {
        public OrderByCollection(EntityField field) => Add(field.Asc);
    }
}
