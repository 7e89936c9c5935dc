/*
 * Adds an extension to DbConnectionStringBuilder that sets one property without letting a rejected
 * name or value throw.
 */
using System.Data.Common;
using ZensaLor.Core;
using NLog;

namespace ZensaLor.Views.SqlLoader
{
    public static class DbConnectionStringBuilderExtensions
    {
        private static readonly Logger Logger = LogManager.GetLogger("ConnectionProvider");

        public static void TryAdd(this DbConnectionStringBuilder builder, string property, object value)
        {
            try
            {
                builder.Add(property, value);
            }
            catch (System.Exception ex)
            {
                // The failure is only logged with its exception chain, and the builder is left
                // without the property.
                Logger.Error("Invalid argument {0}={1} given: {2}", property, value, ex.GetExceptionChain());
            }
        }
    }
}
