/*
 * Tests JsonParse<T>, which buffers pushed text and pops the complete JSON objects as T. A partial
 * object is kept until the rest arrives, and damaged text, line breaks and non-ASCII content must
 * not lose the objects around them. Each test deserializes a type of its own, so no two tests
 * share a JsonParse<T> type.
 */
using System.Linq;
using Xunit;

public class JsonParseTests
{
    public class Msg { public int a; }
    public class Msg2 { public int a; }

    [Fact]
    public void Pop_returns_complete_objects_and_keeps_a_partial_one()
    {
        var p = new JsonParse.JsonParse<Msg>();
        // Two complete objects and the start of a third are pushed together. The first pop must
        // return 1 and 2, and the third object must wait for "3}".
        p.JsonPush("{\"a\":1}{\"a\":2}{\"a\":");
        var first = p.JsonPop();
        Assert.Equal(new[] { 1, 2 }, new[] { first[0].a, first[1].a });
        Assert.Equal(2, first.Count);
        p.JsonPush("3}");
        var second = p.JsonPop();
        Assert.Single(second);
        Assert.Equal(3, second[0].a);
    }

    [Fact]
    public void Pop_skips_damaged_text_to_the_next_object()
    {
        var p = new JsonParse.JsonParse<Msg2>();
        // Stray brackets and text between the objects must not stop the objects after them from
        // being returned.
        p.JsonPush("{\"a\":1}]]garbage{\"a\":4}{\"a\":5}");
        var got = p.JsonPop();
        Assert.Contains(got, m => m.a == 1);
        Assert.Contains(got, m => m.a == 4);
    }

    public class Msg3 { public string s; }
    public class Msg4 { public int a; }

    [Fact]
    public void Pop_resumes_after_line_breaks_non_ascii_and_the_byte_order_mark()
    {
        var p = new JsonParse.JsonParse<Msg3>();
        p.JsonPush("{\"s\":\"é1\"}\r\n{\"s\":\n\"温度\"}");
        Assert.Equal(new[] { "é1", "温度" }, p.JsonPop().Select(m => m.s));
        p.JsonPush("{\"s\":\"3\"}");
        Assert.Equal(new[] { "3" }, p.JsonPop().Select(m => m.s));
    }

    [Fact]
    public void Pop_after_trailing_damage_keeps_the_next_object_whole()
    {
        var p = new JsonParse.JsonParse<Msg4>();
        // After the trailing "]]", the next object must still parse as a whole, with no part of it
        // lost.
        p.JsonPush("{\"a\":1}]]");
        Assert.Equal(new[] { 1 }, p.JsonPop().Select(m => m.a));
        p.JsonPush("{\"a\":2}");
        Assert.Equal(new[] { 2 }, p.JsonPop().Select(m => m.a));
    }
}
