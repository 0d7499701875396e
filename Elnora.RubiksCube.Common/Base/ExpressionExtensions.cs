using System;
using System.Linq.Expressions;
using Elnora.RubiksCube.Common.Text;

namespace Elnora.RubiksCube.Common.Base
{
    /// <summary>
    /// Extensions for member expressions such as () => Property.
    /// </summary>
    public static class ExpressionExtensions
    {
        /// <summary>
        /// Extracts the name of the member.
        /// </summary>
        /// <typeparam name="T">Type of member.</typeparam>
        /// <param name="expression">The expression.</param>
        /// <returns>The member name.</returns>
        /// <exception cref="ArgumentNullException"><c>expression</c> is null.</exception>
        public static string ExtractName<T>(this Expression<Func<T>> expression)
        {
            if (expression == null)
            {
                throw new ArgumentNullException("expression", CategorizedBy.ExceptionsMessages.ExpressionIsNullMessage);
            }

            return ((MemberExpression)expression.Body).Member.Name;
        }
    }
}
