/*
 * Joins two predicate expressions over the same type into one lambda on the left predicate's
 * parameter, using short-circuit AND or OR.
 */
using System;
using System.Linq;
using System.Linq.Expressions;

namespace ZensaLor.Core
{
    /// <summary>
    /// Joins two predicates into one expression.
    /// </summary>
    public static class PredicateBuilder
    {
        public static Expression<Func<T, bool>> And<T>(Expression<Func<T, bool>> left, Expression<Func<T, bool>> right)
        {
            // The right predicate is not merged but invoked with the left's parameters, so the
            // result holds an Invoke node.
            return Expression.Lambda<Func<T, bool>>(Expression.AndAlso(left.Body, Expression.Invoke(right, left.Parameters)), left.Parameters);
        }

        public static Expression<Func<T, bool>> Or<T>(Expression<Func<T, bool>> left, Expression<Func<T, bool>> right)
        {
            return Expression.Lambda<Func<T, bool>>(Expression.OrElse(left.Body, Expression.Invoke(right, left.Parameters)), left.Parameters);
        }
    }
}
