/*
 * Lists three validation strategies, visible only inside this assembly.
 */
namespace Elnora.RubiksCube.Common.Base
{
    internal enum ValidationStrategy
    {
        Simple,
        ValidationManager,
        UnSpecified
    }
}
