/*
 * Tests the kernel helpers: the static generic cache, the bearer-token HTTP client against a local
 * JSON server, the cursor list, and the enum and string extensions. CacheManager<T> holds one
 * store per type argument for the whole process, so each cache test flushes it first rather than
 * trusting what earlier tests left. The disabled-cache test changes CacheEnabled through
 * TestSettings and sets it back in finally, so a failing assert cannot leave caching off for the
 * tests that follow.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using kernel;
using Xunit;

namespace galrovex.Tests
{
    public class HelperTests
    {
        /// <summary>
        /// Wraps a value in a factory that logs each call, so a test can tell whether CacheManager
        /// ran the factory or answered from its store.
        /// </summary>
        private static Func<string> Counting(List<string> calls, string value)
        {
            return () => { calls.Add(value); return value; };
        }

        [Fact]
        public void CacheKeepsTheFactorysValueUntilRemovedOrFlushed()
        {
            CacheManager<string>.Flush();
            var calls = new List<string>();

            // The key " news " with spaces and the key "news" reach the same entry, so the second
            // call returns "first" and never runs its factory.
            Assert.Equal("first", CacheManager<string>.Get(" news ", Counting(calls, "first"), 60));
            Assert.Equal("first", CacheManager<string>.Get("news", Counting(calls, "second"), 60));
            // Only one entry here proves the "second" factory was never called.
            Assert.Equal(new[] { "first" }, calls);
            Assert.Equal("first", CacheManager<string>.GetOnly("news"));

            Assert.True(CacheManager<string>.Remove("news"));
            // The entry is already gone, so a second Remove reports false.
            Assert.False(CacheManager<string>.Remove("news"));
            Assert.Null(CacheManager<string>.GetOnly("news"));
            // A missing key gives default(T): null for string, 0 for int.
            Assert.Equal(0, CacheManager<int>.GetOnly("missing"));

            CacheManager<string>.Add("menu", "cached", 60);
            CacheManager<string>.Flush();
            Assert.Null(CacheManager<string>.GetOnly("menu"));
            // After a flush the cache still works.
            Assert.Equal("again", CacheManager<string>.Get("menu", Counting(calls, "again"), 60));
            Assert.Equal("again", CacheManager<string>.GetOnly("menu"));
        }

        [Fact]
        public void CacheIsBypassedWhenDisabledUnlessForced()
        {
            CacheManager<string>.Flush();
            var calls = new List<string>();
            try
            {
                // With caching off, Get runs the factory on every call and stores nothing, yet
                // Remove of the never-stored key still reports true.
                TestSettings.Set("CacheEnabled", "false");
                CacheManager<string>.Get("k", Counting(calls, "a"), 60);
                CacheManager<string>.Get("k", Counting(calls, "b"), 60);
                Assert.Equal(new[] { "a", "b" }, calls);
                Assert.Null(CacheManager<string>.GetOnly("k"));
                Assert.True(CacheManager<string>.Remove("k"));

                // The extra true forces a store despite the setting, and GetOnly with true reads
                // it back.
                Assert.Equal("forced", CacheManager<string>.Get("k", Counting(calls, "forced"), 60, true));
                Assert.Equal("forced", CacheManager<string>.GetOnly("k", true));
            }
            finally
            {
                TestSettings.Set("CacheEnabled", null);
            }
        }

        public class Item
        {
            public string Name { get; set; }
            public int Count { get; set; }
        }

        /// <summary>
        /// A JSON endpoint on 127.0.0.1: /echo answers the posted body or a fixed item with 200,
        /// anything else 404; it records each request's Authorization header.
        /// </summary>
        private static TestServer StartJsonServer(List<string> authorizations)
        {
            // The handler reads the body before it checks the path, and a 404 still returns that
            // body as its text.
            return new TestServer("application/json", context =>
            {
                // Runs for every request, so a request with no Authorization header still adds an
                // entry.
                authorizations.Add(context.Request.Headers["Authorization"]);
                string body = new StreamReader(context.Request.InputStream).ReadToEnd();
                if (context.Request.Url.AbsolutePath != "/echo")
                    context.Response.StatusCode = 404;
                else if (body.Length == 0)
                    body = "{\"Name\":\"fixed\",\"Count\":7}";
                return body;
            });
        }

        [Fact]
        public void HttpClientToolsSendsTheTokenAndReadsJsonOnlyOn200()
        {
            var authorizations = new List<string>();
            using (TestServer server = StartJsonServer(authorizations))
            {
                string baseUrl = server.Root + "/";
                var got = HttpClientTools.HttpClientGet<Item>("secret-token", baseUrl + "echo");
                Assert.Equal(HttpStatusCode.OK, got.status);
                Assert.Equal("fixed", got.json.Name);
                Assert.Equal(7, got.json.Count);

                var posted = HttpClientTools.HttpClientPost<Item, Item>("other-token", new Item { Name = "sent", Count = 3 }, baseUrl + "echo");
                Assert.Equal(HttpStatusCode.OK, posted.status);
                Assert.Equal("sent", posted.json.Name);
                Assert.Equal(3, posted.json.Count);

                // On 404 the status is still returned, but json stays null because it is read only
                // on 200.
                var missing = HttpClientTools.HttpClientGet<Item>("secret-token", baseUrl + "missing");
                Assert.Equal(HttpStatusCode.NotFound, missing.status);
                Assert.Null(missing.json);

                // Each call sends "Bearer " plus its own token, in call order, the 404 call
                // included.
                Assert.Equal(new[] { "Bearer secret-token", "Bearer other-token", "Bearer secret-token" }, authorizations);
            }
        }

        [Fact]
        public void NavigationListMovesItsCursorAndStopsAtBothEnds()
        {
            var list = new NavigationList<string> { "a", "b", "c" };

            Assert.Equal("a", list.Current);
            Assert.False(list.HasPrevious);
            // At the first item GetPrevious and MovePrevious return "a" and the cursor stays at 0.
            Assert.Equal("a", list.GetPrevious);
            Assert.Equal("a", list.MovePrevious);
            Assert.Equal("b", list.MoveNext);
            Assert.Equal("a", list.GetPrevious);
            Assert.Equal("c", list.GetNext);
            Assert.Equal("c", list.MoveNext);
            Assert.False(list.HasNext);
            // MoveNext at the end stays on "c" (index 2), but GetNext there throws instead of
            // returning the current item.
            Assert.Equal("c", list.MoveNext);
            Assert.Equal(2, list.CurrentIndex);
            Assert.Throws<ArgumentOutOfRangeException>(() => list.GetNext);
        }

        [Fact]
        public void EnumsGiveTheirDescriptionsAndStringsTheirFirstCapital()
        {
            // ToName gives the Description text when there is one, else the member name
            // ("Permission"), else the number for an undefined value ("99").
            Assert.Equal("tInProgress", Enums.ResourceProgress.InProgress.ToName());
            Assert.Equal("Permission", Enums.ErrorCode.Permission.ToName());
            Assert.Equal("99", ((Enums.ErrorCode)99).ToName());
            Assert.Null(((Enums.ResourceTrainingStatus)3).GetAttribute<System.ComponentModel.DescriptionAttribute>());

            var list = EnumExtensions.ToList<Enums.ResourceProgress>();
            // ToList pairs each member with its description in declaration order; a non-enum type
            // argument throws.
            Assert.Equal(new[] { "tNotStarted", "tInProgress", "tCompleted" }, list.Select(p => p.Value));
            Assert.Equal(Enums.ResourceProgress.Completed, list[2].Key);
            Assert.Throws<InvalidOperationException>(() => EnumExtensions.ToList<int>());

            // The rest of the string is lowercased too, so "hELLO" becomes "Hello"; null stays
            // null.
            Assert.Equal("Hello", "hELLO".FirstCharToUpper());
            Assert.Null(((string)null).FirstCharToUpper());
        }
    }
}
