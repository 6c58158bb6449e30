/*
 * Sorts a query by a property path named at runtime. It builds the key selector as an expression
 * tree, so the query provider translates the sort instead of it running in memory. Each method
 * splits the dotted path, builds a lambda over the element type and calls the matching Queryable
 * method by name. ThenBy belongs only on a query already ordered with OrderBy.
 */
using System;
using System.Linq;
using System.Linq.Expressions;

namespace VelroVel.Service.Core
{
    public static class IQueryableExtensions
    {
        public static IQueryable<T> OrderBy<T>(this IQueryable<T> source, string orderByProperty, bool ascending)
        {
            string command = ascending ? "OrderBy" : "OrderByDescending";
            var type = typeof(T);
            var parameter = Expression.Parameter(type, "x");
            // For "Cliente.Nome", Aggregate starts from x and wraps each segment, giving
            // x.Cliente.Nome; an unknown segment throws ArgumentException.
            Expression body = orderByProperty.Split('.').Aggregate<string, Expression>(parameter, Expression.PropertyOrField);
            var orderByExpression = Expression.Lambda(body, parameter);

            var resultExpression = Expression.Call(typeof(Queryable), command, new Type[] { source.ElementType, body.Type },
                                          source.Expression, Expression.Quote(orderByExpression));
            return source.Provider.CreateQuery<T>(resultExpression);
        }

        public static IQueryable<T> ThenBy<T>(this IQueryable<T> source, string orderByProperty, bool ascending)
        {
            string command = ascending ? "ThenBy" : "ThenByDescending";
            var type = typeof(T);

            var parameter = Expression.Parameter(type, "x");
            Expression body = orderByProperty.Split('.').Aggregate<string, Expression>(parameter, Expression.PropertyOrField);
            var orderByExpression = Expression.Lambda(body, parameter);

            var resultExpression = Expression.Call(typeof(Queryable), command, new Type[] { source.ElementType, body.Type },
                                          source.Expression, Expression.Quote(orderByExpression));
            return source.Provider.CreateQuery<T>(resultExpression);
        }
    }
}
