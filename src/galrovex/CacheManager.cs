/*
 * Caches values in the process-wide MemoryCache.Default, each with an absolute expiry counted in
 * seconds from when it is added, under a key trimmed of surrounding spaces. Get returns a cached
 * value or runs the supplied factory and stores the result. It calls the factory without storing
 * when CfgVar.CACHE_ENABLED is off or the URL looks like a studio or back-office page, unless
 * force is set. GetOnly reads without filling. Failures are swallowed and show up as false, null
 * or default(T).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Runtime.Caching;
using kernel;

namespace galrovex
{
    /// <summary>
    /// Manage entire caching system
    /// </summary>
    public class CacheManager<T>
    {
        /// <summary>
        /// Add an element to cache engine
        /// </summary>
        /// <param name="key">Key identifer for the element</param>
        /// <param name="value">Value to store</param>
        /// <param name="second">Time of expiration from created date to now, in second</param>
        /// <returns>True if SUCCESS, false if FAILURE</returns>
        public static bool Add(string key, object value, int second)
        {
            bool operationReturn = false;

            try
            {
                // Policy of cache
                CacheItemPolicy cachePolicy = new CacheItemPolicy
                {
                    AbsoluteExpiration = DateTime.UtcNow.AddSeconds(second)
                };

                // An entry already under the trimmed key keeps its own value and expiry. A null
                // value makes MemoryCache throw, and the empty catch turns that into false.
                MemoryCache.Default.Add(key.Trim(), value, cachePolicy);
                operationReturn = true;
            }
            catch (Exception) { }

            return operationReturn;
        }

        /// <summary>
        /// Remove an element from the cache enginer, with the key as identifer
        /// </summary>
        /// <param name="key">Key identifer for the element</param>
        /// <returns>True if SUCCESS, false if FAILURE</returns>
        public static bool Remove(string key)
        {
            try
            {
                // With caching off, Remove reports true without touching MemoryCache.
                if (CfgVar.CACHE_ENABLED)
                {
                    if (MemoryCache.Default.Contains(key.Trim()))
                    {
                        MemoryCache.Default.Remove(key.Trim());

                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return true;
                }
            }
            catch (Exception) { }

            return false;
        }

        /// <summary>
        /// Exec the function, find inside the cache engine if exist or add the functions value inside and after return the (cached) value.
        /// </summary>
        /// <param name="key">Key identifer for the element</param>
        /// <param name="method">Function to call if we need to cache (in case of NULL IN CACHE)</param>
        /// <param name="second">Time in second ACTIVE CACHE</param>
        /// <param name="force">Force cache</param>
        /// <returns>The (cached) value</returns>
        public static T Get(string key, System.Func<T> method, int second, bool force = false)
        {
            object returnValue = null;

            // Outside a request, context is null and the page checks are skipped, so such code
            // uses the cache whenever it is enabled.
            var context = HttpContext.Current?.Request?.RawUrl.ToLower();

            var backoffice = false;
            if(!string.IsNullOrWhiteSpace(context))
            {
                // The tests search the whole lowered URL, query string included.
                // "/backoffice/users" bypasses the cache, and the next check restores it for
                // "/backoffice/dashboard/" pages.
                if (context.Contains("/studio/") || context.Contains("/backoffice/") || context.Contains("wbtportal") || context.Contains("sendobjecttolearn"))
                {
                    backoffice = true;
                }
            }
            
            if(!string.IsNullOrWhiteSpace(context) && context.ToLower().Contains("/backoffice/dashboard/"))
            {
                backoffice = false;
            }

            // && binds tighter than ||, so this is (enabled and not back-office) or force. Force
            // uses the cache even when it is disabled.
            if (CfgVar.CACHE_ENABLED && !backoffice || force)
            {
                try
                {
                    if (MemoryCache.Default.Contains(key.Trim()))
                    {
                        returnValue = MemoryCache.Default[key.Trim()];
                    }
                    else
                    {
                        // The factory's exceptions are swallowed here, leaving null. The value is
                        // read back, so a result that could not be stored, such as null, also
                        // returns null.
                        Add(key, method.Invoke(), second);
                        returnValue = MemoryCache.Default[key.Trim()];
                    }
                }
                catch (Exception) {}
            }
            else
            {
                // Here the factory runs outside any try, so its exceptions reach the caller.
                returnValue = method.Invoke();
            }

            // ChangeType passes through a value of exactly type T and needs IConvertible for any
            // other type. For null it returns null when T is a reference type and throws
            // InvalidCastException when T is a value type.
            return (T)Convert.ChangeType(returnValue, typeof(T));
        }

        /// <summary>
        /// Get Cached element by key
        /// </summary>
        /// <returns>Value</returns>
        public static T GetOnly(string key, bool force = false)
        {
            object returnValue = null;

            if (CfgVar.CACHE_ENABLED || force)
            {
                try
                {
                    if (MemoryCache.Default.Contains(key.Trim()))
                    {
                        returnValue = MemoryCache.Default[key.Trim()];
                    }
                }
                catch (Exception) { }
            }

            // A missing entry returns default(T) before ChangeType, so a value-type T gets 0 or
            // false instead of an exception.
            if (returnValue == null)
            {
                return default(T);
            }

            return (T)Convert.ChangeType(returnValue, typeof(T));
        }

        /// <summary>
        /// Clean all content from the cache mechanism
        /// </summary>
        public static void Flush()
        {
            // Removes every entry from the shared MemoryCache.Default, which stays usable.
            foreach (string key in MemoryCache.Default.Select(item => item.Key).ToList())
            {
                MemoryCache.Default.Remove(key);
            }
        }
    }
}
