/*
 * Pins OssHelper's key rules by example. NormalizeKey turns every spelling of a path into one
 * relative key with forward slashes: a leading ~/, backslashes, doubled slashes, or a full URL
 * with its host and query. It gives "" for blank input and throws ArgumentException for a parent
 * step or a drive path.
 */
using System;
using Utility;
using Xunit;

namespace Tests
{
    /// <summary>Rules of the site's own helpers that the jobs rest on.</summary>
    public class UtilityRuleTests
    {
        [Fact]
        public void OssHelper_NormalizeKey_gives_one_key_for_every_spelling_of_a_path()
        {
            Assert.Equal("userSource/7/12/vtour/tour.xml", OssHelper.NormalizeKey("~/userSource\\7//12/vtour/tour.xml"));
            Assert.Equal("userSource/7/a.jpg", OssHelper.NormalizeKey("https://any.host.example/userSource/7/a.jpg?v=3"));
            Assert.Equal("", OssHelper.NormalizeKey("  "));
            Assert.Throws<ArgumentException>(() => OssHelper.NormalizeKey("userSource/../web.config"));
            Assert.Throws<ArgumentException>(() => OssHelper.NormalizeKey("C:/windows"));
        }

        [Fact]
        public void OssHelper_ResolveRemoveKrFileKey_prefers_the_image_path_and_falls_back_to_base_and_name()
        {
            // The literal "undefined" and an empty image path both count as no path, so the key is
            // base plus name with ~/ dropped; a given path wins and loses its leading slash.
            Assert.Equal("userSource/7/12/a.jpg", OssHelper.ResolveRemoveKrFileKey("userSource/7/12/", "a.jpg", "undefined"));
            Assert.Equal("userSource/7/12/a.jpg", OssHelper.ResolveRemoveKrFileKey("~/userSource/7/12/", "a.jpg", ""));
            Assert.Equal("userSource/7/12/b.jpg", OssHelper.ResolveRemoveKrFileKey("userSource/7/12/", "a.jpg", "/userSource/7/12/b.jpg"));
        }
    }
}
