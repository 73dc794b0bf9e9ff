/*
 * Models a tree of messaging entries in which each Node keeps its children in a list and a link
 * back to its parent. A node is a recipient only when it has a non-empty role GUID and a NodeType
 * other than None, and a non-recipient with children is a group. Every AddChild, ReplaceChild and
 * MoveChild path sets the child's Parent before placing it, so the tree can be walked both ways.
 */
using Wilma.Lib.V2.Services.Messaging;

namespace Wilma.Lib.V2.Models.Messaging.V2;

public record Node
{
    /// <summary>
    /// A fresh GUID string for each instance; the init accessor on Id can overwrite it, and a
    /// with-expression copies it, so the copy shares the original's Id.
    /// </summary>
    private readonly string id = Guid.NewGuid().ToString();
    private readonly string extraInfo;
    private readonly string nameAbbreviation;
    public bool IsLoaded { get; set; } = false;
    public string Id
    {
        get => id;
        init => id = value;
    }

    public bool IsRecipient =>
        !string.IsNullOrEmpty(RoleGuid) && NodeType != RecipientNodeType.None;
    /// <summary>
    /// The null check covers Children being set to null through its public setter.
    /// </summary>
    public bool HasChildren => Children?.Any() == true;
    /// <summary>
    /// A recipient that has children is still a recipient, never a group.
    /// </summary>
    public bool IsGroup => !IsRecipient && HasChildren;

    public RecipientNodeType NodeType { get; set; } = RecipientNodeType.None;
    public string Name { get; init; }
    public string RoleGuid { get; init; }
    public string ExtraInfo => extraInfo;
    public string NameAbbreviation => nameAbbreviation;
    public bool AllowSendingMessage { get; set; } = false;
    public List<Node> Children { get; set; } = [];
    public Node? Parent { get; internal set; }

    public Node() { }
    public void AddChild(List<Node> children)
    {
        children.ForEach(child => AddChild(child));
    }
    public void AddChild(Node child)
    {
        child.Parent = this;
        Children.Add(child);
    }
    public Node(string name, string roleGuid,
        List<Node> children)
        : this()
    {
        Name = name;
        RoleGuid = roleGuid;
        if (children != null)
            AddChild(children);
    }
    public Node(string name,
        List<Node> children)
        : this()
    {
        Name = name;
        RoleGuid = string.Empty;
        if (children != null)
            AddChild(children);
    }
    public Node(string name)
        : this()
    {
        Name = name;
        RoleGuid = string.Empty;
    }
    public Node(string name, string roleGuid)
        : this()
    {
        Name = name;
        RoleGuid = roleGuid;
    }
    public Node(string name, string roleGuid,
        RecipientNodeType nodeType,
        string extraInfo,
        string nameAbbreviation)
        : this(name, roleGuid, nodeType, extraInfo, nameAbbreviation, false)
    {
    }
    public Node(string name, string roleGuid,
        RecipientNodeType nodeType,
        string extraInfo,
        string nameAbbreviation,
        bool allowSendingMessage)
    {
        NodeType = nodeType;
        Name = name;
        RoleGuid = roleGuid;
        this.extraInfo = extraInfo;
        this.nameAbbreviation = nameAbbreviation;
        AllowSendingMessage = allowSendingMessage;
    }
    public Node(string name, string roleGuid,
        RecipientNodeType nodeType,
        string extraInfo,
        string nameAbbreviation,
        bool allowSendingMessage,
        List<Node> children)
    {
        NodeType = nodeType;
        Name = name;
        RoleGuid = roleGuid;
        this.extraInfo = extraInfo;
        this.nameAbbreviation = nameAbbreviation;
        AllowSendingMessage = allowSendingMessage;
        if (children != null)
            AddChild(children);
    }
    /// <summary>
    /// RoleGuid stays null here, so IsRecipient is false whatever the NodeType.
    /// </summary>
    public Node(string name,
        RecipientNodeType nodeType,
        List<Node> children)
    {
        NodeType = nodeType;
        Name = name;
        if (children != null)
            AddChild(children);
    }

    public void AddChild(int index, Node child)
    {
        child.Parent = this;
        // An index at or past the end appends instead of inserting, so with three children both 3
        // and 10 place the node last.
        if (index < Children.Count)
            Children.Insert(index, child);
        else
            AddChild(child);
    }
    /// <summary>
    /// The index must already exist in Children, since the list indexer throws otherwise.
    /// </summary>
    public void ReplaceChild(int index, Node child)
    {
        child.Parent = this;
        Children[index] = child;
    }
    /// <summary>
    /// Remove matches by record value equality, which includes the per-instance Id. The index then
    /// applies to the shortened list, so moving a to index 2 in [a,b,c] gives [b,c,a].
    /// </summary>
    public void MoveChild(Node child, int index)
    {
        Children.Remove(child);
        AddChild(index, child);
    }
}
