/*
 * An argument exception whose message carries only a numeric error id, plus guard helpers that
 * throw it for blank strings or null values.
 */
using System;

namespace DalreVex.Common
{
    public class FCArgumentException : ArgumentException
    {
        public FCArgumentException(int errorId, string paramName)
            : base("Error " + errorId, paramName)
        {
        }

        public static void CheckIsEmpty(int errorId, string paramName, string val)
        {
            // Whitespace-only strings count as empty, so " " throws.
            if (!StringUtil.IsNonEmptyString(val))
                throw new FCArgumentException(errorId, paramName);
        }

        public static void CheckIsNull(int errorId, string paramName, object val)
        {
            if (val == null)
                throw new FCArgumentException(errorId, paramName);
        }
    }
}
