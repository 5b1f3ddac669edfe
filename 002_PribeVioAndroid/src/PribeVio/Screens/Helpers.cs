/*
 * Reads a Java object's public Instance property by reflection and returns it as T, or null.
 */
using System;

namespace PribeVio.Screens
{
    public static class ObjectTypeHelper
    {
        public static T Cast<T>(this Java.Lang.Object obj) where T : class
        {
            var propInfo = obj.GetType().GetProperty("Instance");
            return propInfo == null ? null : propInfo.GetValue(obj, null) as T;
        }
    }
}
