namespace fastJSON
{
    /// <summary>
    /// Deserialize a json string 
    /// </summary>
    public delegate object Deserialize(string data);
}
