namespace Newtonsoft.Json.Schema
{
    /// <summary>
    /// Specify how to handle when undefined schema is encountered.
    /// </summary>
    public enum UndefinedSchemaIdHandling
    {
        /// <summary>
        /// Do not infer a schema if it doesn't have an id.
        /// </summary>
        None = 0,

        /// <summary>
        /// Use the .NET type name as the schema id.
        /// </summary>
        UseTypeName = 1,

        /// <summary>
        /// Use the assembly qualified .NET type name as the schema id.
        /// </summary>
        UseAssemblyQualifiedName = 2
    }
}
