/// <summary>
/// Storage kinds a node can report; DataNode reports Dynamic.
/// </summary>
public enum NodeStorageType
{
    Dynamic,
    AlwaysStatic
}
