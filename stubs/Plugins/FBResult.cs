// Stands in for FBResult of the Facebook SDK: the text of a Graph API reply.
public class FBResult
{
    public FBResult(string text)
    {
        Text = text;
    }

    public string Text { get; private set; }
}
