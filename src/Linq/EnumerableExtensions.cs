/*
 * Forwards six query methods to System.Linq.Enumerable with unchanged behaviour, so code that
 * imports Ace.Linq gets them under the same names. Select, Where and Cast stay deferred until
 * enumerated, while All, Any and ToList enumerate at once. A null source or delegate throws
 * ArgumentNullException, as it does in Enumerable.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Ace.Linq
{
    /// <summary>
    /// The query methods that the library calls, handed on to System.Linq.Enumerable.
    /// </summary>
    public static class EnumerableExtensions
    {
        public static IEnumerable<TResult> Select<TSource, TResult>(this IEnumerable<TSource> source, Func<TSource, TResult> selector)
        {
            return Enumerable.Select(source, selector);
        }

        public static IEnumerable<TSource> Where<TSource>(this IEnumerable<TSource> source, Func<TSource, bool> predicate)
        {
            return Enumerable.Where(source, predicate);
        }

        public static bool All<TSource>(this IEnumerable<TSource> source, Func<TSource, bool> predicate)
        {
            return Enumerable.All(source, predicate);
        }

        public static bool Any<TSource>(this IEnumerable<TSource> source, Func<TSource, bool> predicate)
        {
            return Enumerable.Any(source, predicate);
        }

        /// <summary>
        /// Copies the items immediately, so later changes to the source are not reflected in the
        /// list.
        /// </summary>
        public static List<TSource> ToList<TSource>(this IEnumerable<TSource> source)
        {
            return Enumerable.ToList(source);
        }

        /// <summary>
        /// An item that isn't a TResult throws InvalidCastException only when enumeration reaches
        /// it.
        /// </summary>
        public static IEnumerable<TResult> Cast<TResult>(this IEnumerable source)
        {
            return Enumerable.Cast<TResult>(source);
        }
    }
}
