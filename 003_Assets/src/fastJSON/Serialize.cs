namespace fastJSON
{
    /// <summary>
    /// Serialize an object
    /// </summary>
    public delegate string Serialize(object data);
}
