using System;
using System.Linq;
using System.Reflection;

public class ReflectionUtil
{
    /// <summary>
    /// The names of the type's public constants, in declaration order.
    /// </summary>
    public static string[] GetConstantNames(Type type)
    {
        return type.GetFields(BindingFlags.Public | BindingFlags.Static)
            .Where(field => field.IsLiteral)
            .OrderBy(field => field.MetadataToken)
            .Select(field => field.Name)
            .ToArray();
    }
}
