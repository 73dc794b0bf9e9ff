using Wilma.Lib.V2.Models.Messaging.V2;
using Wilma.Lib.V2.Services.Messaging;

namespace Wilma.Droid.Fragments.Message.V2;

/// <summary>
/// A recipient tree node built from a server Node, with the state needed for display, selection and
/// loading on demand.
/// </summary>
public class RecipientTreeNode
{
    public List<RecipientTreeNode> Children { get; set; }
    public RecipientTreeNode Parent { get; set; }
    public bool IsLoaded { get; set; }
    public bool IsExpanded { get; set; }
    public int Level { get; set; }
    public bool IsSelected { get; set; }
    public RecipientNodeType NodeType { get; set; }
    public string NodeId { get; internal set; }
    public bool IsSelectable { get; internal set; }
    public string RoleId { get; internal set; }
    public bool IsNavigable { get; set; }
    public string ExtraInfo { get; set; }
    public string Name { get; set; }

    // This function is used to create the custom RecipientTreeNode model from
    // the Recipient node handled that the server sends us.
    public static RecipientTreeNode ConvertToTreeNodes(Node node, RecipientTreeNode parent, bool joinedParent,  int currentLevel = 0, int maxLevel = 2)
    {
        // We will not load any children when we have reached max level or if the node is a navigation node
        // Once users has selected a folder or similar to navigate into we will load its children. 
        var root = new RecipientTreeNode
        {
            // Here we set the stuff we see in our tree view.
            Name = string.IsNullOrEmpty(node.NameAbbreviation)
                ? node.Name
                : node.Name + " (" + node.NameAbbreviation + ")",
            ExtraInfo = string.IsNullOrEmpty(node.ExtraInfo)
                ? TypeToString(node.NodeType)
                : TypeToString(node.NodeType) + ", " + node.ExtraInfo,
            RoleId = node.RoleGuid,
            NodeId = node.Id,
            NodeType = node.NodeType,
            Parent = parent,
            Level = currentLevel,
            // We will expand the node we load
            IsExpanded = node.IsLoaded && currentLevel < maxLevel,
            IsSelectable = node.AllowSendingMessage && node.IsRecipient,
            IsLoaded = node.IsLoaded,
            IsNavigable =
                node.NodeType == RecipientNodeType.Class ||
                NodeIsNavigationNode(node.NodeType) && currentLevel == maxLevel
        };

        // If the node we are handling is a grouping node we will have to move up the parent node one step.
        if (currentLevel == 0 || (currentLevel < maxLevel && !root.IsNavigable))
        {
            // If joinedParent is true, children are attached to the given parent instead of this
            // node, which flattens one level of grouping.
            root.Children = node.Children?.Select(child =>
                ConvertToTreeNodes(child, joinedParent ? parent : root, joinedParent, currentLevel + 1, maxLevel)).ToList()
                ?? new List<RecipientTreeNode>();
        }
        else
        {
            // Or else we will just load an empty list of children to the node
            root.Children = new List<RecipientTreeNode>();
        }

        return root;
    }

    private static bool NodeIsNavigationNode(RecipientNodeType nodeType)
    {
        return nodeType is
                RecipientNodeType.Class or
                RecipientNodeType.Course or
                RecipientNodeType.CourseParticipantGroups or
                RecipientNodeType.Courses or
                RecipientNodeType.CoursePeriod or
                RecipientNodeType.CourseParticipants or
                RecipientNodeType.Contacts or
                RecipientNodeType.Income or
                RecipientNodeType.Associated or
                RecipientNodeType.Housemates;
    }

    private static string TypeToString(RecipientNodeType nodeType)
    {
        return Lib.V2.Helpers.LocalizationHelper.GetLocalizedRecipientNode(nodeType);
    }

    /// <summary>
    /// Only a student group that has not been loaded needs fetching.
    /// </summary>
    public static bool NodeMustBeLoaded(RecipientTreeNode node)
    {
        return node.NodeType == RecipientNodeType.Class && !node.IsLoaded;
    }

    public static bool IsTreeNodeStudentGroup(RecipientTreeNode treeNode)
    {
        return treeNode.NodeType == RecipientNodeType.Course ||
               treeNode.NodeType == RecipientNodeType.CoursePeriod ||
               treeNode.NodeType == RecipientNodeType.CourseParticipantGroups;
    }
    
    /// <summary>
    /// Depth-first search that returns on the first match; every node visited must have a non-null
    /// Children list.
    /// </summary>
    public static bool DoesTreeNodeExist(RecipientTreeNode node, Func<RecipientTreeNode, bool> func)
    {
        if (node == null)
        {
            return false;
        }

        if (func(node))
        {
            return true;
        }

        foreach (var child in node.Children)
        {
            if (DoesTreeNodeExist(child, func))
            {
                return true;
            }
        }

        return false;
    }
}
