/*
 * A tree of named nodes loaded from JSON, where type names in the JSON choose subclasses; after
 * loading, Link sets every child's Name and Parent from its key, which the path methods need.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

public class DataNode
{
    public string Name;

    public DataNode Parent;

    [JsonProperty]
    public Dictionary<string, DataNode> Nodes = new Dictionary<string, DataNode>();

    readonly Dictionary<string, object> dynamicData = new Dictionary<string, object>();

    public DataNode() { }

    public DataNode(string name) { Name = name; }

    public virtual NodeStorageType StorageType => NodeStorageType.Dynamic;

    /// <summary>
    /// The root's name is left out: a Sofa under Items under the root gives Items.Sofa.
    /// </summary>
    public string GetFullPath() => Parent?.Parent == null ? Name : Parent.GetFullPath() + "." + Name;

    /// <summary>
    /// One key per dot segment, starting from this node; a missing key throws.
    /// </summary>
    public DataNode GetNode(string path) => path.Split('.').Aggregate(this, (node, name) => node.Nodes[name]);

    /// <summary>
    /// create runs only the first time a path is asked for.
    /// </summary>
    protected T GetSafeDynamicModelData<T>(string path, Func<T> create)
    {
        if (!dynamicData.ContainsKey(path))
            dynamicData[path] = create();
        return (T)dynamicData[path];
    }

    public static DataNode Load(string json)
    {
        DataNode root = JsonConvert.DeserializeObject<DataNode>(json, new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.Auto });
        root.Link();
        return root;
    }

    void Link()
    {
        foreach (KeyValuePair<string, DataNode> child in Nodes)
        {
            child.Value.Name = child.Key;
            child.Value.Parent = this;
            child.Value.Link();
        }
    }
}
