using Xunit;

public class JsonParseTests
{
    public class Msg { public int a; }
    public class Msg2 { public int a; }

    [Fact]
    public void Pop_returns_complete_objects_and_keeps_a_partial_one()
    {
        var p = new JsonParse.JsonParse<Msg>();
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
        p.JsonPush("{\"a\":1}]]garbage{\"a\":4}{\"a\":5}");
        var got = p.JsonPop();
        Assert.Contains(got, m => m.a == 1);
        Assert.Contains(got, m => m.a == 4);
    }
}
