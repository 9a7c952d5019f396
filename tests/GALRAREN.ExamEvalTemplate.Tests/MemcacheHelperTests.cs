/*
 * Exercises MemcacheHelper against a running memcached: values and serializable objects are
 * stored, read back, replaced, removed and left to expire. Every key comes from Key, so entries
 * from separate runs or tests do not collide and no cleanup is needed. Expiry is passed as an
 * absolute DateTime taken from the local clock.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Threading;
using GALRAREN.ExamEvalTemplate.ViewModel;
using GALRAREN.Library.Core.Memcache;
using Xunit;

namespace GALRAREN.ExamEvalTemplate.Tests
{
    /// <summary>MemcacheHelper against the memcached that stubs/start-services.sh starts.</summary>
    public class MemcacheHelperTests
    {
        /// <summary>
        /// Appends a fresh GUID in format N (32 hex digits, no hyphens) to the prefix, so the key
        /// is unlikely to exist on the server already.
        /// </summary>
        private static string Key(string name)
        {
            return name + Guid.NewGuid().ToString("N");
        }

        [Fact]
        public void SetThenGetObjectRoundTripsASerializableObject()
        {
            string key = Key("template");
            Assert.True(MemcacheHelper.Set(key, new TemplateViewModel { TemplateName = "期末", ListenType = "A" }, DateTime.Now.AddMinutes(5)));
            TemplateViewModel read = MemcacheHelper.GetObject(new TemplateViewModel(), key);
            Assert.Equal("期末", read.TemplateName);
            Assert.Equal("A", read.ListenType);
            TemplateViewModel fallback = new TemplateViewModel();
            // For a key that was never set, GetObject returns the very instance passed as the
            // default, which is why Assert.Same is used here.
            Assert.Same(fallback, MemcacheHelper.GetObject(fallback, Key("absent")));

            // an entry of another type is refused before it is built
            string other = Key("other");
            Assert.True(MemcacheHelper.Set(other, new OtherCachedType(), DateTime.Now.AddMinutes(5)));
            MemcacheHelper.GetObject(new TemplateViewModel(), other);
            // Built is static and never reset, so this check holds only while nothing else in the
            // test run deserializes an OtherCachedType.
            Assert.Equal(0, OtherCachedType.Built);
        }

        [Serializable]
        public class OtherCachedType
        {
            public static int Built;

            /// <summary>
            /// The serializer calls this hook once for each instance it finishes deserializing, so
            /// Built counts every OtherCachedType rebuilt from the cache.
            /// </summary>
            [OnDeserialized]
            private void Count(StreamingContext context)
            {
                Built++;
            }
        }

        [Fact]
        public void AddReplaceRemoveAndGetMany()
        {
            string a = Key("a"), b = Key("b");
            // Replace fails on a key that does not exist yet instead of creating it; Add creates
            // it, and the later Replace then succeeds.
            Assert.False(MemcacheHelper.Replace(a, "never"));
            Assert.True(MemcacheHelper.Add(a, "first"));
            Assert.True(MemcacheHelper.Add(b, 42, DateTime.Now.AddMinutes(5)));
            Assert.Equal("first", MemcacheHelper.Get(a));
            Assert.True(MemcacheHelper.Replace(a, "second", DateTime.Now.AddMinutes(5)));
            IDictionary<string, object> both = MemcacheHelper.Get(new[] { a, b });
            Assert.Equal("second", both[a]);
            Assert.Equal(42, both[b]);
            // Asking for a twice still yields two entries, because the result is a dictionary
            // keyed by cache key.
            Assert.Equal(2, MemcacheHelper.Get(new[] { a, b, a }).Count);
            Assert.True(MemcacheHelper.TryGet(b));
            Assert.True(MemcacheHelper.Remove(b));
            Assert.False(MemcacheHelper.TryGet(b));
            // Removing a key that is already gone reports false.
            Assert.False(MemcacheHelper.Remove(b));
        }

        [Fact]
        public void PassedExpiryDropsTheValue()
        {
            string key = Key("expiring");
            Assert.True(MemcacheHelper.Add(key, "soon gone", DateTime.Now.AddSeconds(2)));
            Assert.True(MemcacheHelper.TryGet(key));
            // Waits 3.5 s, 1.5 s past the 2-second expiry, to leave a margin for clock and server
            // timing.
            Thread.Sleep(3500);
            Assert.False(MemcacheHelper.TryGet(key));
            // An expired key reads as null from Get rather than throwing.
            Assert.Null(MemcacheHelper.Get(key));
        }
    }
}
